/*
 * Concrete data-contract type over BaseDoorLockTrouble that adds the trouble and related-entity
 * interfaces and a MustSave override returning false whatever the instance holds.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(Dralelin.Core.DoorLockTrouble))]
    public class DoorLockTrouble : BaseDoorLockTrouble, IHWTroubleEntity, IEntityRelatedEntity
    {
        [DataMember]
        public override bool MustSave
        {
            get
            {
                return (false);
            }
        }

        public DoorLockTrouble() : base()
        {
            // no op, default ctor used for deserialization
        }
    }
}
