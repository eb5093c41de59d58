/*
 * Timestamped status snapshot holding a door lock's current and voltage readings as plain
 * integers, both 0 until set.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class DoorLockStatus : BaseStatusTimeStampEntity
    {
        public DoorLockStatus()
        {
            // no op, default ctor used for deserialization
        }

        [DataMember]
        public virtual int Current { get; set; }
        [DataMember]
        public virtual int Voltage { get; set; }
    }
}
