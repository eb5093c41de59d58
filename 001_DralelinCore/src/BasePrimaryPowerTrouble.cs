/*
 * Records a primary power trouble state for one entity: a HasTrouble flag plus a UTC and a local
 * timestamp. Each property is dirty-tracked, so HasChanges shows whether anything was set to a new
 * value since the last ResetState. EntityId ties the record to the entity it describes.
 */
namespace Dralelin.Core {
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public abstract partial class BasePrimaryPowerTrouble : global::Dralelin.Core.BaseEntity, IHWTroubleEntity, IEntityRelatedEntity {

        private System.Guid m_EntityId;

        [DataMember]
        public virtual System.Guid EntityId {
            get { return m_EntityId; }
            set {
                if (m_EntityId!= value) {
                    m_EntityId  = value;

                    this.EntityId_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool EntityId_IsDirty { get; private set; }

        private bool m_HasTrouble;

        [DataMember]
        public virtual bool HasTrouble {
            get { return m_HasTrouble; }
            set {
                if (m_HasTrouble!= value) {
                    m_HasTrouble  = value;

                    this.HasTrouble_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool HasTrouble_IsDirty { get; private set; }

        private System.DateTime m_UTCTimeStamp;

        [DataMember]
        public virtual System.DateTime UTCTimeStamp {
            get { return m_UTCTimeStamp; }
            set {
                // DateTime inequality compares ticks only and ignores Kind. Assigning the same
                // clock value with a different Kind therefore leaves the flag down and the stored
                // Kind unchanged.
                if (m_UTCTimeStamp!= value) {
                    m_UTCTimeStamp  = value;

                    this.UTCTimeStamp_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool UTCTimeStamp_IsDirty { get; private set; }

        private System.DateTime m_LocalTimeStamp;

        [DataMember]
        public virtual System.DateTime LocalTimeStamp {
            get { return m_LocalTimeStamp; }
            set {
                // The local and UTC stamps are independent fields; setting one does not update or
                // check the other.
                if (m_LocalTimeStamp!= value) {
                    m_LocalTimeStamp  = value;

                    this.LocalTimeStamp_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool LocalTimeStamp_IsDirty { get; private set; }

        public override bool HasChanges { get{ return 	this.EntityId_IsDirty 	 || 	this.HasTrouble_IsDirty 	 || 	this.UTCTimeStamp_IsDirty 	 || 	this.LocalTimeStamp_IsDirty ; } }

        /// <summary>
        /// With no defaults, both timestamps start at DateTime.MinValue and HasTrouble at false,
        /// with all four flags down.
        /// </summary>
        public  BasePrimaryPowerTrouble(): base() {
            this.ResetState();
        }

        public override void ResetState() {
            base.ResetState();
            this.EntityId_IsDirty = false;
            this.HasTrouble_IsDirty = false;
            this.UTCTimeStamp_IsDirty = false;
            this.LocalTimeStamp_IsDirty = false;
      }
    }
}
