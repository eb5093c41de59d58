/*
 * Concrete partition entity over BasePartition; it adds no members and registers itself as a known
 * type for data contract serialization.
 */
namespace Dralelin.Core {
    using System.Runtime.Serialization;

    [DataContract]
    [KnownType(typeof(global::Dralelin.Core.Partition))]
    public partial class Partition : global::Dralelin.Core.BasePartition, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity {
        public Partition() {
        }
    }
}
