/*
 * Concrete, serializable form of BasePartitionZoneMapping with no members of its own.
 */
namespace Dralelin.Core {
    using System.Runtime.Serialization;

    [DataContract]
    [KnownType(typeof(global::Dralelin.Core.PartitionZoneMapping))]
    public partial class PartitionZoneMapping : global::Dralelin.Core.BasePartitionZoneMapping {
        public PartitionZoneMapping() {
        }
    }
}
