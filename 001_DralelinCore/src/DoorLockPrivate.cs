/*
 * Concrete data-contract type over BaseDoorLockPrivate. Its only addition is a MustSave override
 * that reports false regardless of what the instance holds.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(Dralelin.Core.DoorLockPrivate))]
    public class DoorLockPrivate : BaseDoorLockPrivate, IEntityRelatedEntity
    {
        [DataMember]
        public override bool MustSave
        {
            get
            {
                return (false);
            }
        }

        public DoorLockPrivate() : base()
        {
            // no op, default ctor used for deserialization
        }
    }
}
