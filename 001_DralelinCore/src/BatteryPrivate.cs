/*
 * Extends the battery-private entity so it is never saved: its MustSave getter always returns
 * false.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(BatteryPrivate))]
    public partial class BatteryPrivate : BaseBatteryPrivate, IEntityRelatedEntity
    {
        [DataMember]
        public override bool MustSave
        {
            get { return false; }
        }
    }
}
