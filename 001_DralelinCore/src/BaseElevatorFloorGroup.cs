/*
 * Holds the editable settings of one elevator floor group with per-property change tracking. Each
 * setter stores a new value only when it differs from the backing field and then raises that
 * property's _IsDirty flag; HasChanges ORs the flags, and ResetState clears them. The constructor
 * pushes the public static defaults through the setters and ends with ResetState, so a new group
 * starts with no reported changes. Unlike BaseElevatorFloor, it carries one optional ScheduleID
 * and no grace-time or public-schedule settings.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract(Name = "BaseElevatorFloorGroup")]
    public abstract class BaseElevatorFloorGroup : BaseEntity, IHWUniversalEntity, IStandardEntity, ILabeledEntity
	{
		#region static default values
		/// <summary>
		/// The constructor reads these at each construction; because they are public writable
		/// statics, changing one alters only groups created afterwards.
		/// </summary>
		[DataMember]
public static bool IsValidDefaultValue = true;
		
		[DataMember]
public static bool IsReadOnlyDefaultValue = false;
		
		[DataMember]
public static int HWIdDefaultValue = -1;
		
		[DataMember]
public static byte UnusedEntityFlagsDefaultValue = 0;
		
		[DataMember]
public static uint LastSyncVersionDefaultValue = 0;
		
		[DataMember]
public static uint CurrentVersionDefaultValue = 0;
		
		[DataMember]
public static byte SyncStateDefaultValue = 0;
		
		[DataMember]
public static byte OfflineSyncStateDefaultValue = 0;
		#endregion static default values

		#region state fields
		private bool m_IsValid;

		private bool m_IsReadOnly;

		/// <summary>
		/// DisplayName, Notes, ScheduleID and ConfigPadding get no default and start as null.
		/// </summary>
		private string m_DisplayName;

		private string m_Notes;

		private int m_HWId;

		private System.Nullable<System.Guid> m_ScheduleID;

		private byte m_UnusedEntityFlags;

		private byte[] m_ConfigPadding;

		/// <summary>
		/// Stored signed; LastSyncVersion exposes it as uint and LastSyncVersionAsSigned as int,
		/// and both raise the same flag.
		/// </summary>
		private int m_LastSyncVersion;

		private int m_CurrentVersion;

		private byte m_SyncState;

		private byte m_OfflineSyncState;
		#endregion state fields

		#region public properties
		[DataMember]
		public virtual bool IsValid
		{
			get
			{
				return m_IsValid;
			}
			set
			{
				// Flags are set only on an actual difference and are never cleared here, so
				// changing a value and then restoring it still leaves it marked until ResetState.
				if (m_IsValid != value)
				{
					m_IsValid = value;
					this.IsValid_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool IsValid_IsDirty { get; private set; }

		[DataMember]
		public virtual bool IsReadOnly
		{
			get
			{
				return m_IsReadOnly;
			}
			set
			{
				if (m_IsReadOnly != value)
				{
					m_IsReadOnly = value;
					this.IsReadOnly_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool IsReadOnly_IsDirty { get; private set; }

		[DataMember]
		public virtual string DisplayName
		{
			get
			{
				return m_DisplayName;
			}
			set
			{
				// String inequality is by value: an equal string is no change, but null versus
				// empty string is.
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					this.DisplayName_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool DisplayName_IsDirty { get; private set; }

		[DataMember]
		public virtual string Notes
		{
			get
			{
				return m_Notes;
			}
			set
			{
				if (m_Notes != value)
				{
					m_Notes = value;
					this.Notes_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool Notes_IsDirty { get; private set; }

		[DataMember]
		public virtual int HWId
		{
			get
			{
				return m_HWId;
			}
			set
			{
				if (m_HWId != value)
				{
					m_HWId = value;
					this.HWId_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool HWId_IsDirty { get; private set; }

		[DataMember]
		public virtual System.Nullable<System.Guid> ScheduleID
		{
			get
			{
				return m_ScheduleID;
			}
			set
			{
				// Dirty when exactly one side is null or both hold different Guids; assigning the
				// same Guid twice marks nothing the second time.
				if ((m_ScheduleID == null) != (value == null) || (m_ScheduleID != null && value != null && m_ScheduleID.GetValueOrDefault() != value.GetValueOrDefault()))
				{
					m_ScheduleID = value;
					this.ScheduleID_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool ScheduleID_IsDirty { get; private set; }

		[DataMember]
		public virtual byte UnusedEntityFlags
		{
			get
			{
				return m_UnusedEntityFlags;
			}
			set
			{
				if (m_UnusedEntityFlags != value)
				{
					m_UnusedEntityFlags = value;
					this.UnusedEntityFlags_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool UnusedEntityFlags_IsDirty { get; private set; }

		[DataMember]
		public virtual byte[] ConfigPadding
		{
			get
			{
				return m_ConfigPadding;
			}
			set
			{
				// A null on either side, even on both, counts as a change; otherwise a length
				// difference or any differing byte does.
				if (m_ConfigPadding == null || value == null)
				{
					this.ConfigPadding_IsDirty = true;
				}
				else if(m_ConfigPadding.Length == value.Length)
				{
					for (int i = value.Length - 1; i >= 0; --i)
					{
						if (m_ConfigPadding[i] != value[i])
						{
							this.ConfigPadding_IsDirty = true;
							break;
						}
					}
				}
				else
				{
					this.ConfigPadding_IsDirty = true;
				}
				// Assigned unconditionally and by reference, so the stored array is the caller's
				// own array.
				m_ConfigPadding = value;
			}
		}
	
		[DataMember]
        public virtual bool ConfigPadding_IsDirty { get; private set; }

		[DataMember]
		public virtual uint LastSyncVersion
		{
			get
			{
				return (uint)m_LastSyncVersion;
			}
			set
			{
				// With an unchecked cast, uint 4294967295 is stored as -1; LastSyncVersionAsSigned
				// then reads -1, while this getter casts it back.
				if (m_LastSyncVersion != (int)value)
				{
					m_LastSyncVersion = (int)value;
					this.LastSyncVersion_IsDirty = true;
				}
			}
		}

		/// <summary>
		/// Not a DataMember, so only the uint form is in the serialized contract.
		/// </summary>
		public virtual int LastSyncVersionAsSigned
		{
			get
			{
				return m_LastSyncVersion;
			}
			set
			{
				if (m_LastSyncVersion != value)
				{
					m_LastSyncVersion = value;
					this.LastSyncVersion_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool LastSyncVersion_IsDirty { get; private set; }

		[DataMember]
		public virtual uint CurrentVersion
		{
			get
			{
				return (uint)m_CurrentVersion;
			}
			set
			{
				if (m_CurrentVersion != (int)value)
				{
					m_CurrentVersion = (int)value;
					this.CurrentVersion_IsDirty = true;
				}
			}
		}

		public virtual int CurrentVersionAsSigned
		{
			get
			{
				return m_CurrentVersion;
			}
			set
			{
				if (m_CurrentVersion != value)
				{
					m_CurrentVersion = value;
					this.CurrentVersion_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool CurrentVersion_IsDirty { get; private set; }

		[DataMember]
		public virtual byte SyncState
		{
			get
			{
				return m_SyncState;
			}
			set
			{
				if (m_SyncState != value)
				{
					m_SyncState = value;
					this.SyncState_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool SyncState_IsDirty { get; private set; }

		[DataMember]
		public virtual byte OfflineSyncState
		{
			get
			{
				return m_OfflineSyncState;
			}
			set
			{
				if (m_OfflineSyncState != value)
				{
					m_OfflineSyncState = value;
					this.OfflineSyncState_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool OfflineSyncState_IsDirty { get; private set; }

		public override bool HasChanges
		{
			get
			{
				// A property added later must appear both here and in ResetState to be tracked and
				// cleared.
				return this.IsValid_IsDirty || this.IsReadOnly_IsDirty || this.DisplayName_IsDirty || this.Notes_IsDirty || this.HWId_IsDirty || this.ScheduleID_IsDirty || this.UnusedEntityFlags_IsDirty || this.ConfigPadding_IsDirty || this.LastSyncVersion_IsDirty || this.CurrentVersion_IsDirty || this.SyncState_IsDirty || this.OfflineSyncState_IsDirty ;
			}
		}
		#endregion public properties

        public BaseElevatorFloorGroup ()
		{
			// assign default values to non-nullable fields
			this.IsValid = IsValidDefaultValue;
			this.IsReadOnly = IsReadOnlyDefaultValue;
			this.HWId = HWIdDefaultValue;
			this.UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			this.LastSyncVersion = LastSyncVersionDefaultValue;
			this.CurrentVersion = CurrentVersionDefaultValue;
			this.SyncState = SyncStateDefaultValue;
			this.OfflineSyncState = OfflineSyncStateDefaultValue;
			// Comes last because the default assignments above run through the setters and can
			// raise flags (HWId -1 versus the initial 0); clearing them here makes a new group
			// report HasChanges false.
			this.ResetState();
		}
		
		#region public functions
		public override void ResetState()
		{
			// The base reset runs first, then every flag of this class is cleared; values stay as
			// they are.
			base.ResetState();
			this.IsValid_IsDirty = false;
			this.IsReadOnly_IsDirty = false;
			this.DisplayName_IsDirty = false;
			this.Notes_IsDirty = false;
			this.HWId_IsDirty = false;
			this.ScheduleID_IsDirty = false;
			this.UnusedEntityFlags_IsDirty = false;
			this.ConfigPadding_IsDirty = false;
			this.LastSyncVersion_IsDirty = false;
			this.CurrentVersion_IsDirty = false;
			this.SyncState_IsDirty = false;
			this.OfflineSyncState_IsDirty = false;
		}

        public override UInt16 GetHWEntityType()
        {
            // Fixed code for this entity kind, distinct from the 83 returned by BaseElevatorFloor.
            return 84;
        }
		#endregion public functions
	}
}
