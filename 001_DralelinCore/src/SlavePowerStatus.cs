/*
 * Status entity holding a slave power supply's voltage as an integer.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class SlavePowerStatus : BaseStatusEntity
    {
        [System.Runtime.Serialization.DataMember]
        public virtual int Voltage { get; set; }
    }
}
