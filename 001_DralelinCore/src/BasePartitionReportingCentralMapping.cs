/*
 * Holds one partition-to-reporting-central mapping row as a serializable entity with per-property
 * change tracking. Each setter writes its backing field and raises that property's dirty flag only
 * when the new value differs from the stored one. HasChanges reports whether any of the six flags
 * is up. The constructor applies the SequenceType default before calling ResetState, so a freshly
 * built object starts with every flag down. ResetState is the only way the flags go down again;
 * assigning an old value back by hand leaves the flag raised.
 */
namespace Dralelin.Core {
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public abstract partial class BasePartitionReportingCentralMapping : global::Dralelin.Core.BaseEntity {

        /// <summary>
        /// Static and shared by every instance. With no initializer it is 0 until something assigns
        /// it, and the constructor copies whatever it holds at construction time.
        /// </summary>
        [DataMember]
        public static byte SequenceTypeDefaultValue;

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

        private byte m_SequenceNumber;

        [DataMember]
        public virtual byte SequenceNumber {
            get { return m_SequenceNumber; }
            set {
                if (m_SequenceNumber!= value) {
                    m_SequenceNumber  = value;

                    this.SequenceNumber_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool SequenceNumber_IsDirty { get; private set; }

        private byte m_SequenceType;

        [DataMember]
        public virtual byte SequenceType {
            get { return m_SequenceType; }
            set {
                if (m_SequenceType!= value) {
                    m_SequenceType  = value;

                    this.SequenceType_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool SequenceType_IsDirty { get; private set; }

        private System.Nullable<System.Guid> m_ReportingCentralId;

        [DataMember]
        public virtual System.Nullable<System.Guid> ReportingCentralId {
            get { return m_ReportingCentralId; }
            set {
                // Lifted comparison on the nullable: null to null is no change, while null to any
                // GUID, or any GUID back to null, counts as a change.
                if (m_ReportingCentralId!= value) {
                    m_ReportingCentralId  = value;

                    this.ReportingCentralId_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool ReportingCentralId_IsDirty { get; private set; }

        private string m_AccountNumber;

        [DataMember]
        public virtual string AccountNumber {
            get { return m_AccountNumber; }
            set {
                // String inequality compares contents, so assigning an equal string held in a
                // different instance does not mark the property dirty.
                if (m_AccountNumber!= value) {
                    m_AccountNumber  = value;

                    this.AccountNumber_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool AccountNumber_IsDirty { get; private set; }

        private System.Nullable<byte> m_NumberOfTries;

        [DataMember]
        public virtual System.Nullable<byte> NumberOfTries {
            get { return m_NumberOfTries; }
            set {
                // Both sides are widened to int? before comparing, which gives the same outcome as
                // a direct byte? comparison; null versus 0 still counts as a change.
                if ((int?)m_NumberOfTries!= (int?)value) {
                    m_NumberOfTries  = value;

                    this.NumberOfTries_IsDirty = true;
                }
            }

        }

        [DataMember]
        public virtual bool NumberOfTries_IsDirty { get; private set; }

        public override bool HasChanges { get{ return 	this.PartitionId_IsDirty 	 || 	this.SequenceNumber_IsDirty 	 || 	this.SequenceType_IsDirty 	 || 	this.ReportingCentralId_IsDirty 	 || 	this.AccountNumber_IsDirty 	 || 	this.NumberOfTries_IsDirty ; } }

        public  BasePartitionReportingCentralMapping(): base() {
            SequenceType = SequenceTypeDefaultValue;
            this.ResetState();
        }

        public override void ResetState() {
            base.ResetState();
            this.PartitionId_IsDirty = false;
            this.SequenceNumber_IsDirty = false;
            this.SequenceType_IsDirty = false;
            this.ReportingCentralId_IsDirty = false;
            this.AccountNumber_IsDirty = false;
            this.NumberOfTries_IsDirty = false;
      }
    }
}
