/*
 * Concrete trouble entity that adds a ModuleId and reports MustSave as false.
 */
namespace Dralelin.Core {
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    [KnownType(typeof(global::Dralelin.Core.PrimaryPowerTrouble))]
    public partial class PrimaryPowerTrouble : global::Dralelin.Core.BasePrimaryPowerTrouble, IHWTroubleEntity, IEntityRelatedEntity {

        /// <summary>
        /// Plain auto-property with no dirty flag, so setting it never affects HasChanges.
        /// </summary>
        [DataMember]
        public virtual System.Guid ModuleId { get; set; }

        [DataMember]
        public override bool MustSave { get { return false; } }

        public PrimaryPowerTrouble() {
        }
    }
}
