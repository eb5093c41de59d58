/*
 * Concrete, serializable PrimaryPower entity; all data, defaults and change tracking come from
 * BasePrimaryPower.
 */
namespace Dralelin.Core {
    using System.Runtime.Serialization;

    [DataContract]
    [KnownType(typeof(global::Dralelin.Core.PrimaryPower))]
    public partial class PrimaryPower : global::Dralelin.Core.BasePrimaryPower, IHWBoundEntity, IModuleId {
        public PrimaryPower() {
        }
    }
}
