/*
 * Status entity with a smart supply output's current and voltage, both stored as integers with no
 * stated unit.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class SmartSupplyOutputStatus : BaseStatusEntity
    {
        [System.Runtime.Serialization.DataMember]
        public virtual int Current { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual int Voltage { get; set; }
    }
}
