/*
 * Holds the editable settings of one elevator floor and tracks, per property, whether each has
 * changed since the last reset. Every setter compares the incoming value with its backing field
 * and, only when they differ, stores it and raises that property's _IsDirty flag; HasChanges ORs
 * all the flags and ResetState clears them. The constructor copies the public static defaults in
 * through the setters and then calls ResetState, so a fresh instance reports no changes.
 * GraceTime, LastSyncVersion and CurrentVersion are each kept as one int field but exposed both as
 * uint and as a signed twin, and both forms share one dirty flag.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract(Name = "BaseElevatorFloor")]
    public abstract class BaseElevatorFloor : BaseEntity, IHWUniversalEntity, IStandardEntity, ILabeledEntity
	{
		#region static default values
		/// <summary>
		/// These statics are public and writable, and the constructor reads them on every
		/// construction, so reassigning one changes the starting value of every instance built
		/// afterwards but not of existing ones.
		/// </summary>
		[DataMember]
public static bool IsValidDefaultValue = true;
		
		[DataMember]
public static bool IsReadOnlyDefaultValue = false;
		
		[DataMember]
public static int HWIdDefaultValue = -1;
		
		[DataMember]
public static bool IsFirstUserActivatesPublicScheduleDefaultValue = false;
		
		[DataMember]
public static bool IsGraceFirstUserPublicScheduleDefaultValue = false;
		
		[DataMember]
public static uint GraceTimeDefaultValue = 5;
		
		[DataMember]
public static byte UnusedEntityFlagsDefaultValue = 0;
		
		[DataMember]
public static byte UnusedOptionsFlagsDefaultValue = 0;
		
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
		/// Not set by the constructor, so it starts as null; the same holds for m_Notes,
		/// m_PublicScheduleID and m_ConfigPadding.
		/// </summary>
		private string m_DisplayName;

		private string m_Notes;

		private int m_HWId;

		private bool m_IsFirstUserActivatesPublicSchedule;

		private bool m_IsGraceFirstUserPublicSchedule;

		private System.Nullable<System.Guid> m_PublicScheduleID;

		/// <summary>
		/// Signed storage behind both GraceTime (uint) and GraceTimeAsSigned (int);
		/// m_LastSyncVersion and m_CurrentVersion follow the same pattern.
		/// </summary>
		private int m_GraceTime;

		private byte m_UnusedEntityFlags;

		private byte m_UnusedOptionsFlags;

		private byte[] m_ConfigPadding;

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
				// A change is recorded only when the value actually differs, and no setter ever
				// clears the flag, so going true to false to true still leaves IsValid_IsDirty set
				// until ResetState.
				if (m_IsValid != value)
				{
					m_IsValid = value;
					this.IsValid_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// The private setter means only the property setter above can raise the flag and only
		/// ResetState can lower it; as a DataMember the flag is serialized along with the entity.
		/// </summary>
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
				// String != compares by value, so assigning an equal but separate string is no
				// change, while null to empty string is one.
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
		public virtual bool IsFirstUserActivatesPublicSchedule
		{
			get
			{
				return m_IsFirstUserActivatesPublicSchedule;
			}
			set
			{
				if (m_IsFirstUserActivatesPublicSchedule != value)
				{
					m_IsFirstUserActivatesPublicSchedule = value;
					this.IsFirstUserActivatesPublicSchedule_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool IsFirstUserActivatesPublicSchedule_IsDirty { get; private set; }

		[DataMember]
		public virtual bool IsGraceFirstUserPublicSchedule
		{
			get
			{
				return m_IsGraceFirstUserPublicSchedule;
			}
			set
			{
				if (m_IsGraceFirstUserPublicSchedule != value)
				{
					m_IsGraceFirstUserPublicSchedule = value;
					this.IsGraceFirstUserPublicSchedule_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool IsGraceFirstUserPublicSchedule_IsDirty { get; private set; }

		[DataMember]
		public virtual System.Nullable<System.Guid> PublicScheduleID
		{
			get
			{
				return m_PublicScheduleID;
			}
			set
			{
				// Counts as a change when exactly one side is null, or both hold different Guids.
				// Example: null to G marks dirty, G to G leaves the flag alone, and G to null
				// marks dirty again.
				if ((m_PublicScheduleID == null) != (value == null) || (m_PublicScheduleID != null && value != null && m_PublicScheduleID.GetValueOrDefault() != value.GetValueOrDefault()))
				{
					m_PublicScheduleID = value;
					this.PublicScheduleID_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool PublicScheduleID_IsDirty { get; private set; }

		[DataMember]
		public virtual uint GraceTime
		{
			get
			{
				return (uint)m_GraceTime;
			}
			set
			{
				// The uint is reinterpreted as int for storage; with unchecked casts, 4294967295
				// is stored as -1, which GraceTimeAsSigned returns, and the getter above casts
				// back to 4294967295.
				if (m_GraceTime != (int)value)
				{
					m_GraceTime = (int)value;
					this.GraceTime_IsDirty = true;
				}
			}
		}

		/// <summary>
		/// Uses the same field and dirty flag as GraceTime but has no DataMember, so it is not part
		/// of the serialized contract; a negative value here reads back through GraceTime as a
		/// large uint (-1 becomes 4294967295).
		/// </summary>
		public virtual int GraceTimeAsSigned
		{
			get
			{
				return m_GraceTime;
			}
			set
			{
				if (m_GraceTime != value)
				{
					m_GraceTime = value;
					this.GraceTime_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool GraceTime_IsDirty { get; private set; }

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
		public virtual byte UnusedOptionsFlags
		{
			get
			{
				return m_UnusedOptionsFlags;
			}
			set
			{
				if (m_UnusedOptionsFlags != value)
				{
					m_UnusedOptionsFlags = value;
					this.UnusedOptionsFlags_IsDirty = true;
				}
			}
		}
	
		[DataMember]
        public virtual bool UnusedOptionsFlags_IsDirty { get; private set; }

		[DataMember]
		public virtual byte[] ConfigPadding
		{
			get
			{
				return m_ConfigPadding;
			}
			set
			{
				// A null on either side, including null replacing null, counts as a change without
				// comparing contents.
				if (m_ConfigPadding == null || value == null)
				{
					this.ConfigPadding_IsDirty = true;
				}
				else if(m_ConfigPadding.Length == value.Length)
				{
					// Equal lengths are compared element by element from the last index down,
					// stopping at the first difference; for example, {1,2,3} to {1,2,4} sets the
					// flag on the first step.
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
				// Assigned even when nothing differs, and by reference rather than as a copy, so
				// later writes into the same array are not seen by this comparison.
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
				if (m_LastSyncVersion != (int)value)
				{
					m_LastSyncVersion = (int)value;
					this.LastSyncVersion_IsDirty = true;
				}
			}
		}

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
				// A property added to this class needs its flag here and in ResetState, or its
				// changes go unreported or are never cleared.
				return this.IsValid_IsDirty || this.IsReadOnly_IsDirty || this.DisplayName_IsDirty || this.Notes_IsDirty || this.HWId_IsDirty || this.IsFirstUserActivatesPublicSchedule_IsDirty || this.IsGraceFirstUserPublicSchedule_IsDirty || this.PublicScheduleID_IsDirty || this.GraceTime_IsDirty || this.UnusedEntityFlags_IsDirty || this.UnusedOptionsFlags_IsDirty || this.ConfigPadding_IsDirty || this.LastSyncVersion_IsDirty || this.CurrentVersion_IsDirty || this.SyncState_IsDirty || this.OfflineSyncState_IsDirty ;
			}
		}
		#endregion public properties

        public BaseElevatorFloor ()
		{
			// assign default values to non-nullable fields
			this.IsValid = IsValidDefaultValue;
			this.IsReadOnly = IsReadOnlyDefaultValue;
			this.HWId = HWIdDefaultValue;
			this.IsFirstUserActivatesPublicSchedule = IsFirstUserActivatesPublicScheduleDefaultValue;
			this.IsGraceFirstUserPublicSchedule = IsGraceFirstUserPublicScheduleDefaultValue;
			this.GraceTime = GraceTimeDefaultValue;
			this.UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			this.UnusedOptionsFlags = UnusedOptionsFlagsDefaultValue;
			this.LastSyncVersion = LastSyncVersionDefaultValue;
			this.CurrentVersion = CurrentVersionDefaultValue;
			this.SyncState = SyncStateDefaultValue;
			this.OfflineSyncState = OfflineSyncStateDefaultValue;
			// Must come after the default assignments, because they run through the setters and
			// raise flags (HWId -1 differs from the field's initial 0, GraceTime 5 from 0);
			// clearing them here makes a new floor report HasChanges false.
			this.ResetState();
		}
		
		#region public functions
		public override void ResetState()
		{
			// The base implementation runs first, then every flag declared in this class is
			// cleared; field values are left as they are.
			base.ResetState();
			this.IsValid_IsDirty = false;
			this.IsReadOnly_IsDirty = false;
			this.DisplayName_IsDirty = false;
			this.Notes_IsDirty = false;
			this.HWId_IsDirty = false;
			this.IsFirstUserActivatesPublicSchedule_IsDirty = false;
			this.IsGraceFirstUserPublicSchedule_IsDirty = false;
			this.PublicScheduleID_IsDirty = false;
			this.GraceTime_IsDirty = false;
			this.UnusedEntityFlags_IsDirty = false;
			this.UnusedOptionsFlags_IsDirty = false;
			this.ConfigPadding_IsDirty = false;
			this.LastSyncVersion_IsDirty = false;
			this.CurrentVersion_IsDirty = false;
			this.SyncState_IsDirty = false;
			this.OfflineSyncState_IsDirty = false;
		}

        public override UInt16 GetHWEntityType()
        {
            // Fixed code for this entity kind, distinct from the 84 returned by
            // BaseElevatorFloorGroup.
            return 83;
        }
		#endregion public functions
	}
}
