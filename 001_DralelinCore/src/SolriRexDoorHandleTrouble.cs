/*
 * Door handle trouble record tied to a related entity; its MustSave getter always returns false,
 * so it is never saved.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(SolriRexDoorHandleTrouble))]
    public partial class SolriRexDoorHandleTrouble : BaseSolriRexDoorHandleTrouble, IHWTroubleEntity, IEntityRelatedEntity
    {
        [DataMember]
        public override bool MustSave
        {
            get { return false; }
        }
    }
}
