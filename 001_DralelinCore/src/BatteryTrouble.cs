/*
 * Battery trouble record carrying a ModuleId. It is never saved.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(BatteryTrouble))]
    public partial class BatteryTrouble : BaseBatteryTrouble, IHWTroubleEntity, IEntityRelatedEntity
    {
        [DataMember]
        public virtual Guid ModuleId { get; set; }

        [DataMember]
        public override bool MustSave
        {
            // Returns false whatever the base constructor assigned through the inherited setter.
            get { return false; }
        }
    }
}
