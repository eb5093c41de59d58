/*
 * Holds the serializable fields that map a module to an entity, plus a hardware id and state, two
 * version counters and a sync state. Each setter stores a value only when it differs from the
 * current one, and then raises that field's own dirty flag. HasChanges combines all seven flags so
 * callers can tell whether anything changed since the last reset. The constructor applies the
 * static defaults through the setters, which marks those flags dirty, and then calls ResetState so
 * a new instance reports no changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public abstract class BaseElevatorFloorModuleMapping : BaseEntity, IHWBoundEntity, IModuleId, IEntityModuleMapping
    {
        #region fields

        private Guid m_ModuleId;
        private Guid? m_EntityId;
        private int m_HWId;
        private byte m_HWState;
        /// <summary>
        /// Both version counters are kept as int and exposed as uint and as signed int, which read
        /// and write the same bits.
        /// </summary>
        private int m_LastSyncVersion;
        private int m_CurrentVersion;
        private byte m_SyncState;

        #endregion

        #region properties

        #region ModuleId
        [DataMember]
        public virtual Guid ModuleId
        {
            get { return m_ModuleId; }
            set
            {
                if (m_ModuleId != value)
                {
                    m_ModuleId = value;
                    this.ModuleId_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The flag can only be raised by the ModuleId setter and cleared by ResetState, so it
        /// stays true until the next reset even if the original value is assigned back.
        /// </summary>
        [DataMember]
        public virtual bool ModuleId_IsDirty { get; private set; }

        #endregion

        #region EntityId
        [DataMember]
        public virtual Guid? EntityId
        {
            get { return m_EntityId; }
            set
            {
                // A change from null to a Guid, or from a Guid to null, marks the field dirty.
                // Assigning null over null, or the same Guid value again, leaves the flag
                // untouched.
                if ((m_EntityId != value) && !((m_EntityId != null) && (value != null) && (m_EntityId.Value == value.Value)))
                {
                    m_EntityId = value;
                    this.EntityId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool EntityId_IsDirty { get; private set; }

        #endregion

        #region HWId
        [DataMember]
        public virtual int HWId
        {
            get { return m_HWId; }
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

        #endregion

        #region HWState

        /// <summary>
        /// The constructor reads this static value, so changing it affects every instance built
        /// afterwards, but not existing ones.
        /// </summary>
        [DataMember]
        public static byte HWStateDefaultValue = 1;

        [DataMember]
        public virtual byte HWState
        {
            get { return m_HWState; }
            set
            {
                if (m_HWState != value)
                {
                    m_HWState = value;
                    this.HWState_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool HWState_IsDirty { get; private set; }

        #endregion

        #region LastSyncVersion

        [DataMember]
        public static uint LastSyncVersionDefaultValue = 0;

        [DataMember]
        public virtual uint LastSyncVersion
        {
            // The unchecked cast keeps the bits as they are. A stored -1 reads as 4294967295, and
            // assigning 4294967295 stores -1 without an overflow exception.
            get { return unchecked((uint)m_LastSyncVersion); }
            set
            {
                if (m_LastSyncVersion != unchecked((int)value))
                {
                    m_LastSyncVersion = unchecked((int)value);
                    this.LastSyncVersion_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This signed view writes the same field and raises the same dirty flag as
        /// LastSyncVersion, so a change through either one is reported.
        /// </summary>
        public virtual int LastSyncVersionAsSigned
        {
            get { return m_LastSyncVersion; }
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

        #endregion

        #region CurrentVersion

        [DataMember]
        public static uint CurrentVersionDefaultValue = 0;

        [DataMember]
        public virtual uint CurrentVersion
        {
            get { return unchecked((uint)m_CurrentVersion); }
            set
            {
                if (m_CurrentVersion != unchecked((int)value))
                {
                    m_CurrentVersion = unchecked((int)value);
                    this.CurrentVersion_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This view shares its storage and dirty flag with CurrentVersion. Values above
        /// int.MaxValue appear here as negative numbers.
        /// </summary>
        public virtual int CurrentVersionAsSigned
        {
            get { return m_CurrentVersion; }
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

        #endregion

        #region SyncState

        [DataMember]
        public static byte SyncStateDefaultValue = 0;

        [DataMember]
        public virtual byte SyncState
        {
            get { return m_SyncState; }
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

        #endregion

        #endregion

        #region overridden methods

        /// <summary>
        /// This is true if any one of the seven fields was changed through its setter since the
        /// last ResetState. The base class's own change state is not included here.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                return
                    this.ModuleId_IsDirty ||
                    this.EntityId_IsDirty ||
                    this.HWId_IsDirty ||
                    this.HWState_IsDirty ||
                    this.LastSyncVersion_IsDirty ||
                    this.CurrentVersion_IsDirty ||
                    this.SyncState_IsDirty;
            }
        }

        #endregion

        #region ctor

        public BaseElevatorFloorModuleMapping()
        {
            this.HWState = BaseElevatorFloorModuleMapping.HWStateDefaultValue;
            this.LastSyncVersion = BaseElevatorFloorModuleMapping.LastSyncVersionDefaultValue;
            this.CurrentVersion = BaseElevatorFloorModuleMapping.CurrentVersionDefaultValue;
            this.SyncState = BaseElevatorFloorModuleMapping.SyncStateDefaultValue;
            
            // Without this reset, HWState would still be dirty from the default assignment above,
            // so a new instance would report HasChanges. The default values themselves are kept.
            this.ResetState();
        }

        /// <summary>
        /// The base state is reset before every flag is cleared. Field values are left as they are,
        /// so this marks the current values as the unchanged baseline.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();

            this.ModuleId_IsDirty = false;
            this.EntityId_IsDirty = false;
            this.HWId_IsDirty = false;
            this.HWState_IsDirty = false;
            this.LastSyncVersion_IsDirty = false;
            this.CurrentVersion_IsDirty = false;
            this.SyncState_IsDirty = false;
        }

        #endregion
    }
}
