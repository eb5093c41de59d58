/*
 * Records a hardware trouble report for a linked entity: whether the trouble is unknown, a short
 * or an absence, plus UTC and local timestamps. Each setter writes only on a real change and then
 * raises its own dirty flag. HasChanges ORs those six flags, and ResetState clears them after
 * clearing the base state. The constructor ends in ResetState, so a fresh instance reports no
 * changes.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Dralelin.Core
{
    [DataContract]
    public abstract class BaseBellTrouble : BaseEntity, IHWTroubleEntity, IEntityRelatedEntity
    {
        private Guid m_EntityId;
        private bool m_HasUnknownTrouble;
        private bool m_IsShorted;
        private bool m_IsAbsent;
        /// <summary>
        /// DateTime fields start at DateTime.MinValue. The two timestamps are independent, and
        /// neither setter derives or checks one from the other.
        /// </summary>
        private DateTime m_UTCTimeStamp;
        private DateTime m_LocalTimeStamp;

        [DataMember]
        public virtual Guid EntityId
        {
            get
            {
                return m_EntityId;
            }

            set
            {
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
        public virtual bool HasUnknownTrouble
        {
            get
            {
                return m_HasUnknownTrouble;
            }

            set
            {
                // Bool properties raise their flag only on an actual toggle. Setting IsShorted to
                // false on a fresh instance leaves IsShorted_IsDirty false, while setting it to
                // true raises it.
                if (m_HasUnknownTrouble != value)
                {
                    m_HasUnknownTrouble = value;
                    HasUnknownTrouble_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool HasUnknownTrouble_IsDirty { get; private set; }

        [DataMember]
        public virtual bool IsShorted
        {
            get
            {
                return m_IsShorted;
            }

            set
            {
                if (m_IsShorted != value)
                {
                    m_IsShorted = value;
                    IsShorted_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool IsShorted_IsDirty { get; private set; }

        [DataMember]
        public virtual bool IsAbsent
        {
            get
            {
                return m_IsAbsent;
            }

            set
            {
                if (m_IsAbsent != value)
                {
                    m_IsAbsent = value;
                    IsAbsent_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool IsAbsent_IsDirty { get; private set; }

        [DataMember]
        public virtual DateTime UTCTimeStamp
        {
            get
            {
                return m_UTCTimeStamp;
            }

            set
            {
                // DateTime inequality compares ticks and ignores Kind, so assigning the same tick
                // count with a different Kind is not recorded as a change.
                if (m_UTCTimeStamp != value)
                {
                    m_UTCTimeStamp = value;
                    UTCTimeStamp_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool UTCTimeStamp_IsDirty { get; private set; }

        [DataMember]
        public virtual DateTime LocalTimeStamp
        {
            get
            {
                return m_LocalTimeStamp;
            }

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
        public virtual bool LocalTimeStamp_IsDirty { get; private set; }

        public override bool HasChanges
        {
            get
            {
                // A change to any one of the six members, even just a timestamp, makes the whole
                // record report changes.
                return
                   EntityId_IsDirty
                || HasUnknownTrouble_IsDirty
                || IsShorted_IsDirty
                || IsAbsent_IsDirty
                || UTCTimeStamp_IsDirty
                || LocalTimeStamp_IsDirty
                ;
            }
        }

        public BaseBellTrouble()
        {
            // Because this runs the most derived ResetState, the base flags and these six all
            // start false.
            ResetState();
        }

        public override void ResetState()
        {
            // The base state is cleared before this class's flags, matching the order used in the
            // other entities.
            base.ResetState();

            EntityId_IsDirty = false;
            HasUnknownTrouble_IsDirty = false;
            IsShorted_IsDirty = false;
            IsAbsent_IsDirty = false;
            UTCTimeStamp_IsDirty = false;
            LocalTimeStamp_IsDirty = false;
        }
    }
}
