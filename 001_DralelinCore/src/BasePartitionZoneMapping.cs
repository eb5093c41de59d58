/*
 * Holds one partition-to-zone pairing as a serializable entity. Each of its two GUID properties
 * raises its own dirty flag only when assigned a different value. HasChanges is true while either
 * flag is up, and the constructor ends with ResetState so a new instance reports no changes until
 * a property is set.
 */
namespace Dralelin.Core {
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public abstract partial class BasePartitionZoneMapping : global::Dralelin.Core.BaseEntity {

        private System.Guid m_PartitionId;

        [DataMember]
        public virtual System.Guid PartitionId {
            get { return m_PartitionId; }
            set {
                if (m_PartitionId!= value) {
                    m_PartitionId  = value;

                    this.PartitionId_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool PartitionId_IsDirty { get; private set; }

        private System.Guid m_ZoneId;

        [DataMember]
        public virtual System.Guid ZoneId {
            get { return m_ZoneId; }
            set {
                if (m_ZoneId!= value) {
                    m_ZoneId  = value;

                    this.ZoneId_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool ZoneId_IsDirty { get; private set; }

        public override bool HasChanges { get{ return 	this.PartitionId_IsDirty 	 || 	this.ZoneId_IsDirty ; } }

        public  BasePartitionZoneMapping(): base() {
            // Nothing is assigned before this call, so it only guarantees that both flags start
            // false along with whatever the base class resets.
            this.ResetState();
        }

        public override void ResetState() {
            base.ResetState();
            this.PartitionId_IsDirty = false;
            this.ZoneId_IsDirty = false;
      }
    }
}
