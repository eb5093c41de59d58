/*
 * Status entity that adds a single integer voltage to its base status.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class PrimaryPowerStatus : BaseStatusEntity
    {
        [DataMember]
        public virtual int Voltage { get; set; }
    }
}
