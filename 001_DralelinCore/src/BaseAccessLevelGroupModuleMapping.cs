/*
 * Holds one record tying a module Guid to an optional entity Guid, with a hardware id, a hardware
 * state byte, two version counters and a sync state byte, and tracks per field whether it changed
 * since the last reset. Setters raise a flag only on a real change, HasChanges ORs the seven
 * flags, and ResetState clears them. The version counters are stored as int but exposed as uint,
 * each with a signed twin that shares the same field and flag.
 */
namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public abstract class BaseAccessLevelGroupModuleMapping : BaseEntity, IHWBoundEntity,IModuleId,IEntityModuleMapping
    {
		/// <summary>
		/// These are mutable public statics shared by all instances; the constructor applies them,
		/// so reassigning one affects only objects built afterward.
		/// </summary>
		[DataMember]
		public static byte HWStateDefaultValue = 1;
		[DataMember]
		public static uint LastSyncVersionDefaultValue = 0;
		[DataMember]
		public static uint CurrentVersionDefaultValue = 0;
		[DataMember]
		public static byte SyncStateDefaultValue = 0;

		private Guid m_ModuleId;
		private Guid? m_EntityId;
		private int m_HWId;
		private byte m_HWState;
		private int m_LastSyncVersion;
		private int m_CurrentVersion;
		private byte m_SyncState;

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
		public virtual bool ModuleId_IsDirty { get; private set; }

		[DataMember]
		public virtual Guid? EntityId
        {
            get { return m_EntityId; }
            set
            {
                // The lifted Guid? comparison means null versus any Guid counts as a change, while
                // null over null does not.
                if (m_EntityId != value)
                {
                    m_EntityId = value;
                    EntityId_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool EntityId_IsDirty { get; private set; }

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
		public virtual bool HWId_IsDirty { get; private set; }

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
		public virtual bool HWState_IsDirty { get; private set; }

		[DataMember]
		public virtual uint LastSyncVersion
        {
            // In the default unchecked context the cast reinterprets the bits: a stored -1 reads
            // as 4294967295.
            get { return (uint)m_LastSyncVersion; }
            set
            {
                // The setter writes (int)value, so 3000000000 is stored as -1294967296 and reads
                // back unchanged through this uint view, while LastSyncVersionAsSigned shows the
                // negative number.
                if( ((uint)m_LastSyncVersion) != value )
                {
                    m_LastSyncVersion = (int)value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Not a [DataMember]; it writes the same field and shares LastSyncVersion_IsDirty with the
        /// uint view, so a change through either view marks the one flag.
        /// </summary>
        public virtual int LastSyncVersionAsSigned
        {
            get { return m_LastSyncVersion; }
            set
            {
                if( m_LastSyncVersion != value )
                {
                    m_LastSyncVersion = value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }

		[DataMember]
		public virtual uint CurrentVersion
        {
            get { return (uint)m_CurrentVersion; }
            set
            {
                if( ((uint)m_CurrentVersion) != value )
                {
                    m_CurrentVersion = (int)value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Same pairing as LastSyncVersion: a signed view of m_CurrentVersion that shares
        /// CurrentVersion_IsDirty.
        /// </summary>
        public virtual int CurrentVersionAsSigned
        {
            get { return m_CurrentVersion; }
            set
            {
                if( m_CurrentVersion != value )
                {
                    m_CurrentVersion = value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }

		[DataMember]
		public virtual bool CurrentVersion_IsDirty { get; private set; }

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
		public virtual bool SyncState_IsDirty { get; private set; }


		/// <summary>
		/// Covers only the seven local flags; the base HasChanges is not combined in.
		/// </summary>
		public override bool HasChanges
        {
            get
            {
                return ModuleId_IsDirty ||
                       EntityId_IsDirty ||
                       HWId_IsDirty ||
                       HWState_IsDirty ||
                       LastSyncVersion_IsDirty ||
                       CurrentVersion_IsDirty ||
                       SyncState_IsDirty;
            }
        }


		/// <summary>
		/// HWState's default 1 differs from the zeroed field, so its setter marks dirty; the zero
		/// defaults match and mark nothing. ModuleId, EntityId and HWId keep their default values.
		/// ResetState then clears every flag, so a new object reports no changes.
		/// </summary>
		public BaseAccessLevelGroupModuleMapping()
        {
          HWState = HWStateDefaultValue;
          LastSyncVersion = LastSyncVersionDefaultValue;
          CurrentVersion = CurrentVersionDefaultValue;
          SyncState = SyncStateDefaultValue;

          ResetState();
        }


		public override void ResetState()
        {
            // The base reset runs first, then the seven local flags are cleared; field values stay
            // in place.
            base.ResetState();

			ModuleId_IsDirty = false;
			EntityId_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			SyncState_IsDirty = false;

        }
    }
}
