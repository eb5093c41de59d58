/*
 * Holds a Guid link to another entity plus five integer battery and primary-power readings, each
 * paired with its own change flag. Every setter stores a new value only when it differs from the
 * current one, and then raises that property's flag. HasChanges reports whether any of these flags
 * is raised, and ResetState lowers them after first resetting the base state. The constructor
 * calls ResetState, so a new instance starts with no changes recorded.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Dralelin.Core
{
    [DataContract]
    public abstract class BaseBellPrivate : BaseEntity, IEntityRelatedEntity
    {
        /// <summary>
        /// Backing fields start at Guid.Empty and zero, and the code here writes them only through
        /// the matching setters, so every write is tracked.
        /// </summary>
        private Guid m_EntityId;
        private int m_BatteryM;
        private int m_BatteryN;
        private int m_BatteryC;
        private int m_PrimaryPowerM;
        private int m_PrimaryPowerB;

        [DataMember]
        public virtual Guid EntityId
        {
            get
            {
                return m_EntityId;
            }

            set
            {
                // Assigning the value already held leaves the flag untouched, so setting
                // Guid.Empty on a new instance is not a change. Once raised, the flag stays true
                // even if the original value is later restored; only ResetState clears it.
                if (m_EntityId != value)
                {
                    m_EntityId = value;
                    EntityId_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The flag is itself a data member, so a serialized copy carries which properties were
        /// changed. Its setter is private, so outside code can only lower it through ResetState.
        /// </summary>
        [DataMember]
        public virtual bool EntityId_IsDirty { get; private set; }

        [DataMember]
        public virtual int BatteryM
        {
            get
            {
                return m_BatteryM;
            }

            set
            {
                // This follows the same pattern as EntityId: setting BatteryM from 0 to 12 raises
                // BatteryM_IsDirty, and setting 12 again afterwards changes nothing.
                if (m_BatteryM != value)
                {
                    m_BatteryM = value;
                    BatteryM_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool BatteryM_IsDirty { get; private set; }

        [DataMember]
        public virtual int BatteryN
        {
            get
            {
                return m_BatteryN;
            }

            set
            {
                if (m_BatteryN != value)
                {
                    m_BatteryN = value;
                    BatteryN_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool BatteryN_IsDirty { get; private set; }

        [DataMember]
        public virtual int BatteryC
        {
            get
            {
                return m_BatteryC;
            }

            set
            {
                if (m_BatteryC != value)
                {
                    m_BatteryC = value;
                    BatteryC_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool BatteryC_IsDirty { get; private set; }

        [DataMember]
        public virtual int PrimaryPowerM
        {
            get
            {
                return m_PrimaryPowerM;
            }

            set
            {
                if (m_PrimaryPowerM != value)
                {
                    m_PrimaryPowerM = value;
                    PrimaryPowerM_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool PrimaryPowerM_IsDirty { get; private set; }

        [DataMember]
        public virtual int PrimaryPowerB
        {
            get
            {
                return m_PrimaryPowerB;
            }

            set
            {
                if (m_PrimaryPowerB != value)
                {
                    m_PrimaryPowerB = value;
                    PrimaryPowerB_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool PrimaryPowerB_IsDirty { get; private set; }

        public override bool HasChanges
        {
            get
            {
                // Only the six flags declared here are combined, and the first true one
                // short-circuits the rest.
                return
                   EntityId_IsDirty
                || BatteryM_IsDirty
                || BatteryN_IsDirty
                || BatteryC_IsDirty
                || PrimaryPowerM_IsDirty
                || PrimaryPowerB_IsDirty
                ;
            }
        }

        public BaseBellPrivate()
        {
            // ResetState is virtual, so this call runs the most derived override, and it does so
            // before any derived constructor body executes.
            ResetState();
        }

        public override void ResetState()
        {
            base.ResetState();

            EntityId_IsDirty = false;
            BatteryM_IsDirty = false;
            BatteryN_IsDirty = false;
            BatteryC_IsDirty = false;
            PrimaryPowerM_IsDirty = false;
            PrimaryPowerB_IsDirty = false;
        }
    }
}
