/*
 * Concrete, serializable form of BasePartitionReportingCentralMapping that adds nothing beyond
 * registering itself as a data contract known type.
 */
namespace Dralelin.Core {
    using System.Runtime.Serialization;

    [DataContract]
    [KnownType(typeof(global::Dralelin.Core.PartitionReportingCentralMapping))]
    public partial class PartitionReportingCentralMapping : global::Dralelin.Core.BasePartitionReportingCentralMapping {
        public PartitionReportingCentralMapping() {
        }
    }
}
