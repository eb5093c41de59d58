/*
 * Links a user code to a module, keeping a hardware id, a hardware state, two version counters and
 * a sync state for that link. Each property sets its dirty flag only when its value changes, and
 * HasChanges ORs those flags. The constructor applies the static defaults through the setters and
 * then clears the flags with ResetState. The two versions each have an unsigned and a signed view
 * over one stored int.
 */
using System;
using System.Runtime.Serialization;


namespace Dralelin.Core
{
    [DataContract]
    public abstract class BaseUserCodeModuleMapping : BaseEntity, IHWBoundEntity, IModuleId, IEntityModuleMapping
    {
        [DataMember]
        public virtual Guid ModuleId
        {
            get { return m_ModuleId; }
            set { if (m_ModuleId != value) { m_ModuleId = value; ModuleId_IsDirty = true; } }
        }
        private Guid m_ModuleId;
        [DataMember]
        public virtual bool ModuleId_IsDirty { get; private set; }

        [DataMember]
        public virtual Guid? EntityId
        {
            get { return m_EntityId; }
            set { if (m_EntityId != value) { m_EntityId = value; EntityId_IsDirty = true; } }
        }
        private Guid? m_EntityId;
        [DataMember]
        public virtual bool EntityId_IsDirty { get; private set; }

        [DataMember]
        public virtual int HWId
        {
            get { return m_HWId; }
            set { if (m_HWId != value) { m_HWId = value; HWId_IsDirty = true; } }
        }
        private int m_HWId;
        [DataMember]
        public virtual bool HWId_IsDirty { get; private set; }

        /// <summary>
        /// This is the only default here that is not zero. Because the constructor assigns it, a
        /// new mapping starts with HWState 1 rather than 0.
        /// </summary>
        [DataMember]
        public static byte HWStateDefaultValue = 1;

        [DataMember]
        public virtual byte HWState
        {
            get { return m_HWState; }
            set { if (m_HWState != value) { m_HWState = value; HWState_IsDirty = true; } }
        }
        private byte m_HWState;
        [DataMember]
        public virtual bool HWState_IsDirty { get; private set; }

        [DataMember]
        public static uint LastSyncVersionDefaultValue = 0;

        /// <summary>
        /// The uint view casts to and from the stored Int32, which in the default unchecked context
        /// keeps the bits. For example, setting 4294967295 stores -1, and setting 2147483648 stores
        /// -2147483648. Reading back through this property returns the original uint.
        /// </summary>
        [DataMember]
        public virtual uint LastSyncVersion
        {
            get { return (uint)m_LastSyncVersion; }
            set { if (m_LastSyncVersion != (int)value) { m_LastSyncVersion = (int)value; LastSyncVersion_IsDirty = true; } }
        }
        /// <summary>
        /// This shares the field and the dirty flag with LastSyncVersion, so a change through
        /// either view marks the same flag. It has no DataMember attribute, so only the uint form
        /// is serialized.
        /// </summary>
        public virtual Int32 LastSyncVersionAsSigned
        {
            get { return m_LastSyncVersion; }
            set { if (m_LastSyncVersion != value) { m_LastSyncVersion = value; LastSyncVersion_IsDirty = true; } }
        }
        private Int32 m_LastSyncVersion;
        [DataMember]
        public virtual bool LastSyncVersion_IsDirty { get; private set; }

        [DataMember]
        public static uint CurrentVersionDefaultValue = 0;

        [DataMember]
        public virtual uint CurrentVersion
        {
            get { return (uint)m_CurrentVersion; }
            set { if (m_CurrentVersion != (int)value) { m_CurrentVersion = (int)value; CurrentVersion_IsDirty = true; } }
        }
        /// <summary>
        /// This is the same shared signed view as LastSyncVersionAsSigned, applied to
        /// CurrentVersion.
        /// </summary>
        public virtual Int32 CurrentVersionAsSigned
        {
            get { return m_CurrentVersion; }
            set { if (m_CurrentVersion != value) { m_CurrentVersion = value; CurrentVersion_IsDirty = true; } }
        }
        private Int32 m_CurrentVersion;
        [DataMember]
        public virtual bool CurrentVersion_IsDirty { get; private set; }

        [DataMember]
        public static byte SyncStateDefaultValue = 0;

        [DataMember]
        public virtual byte SyncState
        {
            get { return m_SyncState; }
            set { if (m_SyncState != value) { m_SyncState = value; SyncState_IsDirty = true; } }
        }
        private byte m_SyncState;
        [DataMember]
        public virtual bool SyncState_IsDirty { get; private set; }

        /// <summary>
        /// All seven dirty flags are ORed, so a change to any one property reports the mapping as
        /// changed.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                return (ModuleId_IsDirty || EntityId_IsDirty || HWId_IsDirty || HWState_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || SyncState_IsDirty);
            }
        }

        /// <summary>
        /// ModuleId, EntityId and HWId are left at Guid.Empty, null and 0, and only the four
        /// defaulted properties go through their setters before ResetState clears the flags.
        /// </summary>
        public BaseUserCodeModuleMapping()
        {
            // Initialize Default Values
            HWState = HWStateDefaultValue;
            LastSyncVersion = LastSyncVersionDefaultValue;
            CurrentVersion = CurrentVersionDefaultValue;
            SyncState = SyncStateDefaultValue;

            ResetState();
        }

        public override void ResetState()
        {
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

    [DataContract]
    [KnownType(typeof(UserCodeModuleMapping))]
    public class UserCodeModuleMapping : BaseUserCodeModuleMapping, IEntityModuleMappingFor
    {
        /// <summary>
        /// This marks which hardware entity type the mapping belongs to, returning the User value
        /// of EntityTypeEnum.
        /// </summary>
        public virtual ushort HWEntityTypeMappingFor { get { return (ushort)EntityTypeEnum.User; } }
    }
}
