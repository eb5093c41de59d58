/*
 * Bell trouble record whose MustSave getter always returns false, so it is never saved.
 */
using System.Runtime.Serialization;
using System.ServiceModel;


namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(BellTrouble))]
    public partial class BellTrouble : BaseBellTrouble, IHWTroubleEntity, IEntityRelatedEntity
    {
        [DataMember]
        public override bool MustSave
        {
            get { return false; }
        }
    }
}
