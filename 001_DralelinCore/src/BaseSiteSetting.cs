/*
 * Holds the per-site settings record with change tracking on each stored value. Each public setter
 * compares the incoming value with its backing field and, only when they differ, stores it and
 * raises the matching _IsDirty flag. The flags have private setters, so only these setters and
 * ResetState change them. HasChanges ORs all fifteen flags, and ResetState clears them after the
 * base state is reset. The constructor pushes the static defaults through the setters and then
 * calls ResetState, so a freshly built instance reports no changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[DataContract]
	public abstract class BaseSiteSetting : BaseEntity, IHWBoundEntity, IModuleId, ILabeledEntity
	{
		private bool m_IsValid;
		[DataMember]
		public virtual bool IsValid
		{
			get { return m_IsValid; }
			set
			{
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

		private string m_DisplayName;
		[DataMember]
		public virtual string DisplayName
		{
			get { return m_DisplayName; }
			set
			{
				// String inequality compares contents ordinally, so an equal string from another
				// source does not mark DisplayName dirty. The constructor never sets DisplayName,
				// so it starts as null.
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					DisplayName_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool DisplayName_IsDirty
		{
			get;
			private set;
		}

		private byte m_UserCodeSetting;
		[DataMember]
		public virtual byte UserCodeSetting
		{
			get { return m_UserCodeSetting; }
			set
			{
				if (m_UserCodeSetting != value)
				{
					m_UserCodeSetting = value;
					UserCodeSetting_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool UserCodeSetting_IsDirty
		{
			get;
			private set;
		}

		private byte m_UserCodeVariableMin;
		[DataMember]
		public virtual byte UserCodeVariableMin
		{
			get { return m_UserCodeVariableMin; }
			set
			{
				if (m_UserCodeVariableMin != value)
				{
					m_UserCodeVariableMin = value;
					UserCodeVariableMin_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool UserCodeVariableMin_IsDirty
		{
			get;
			private set;
		}

		private byte m_UserCodeVariableMax;
		[DataMember]
		public virtual byte UserCodeVariableMax
		{
			get { return m_UserCodeVariableMax; }
			set
			{
				if (m_UserCodeVariableMax != value)
				{
					m_UserCodeVariableMax = value;
					UserCodeVariableMax_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool UserCodeVariableMax_IsDirty
		{
			get;
			private set;
		}

		private bool m_CNILEnabled;
		[DataMember]
		public virtual bool CNILEnabled
		{
			get { return m_CNILEnabled; }
			set
			{
				if (m_CNILEnabled != value)
				{
					m_CNILEnabled = value;
					CNILEnabled_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool CNILEnabled_IsDirty
		{
			get;
			private set;
		}

		/// <summary>
		/// One short field backs two views, the ushort CNILGracePeriodDays and
		/// CNILGracePeriodDaysAsSigned, and both share a single dirty flag.
		/// </summary>
		private short m_CNILGracePeriodDays;
		[DataMember]
		public virtual ushort CNILGracePeriodDays
		{
			// The casts keep the same 16 bits. For example, setting 40000 stores -25536; this
			// getter turns it back into 40000, while CNILGracePeriodDaysAsSigned returns -25536.
			get { return (ushort)m_CNILGracePeriodDays; }
			set
			{
				if (m_CNILGracePeriodDays != (short)value)
				{
					m_CNILGracePeriodDays = (short)value;
					CNILGracePeriodDays_IsDirty = true;
				}
			}
		}

		/// <summary>
		/// This view has no [DataMember], so serialization carries the value only through
		/// CNILGracePeriodDays. It exposes the raw stored short.
		/// </summary>
		public virtual short CNILGracePeriodDaysAsSigned
		{
			get { return m_CNILGracePeriodDays; }
			set
			{
				if (m_CNILGracePeriodDays != value)
				{
					m_CNILGracePeriodDays = value;
					CNILGracePeriodDays_IsDirty = true;
				}
			}
		}

		[DataMember]
		public virtual bool CNILGracePeriodDays_IsDirty
		{
			get;
			private set;
		}

		/// <summary>
		/// The version counters keep an int field behind a uint property. For example, uint
		/// 3000000000 is stored as int -1294967296 and reads back unchanged through the uint
		/// getter.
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
		/// Shares m_LastSyncVersion and LastSyncVersion_IsDirty with LastSyncVersion, so a change
		/// through either view raises the same flag.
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

		private byte[] m_ConfigPadding;
		[DataMember]
		public virtual byte[] ConfigPadding
		{
			get { return m_ConfigPadding; }
			set
			{
				// A null on either side always marks the property dirty, even when both old and
				// new values are null, as when null is assigned to an instance whose array was
				// never set.
				if (m_ConfigPadding == null || value == null)
					ConfigPadding_IsDirty = true;
				else if (m_ConfigPadding.Length == value.Length)
				{
					// Arrays of equal length are scanned from the last index down, and the first
					// differing byte sets the flag. For example, going from {1,2} to {1,3} stops
					// at index 1. Identical contents leave the flag as it was.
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

				// The incoming array reference is stored in every case, so later writes into that
				// array change this entity without passing through the setter or raising the flag.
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
		{ get { return (IsValid_IsDirty || ModuleId_IsDirty || HWId_IsDirty || HWState_IsDirty || DisplayName_IsDirty || UserCodeSetting_IsDirty || UserCodeVariableMin_IsDirty || UserCodeVariableMax_IsDirty || CNILEnabled_IsDirty || CNILGracePeriodDays_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || UnusedEntityFlags_IsDirty || ConfigPadding_IsDirty || SyncState_IsDirty); } }

		#endregion

		#region Constructors

		/// <summary>
		/// The constructor reads these public static defaults each time it runs, so changing one
		/// affects every instance created afterwards. ModuleId, DisplayName and ConfigPadding have
		/// no default entry.
		/// </summary>
		[DataMember]
		public static bool IsValidDefaultValue = true;

		[DataMember]
		public static int HWIdDefaultValue = 0;

		[DataMember]
		public static byte HWStateDefaultValue = 1;

		[DataMember]
		public static byte UserCodeSettingDefaultValue = 4;

		[DataMember]
		public static byte UserCodeVariableMinDefaultValue = 5;

		[DataMember]
		public static byte UserCodeVariableMaxDefaultValue = 5;

		[DataMember]
		public static bool CNILEnabledDefaultValue = false;

		[DataMember]
		public static ushort CNILGracePeriodDaysDefaultValue = 90;

		[DataMember]
		public static uint LastSyncVersionDefaultValue = 0;

		[DataMember]
		public static uint CurrentVersionDefaultValue = 0;

		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = 0;

		[DataMember]
		public static byte SyncStateDefaultValue = 0;

		/// <summary>Constructs a new instance of class 'SiteSetting'.</summary>
		public BaseSiteSetting()
		{
			// Assigning through the setters raises flags for defaults that differ from the zeroed
			// fields, such as IsValid true, HWState 1 and CNILGracePeriodDays 90.
			IsValid = BaseSiteSetting.IsValidDefaultValue;
			HWId = BaseSiteSetting.HWIdDefaultValue;
			HWState = BaseSiteSetting.HWStateDefaultValue;
			UserCodeSetting = BaseSiteSetting.UserCodeSettingDefaultValue;
			UserCodeVariableMin = BaseSiteSetting.UserCodeVariableMinDefaultValue;
			UserCodeVariableMax = BaseSiteSetting.UserCodeVariableMaxDefaultValue;
			CNILEnabled = BaseSiteSetting.CNILEnabledDefaultValue;
			CNILGracePeriodDays = BaseSiteSetting.CNILGracePeriodDaysDefaultValue;
			LastSyncVersion = BaseSiteSetting.LastSyncVersionDefaultValue;
			CurrentVersion = BaseSiteSetting.CurrentVersionDefaultValue;
			UnusedEntityFlags = BaseSiteSetting.UnusedEntityFlagsDefaultValue;
			SyncState = BaseSiteSetting.SyncStateDefaultValue;
			// Clears the flags raised by the default assignments. Any assignment moved after this
			// call would leave a new instance with HasChanges true.
			ResetState();
		}

		#endregion

		#region Overrides of BaseEntity

		/// <summary>
		/// Calls the base reset first, then clears the same fifteen flags that HasChanges reads. A
		/// new tracked property needs a line both here and in HasChanges.
		/// </summary>
		public override void ResetState()
		{
			base.ResetState();
			IsValid_IsDirty = false;
			ModuleId_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			DisplayName_IsDirty = false;
			UserCodeSetting_IsDirty = false;
			UserCodeVariableMin_IsDirty = false;
			UserCodeVariableMax_IsDirty = false;
			CNILEnabled_IsDirty = false;
			CNILGracePeriodDays_IsDirty = false;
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
		{ return 100; }

		#endregion
	}
}
