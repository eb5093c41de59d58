/*
 * Timestamped door status made of four byte codes, with fixed non-zero starting values for two of
 * them.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class DoorStatus : BaseStatusTimeStampEntity
    {
        [DataMember]
        public byte LockStatus { get; set; }

        [DataMember]
        public byte AccessLockStatus { get; set; }

        [DataMember]
        public byte AccessStatus { get; set; }

        [DataMember]
        public byte LockdownStatus { get; set; }

        /// <summary>
        /// Sets LockStatus to 0, AccessStatus to 2 and LockdownStatus to 3. AccessLockStatus is not
        /// set here and stays 0.
        /// </summary>
        public DoorStatus() : base()
        {
            LockStatus = 0;
            AccessStatus = 2;
            LockdownStatus = 3;
        }
    }
}
