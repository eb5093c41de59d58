/*
 * Status entity for a voltage lock: its status value and a flag marking whether the lock is
 * inverse.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class VoltageLockStatus : BaseStatusEntity
    {
        [System.Runtime.Serialization.DataMember]
        public virtual VoltageLockStatusEnum Status { get; set; }

        [System.Runtime.Serialization.DataMember]
        public virtual System.Boolean IsInverse { get; set; }
    }
}
