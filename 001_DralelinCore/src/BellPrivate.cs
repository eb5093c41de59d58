/*
 * Extends the bell-private entity so it is never saved: its MustSave getter always returns false.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(BellPrivate))]
    public partial class BellPrivate : BaseBellPrivate, IEntityRelatedEntity
    {
        [DataMember]
        public override bool MustSave
        {
            get { return false; }
        }
    }
}
