/*
 * Concrete form of BasePrimaryPowerPrivate whose MustSave override always returns false,
 * regardless of HasChanges.
 */
namespace Dralelin.Core {
    using System.Runtime.Serialization;

    [DataContract]
    [KnownType(typeof(global::Dralelin.Core.PrimaryPowerPrivate))]
    public partial class PrimaryPowerPrivate : global::Dralelin.Core.BasePrimaryPowerPrivate, IEntityRelatedEntity {

        [DataMember]
        public override bool MustSave { get { return false; } }

        public PrimaryPowerPrivate() {
        }
    }
}
