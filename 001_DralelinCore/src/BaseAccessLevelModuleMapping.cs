/*
 * Holds one record linking a module Guid with an optional entity Guid, plus a hardware id, a
 * hardware state byte, two version counters and a sync state byte, with a dirty flag per field.
 * Every setter marks its flag only when the value really changes, HasChanges ORs the seven flags,
 * and ResetState clears them. The counters live in int fields behind uint properties, and each
 * also has a signed twin that writes the same field and flag.
 */
namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	public abstract class BaseAccessLevelModuleMapping : BaseEntity, IHWBoundEntity,IModuleId,IEntityModuleMapping
    {
		/// <summary>
		/// These are public mutable statics shared across instances; the constructor reads them at
		/// construction time, so changing one alters only objects created later.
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
                // Nullable Guid comparison: going from null to a Guid or back counts as a change,
                // while null over null does not.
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
            // In the default unchecked context the cast reinterprets the bits, so a stored -1
            // reads as 4294967295.
            get { return (uint)m_LastSyncVersion; }
            set
            {
                // Storing uses (int)value: 4294967295 becomes -1, and reading it back through this
                // view gives 4294967295 again, so the round trip is lossless.
                if( ((uint)m_LastSyncVersion) != value )
                {
                    m_LastSyncVersion = (int)value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This view has no [DataMember]; it writes m_LastSyncVersion directly and raises the same
        /// LastSyncVersion_IsDirty flag as the uint property.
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
        /// The signed counterpart of CurrentVersion, sharing its field and CurrentVersion_IsDirty.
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
		/// Reports only the seven flags declared here, without the base class's HasChanges.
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
		/// Only HWState's default of 1 differs from its zeroed field, so it alone is marked dirty
		/// here; ModuleId, EntityId and HWId stay at their defaults. The closing ResetState clears
		/// that flag, so the object starts with HasChanges false.
		/// </summary>
		public BaseAccessLevelModuleMapping()
        {
          HWState = HWStateDefaultValue;
          LastSyncVersion = LastSyncVersionDefaultValue;
          CurrentVersion = CurrentVersionDefaultValue;
          SyncState = SyncStateDefaultValue;

          ResetState();
        }


		public override void ResetState()
        {
            // The base reset is called before the seven local flags are cleared; no field value is
            // changed.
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
