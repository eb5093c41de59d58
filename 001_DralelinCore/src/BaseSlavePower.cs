/*
 * Holds the slave power record with per-property change tracking. Each setter stores only a
 * differing value and raises its own _IsDirty flag; HasChanges ORs the eight flags, and ResetState
 * clears them after the base reset. The constructor routes the static defaults through the setters
 * and then calls ResetState, so new instances start with no pending changes. UTCTimeStamp and
 * LocalTimeStamp receive no default and start at DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[DataContract]
	public abstract class BaseSlavePower : BaseEntity, IHWBoundEntity, IModuleId
	{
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

		/// <summary>
		/// The uint property and LastSyncVersionAsSigned share this int field and one dirty flag.
		/// The casts keep the bits, so uint 4294967295 reads back as -1 through the signed view.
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

		/// <summary>
		/// This view is not a DataMember, so only the uint form is serialized.
		/// </summary>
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
		/// Uses the same int-behind-uint arrangement as LastSyncVersion, with its own flag shared
		/// by both views.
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

		private DateTime m_UTCTimeStamp;
		[DataMember]
		public virtual DateTime UTCTimeStamp
		{
			get { return m_UTCTimeStamp; }
			set
			{
				// DateTime inequality compares ticks only. Assigning the same instant with a
				// different Kind therefore keeps the stored value, including its Kind, and leaves
				// the flag unset.
				if (m_UTCTimeStamp != value)
				{
					m_UTCTimeStamp = value;
					UTCTimeStamp_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool UTCTimeStamp_IsDirty
		{
			get;
			private set;
		}

		private DateTime m_LocalTimeStamp;
		[DataMember]
		public virtual DateTime LocalTimeStamp
		{
			get { return m_LocalTimeStamp; }
			set
			{
				if (m_LocalTimeStamp != value)
				{
					m_LocalTimeStamp = value;
					LocalTimeStamp_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool LocalTimeStamp_IsDirty
		{
			get;
			private set;
		}

		#region Overrides of BaseEntity

		/// <summary>Gets a value indicating whether this object has changed properties.</summary>
		public override bool HasChanges
		{ get { return (ModuleId_IsDirty || HWId_IsDirty || HWState_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || SyncState_IsDirty || UTCTimeStamp_IsDirty || LocalTimeStamp_IsDirty); } }

		#endregion

		#region Constructors

		/// <summary>
		/// This default equals the field's initial Guid.Empty, so assigning it in the constructor
		/// raises no flag. Changing this static changes what later instances start with.
		/// </summary>
		[DataMember]
		public static Guid ModuleIdDefaultValue = Guid.Empty;

		[DataMember]
		public static int HWIdDefaultValue = 0;

		[DataMember]
		public static byte HWStateDefaultValue = 1;

		[DataMember]
		public static uint LastSyncVersionDefaultValue = 0;

		[DataMember]
		public static uint CurrentVersionDefaultValue = 0;

		[DataMember]
		public static byte SyncStateDefaultValue = 0;

		/// <summary>Constructs a new instance of class 'SlavePower'.</summary>
		public BaseSlavePower()
		{
			ModuleId = BaseSlavePower.ModuleIdDefaultValue;
			HWId = BaseSlavePower.HWIdDefaultValue;
			// HWState's default of 1 differs from the zeroed field and raises its flag here; the
			// closing ResetState clears it.
			HWState = BaseSlavePower.HWStateDefaultValue;
			LastSyncVersion = BaseSlavePower.LastSyncVersionDefaultValue;
			CurrentVersion = BaseSlavePower.CurrentVersionDefaultValue;
			SyncState = BaseSlavePower.SyncStateDefaultValue;
			ResetState();
		}

		#endregion

		#region Overrides of BaseEntity

		/// <summary>
		/// After the base reset, clears exactly the flags HasChanges reads. A property added to one
		/// list must also be added to the other.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			ModuleId_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			SyncState_IsDirty = false;
			UTCTimeStamp_IsDirty = false;
			LocalTimeStamp_IsDirty = false;
		}

		#endregion

		#region Overrides of BaseEntity

		/// <summary>Returns the HWEntityType of this entity.</summary>
		public override ushort GetHWEntityType()
		{ return 61; }

		#endregion
	}
}
