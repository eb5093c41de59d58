/*
 * Pairs a door-lock command value with the DoorLock it targets, on top of BaseOutputCommand; both
 * members start unset.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class DoorLockCommand : BaseOutputCommand
    {
        [DataMember]
        public virtual DoorLockCommandEnum Command { get; set; }
        [DataMember]
        public virtual DoorLock DoorLock { get; set; }

        public DoorLockCommand() : base()
        {
            // no op, default ctor used for deserialization
        }
    }
}
