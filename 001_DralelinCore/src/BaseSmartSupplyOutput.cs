/*
 * Holds the smart supply output record with change tracking. Each setter stores only a differing
 * value and raises the matching _IsDirty flag; HasChanges ORs the nine flags, and ResetState
 * clears them after the base reset. The constructor applies the static defaults through the
 * setters and finishes with ResetState, so a new instance reports no changes. ModuleId and
 * ConfigPadding get no default and start as Guid.Empty and null.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[DataContract]
	public abstract class BaseSmartSupplyOutput : BaseEntity, IHWBoundEntity, IModuleId
	{
		private bool m_IsValid;
		[DataMember]
		public virtual bool IsValid
		{
			get { return m_IsValid; }
			set
			{
				// Repeating the current value does not touch the flag. Once raised, the flag stays
				// set until ResetState, even if the old value is later restored.
				if (m_IsValid != value)
				{
					m_IsValid = value;
					IsValid_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool IsValid_IsDirty
		{
			get;
			private set;
		}

		private int m_HWId;
		[DataMember]
		public virtual int HWId
		{
			get { return m_HWId; }
			set
			{
				if (m_HWId != value)
				{
					m_HWId = value;
					HWId_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool HWId_IsDirty
		{
			get;
			private set;
		}

		private byte m_HWState;
		[DataMember]
		public virtual byte HWState
		{
			get { return m_HWState; }
			set
			{
				if (m_HWState != value)
				{
					m_HWState = value;
					HWState_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool HWState_IsDirty
		{
			get;
			private set;
		}

		private Guid m_ModuleId;
		[DataMember]
		public virtual Guid ModuleId
		{
			get { return m_ModuleId; }
			set
			{
				if (m_ModuleId != value)
				{
					m_ModuleId = value;
					ModuleId_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool ModuleId_IsDirty
		{
			get;
			private set;
		}

		/// <summary>
		/// LastSyncVersion and LastSyncVersionAsSigned read and write the same int field and raise
		/// the same flag. For example, uint 2147483648 appears as -2147483648 through the signed
		/// view.
		/// </summary>
		private int m_LastSyncVersion;
		[DataMember]
		public virtual uint LastSyncVersion
		{
			get { return (uint)m_LastSyncVersion; }
			set
			{
				if (m_LastSyncVersion != (int)value)
				{
					m_LastSyncVersion = (int)value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}

		public virtual int LastSyncVersionAsSigned
		{
			get { return m_LastSyncVersion; }
			set
			{
				if (m_LastSyncVersion != value)
				{
					m_LastSyncVersion = value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool LastSyncVersion_IsDirty
		{
			get;
			private set;
		}

		/// <summary>
		/// CurrentVersion shares its field the same way between the signed and unsigned views, and
		/// only the uint form carries [DataMember].
		/// </summary>
		private int m_CurrentVersion;
		[DataMember]
		public virtual uint CurrentVersion
		{
			get { return (uint)m_CurrentVersion; }
			set
			{
				if (m_CurrentVersion != (int)value)
				{
					m_CurrentVersion = (int)value;
					CurrentVersion_IsDirty = true;
				}
			}
		}

		public virtual int CurrentVersionAsSigned
		{
			get { return m_CurrentVersion; }
			set
			{
				if (m_CurrentVersion != value)
				{
					m_CurrentVersion = value;
					CurrentVersion_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool CurrentVersion_IsDirty
		{
			get;
			private set;
		}

		private byte m_UnusedEntityFlags;
		[DataMember]
		public virtual byte UnusedEntityFlags
		{
			get { return m_UnusedEntityFlags; }
			set
			{
				if (m_UnusedEntityFlags != value)
				{
					m_UnusedEntityFlags = value;
					UnusedEntityFlags_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty
		{
			get;
			private set;
		}

		/// <summary>
		/// The dirty flag is decided by comparing contents, not references.
		/// </summary>
		private byte[] m_ConfigPadding;
		[DataMember]
		public virtual byte[] ConfigPadding
		{
			get { return m_ConfigPadding; }
			set
			{
				// Any null on either side marks the property dirty, including null replacing null.
				if (m_ConfigPadding == null || value == null)
					ConfigPadding_IsDirty = true;
				else if (m_ConfigPadding.Length == value.Length)
				{
					// Arrays of the same length are scanned from the end. For example, old {0,0,0}
					// and new {0,0,5} stop at index 2 and mark the property dirty, while a scan
					// that finds every byte equal leaves the flag alone.
					for (int i = (value.Length - 1); i >= 0; i--)
					{
						if (m_ConfigPadding[i] != value[i])
						{
							ConfigPadding_IsDirty = true;
							break;
						}
					}
				}
				else
					ConfigPadding_IsDirty = true;

				// The array is stored by reference whatever the comparison found, so from here on
				// the entity and the caller share one array.
				m_ConfigPadding = value;
			}
		}

		[DataMember]
		public virtual bool ConfigPadding_IsDirty
		{
			get;
			private set;
		}

		private byte m_SyncState;
		[DataMember]
		public virtual byte SyncState
		{
			get { return m_SyncState; }
			set
			{
				if (m_SyncState != value)
				{
					m_SyncState = value;
					SyncState_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool SyncState_IsDirty
		{
			get;
			private set;
		}

		#region Overrides of BaseEntity

		/// <summary>Gets a value indicating whether this object has changed properties.</summary>
		public override bool HasChanges
		{ get { return (IsValid_IsDirty || HWId_IsDirty || HWState_IsDirty || ModuleId_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || UnusedEntityFlags_IsDirty || ConfigPadding_IsDirty || SyncState_IsDirty); } }

		#endregion

		#region Constructors

		/// <summary>
		/// These defaults are static and publicly writable. Each constructor call reads their
		/// current values, so reassigning one changes the starting state of all later instances.
		/// </summary>
		[DataMember]
		public static bool IsValidDefaultValue = true;

		[DataMember]
		public static int HWIdDefaultValue = 0;

		[DataMember]
		public static byte HWStateDefaultValue = 1;

		[DataMember]
		public static uint LastSyncVersionDefaultValue = 0;

		[DataMember]
		public static uint CurrentVersionDefaultValue = 0;

		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = 0;

		[DataMember]
		public static byte SyncStateDefaultValue = 0;

		/// <summary>Constructs a new instance of class 'SmartSupplyOutput'.</summary>
		public BaseSmartSupplyOutput()
		{
			// IsValid true and HWState 1 differ from the zeroed fields and raise their flags;
			// ResetState below removes them.
			IsValid = BaseSmartSupplyOutput.IsValidDefaultValue;
			HWId = BaseSmartSupplyOutput.HWIdDefaultValue;
			HWState = BaseSmartSupplyOutput.HWStateDefaultValue;
			LastSyncVersion = BaseSmartSupplyOutput.LastSyncVersionDefaultValue;
			CurrentVersion = BaseSmartSupplyOutput.CurrentVersionDefaultValue;
			UnusedEntityFlags = BaseSmartSupplyOutput.UnusedEntityFlagsDefaultValue;
			SyncState = BaseSmartSupplyOutput.SyncStateDefaultValue;
			ResetState();
		}

		#endregion

		#region Overrides of BaseEntity

		/// <summary>
		/// Resets the base first, then clears the nine flags listed in HasChanges.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			IsValid_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			ModuleId_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			ConfigPadding_IsDirty = false;
			SyncState_IsDirty = false;
		}

		#endregion

		#region Overrides of BaseEntity

		/// <summary>Returns the HWEntityType of this entity.</summary>
		public override ushort GetHWEntityType()
		{ return 43; }

		#endregion
	}
}
