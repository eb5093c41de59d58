/*
 * Door handle status with battery voltage split into a whole byte and a fractions byte, plus an
 * online flag. It is timestamped at construction and never saved.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public partial class SolriRexDoorHandleStatus : BaseStatusTimeStampEntity
    {
        [DataMember]
        public virtual byte BatteryVoltage { get; set; }
        [DataMember]
        public virtual byte BatteryVoltageFractions { get; set; }
        [DataMember]
        public virtual bool IsOnline { get; set; }
        
        [DataMember]
        public override bool MustSave
        {
            get { return false; }
        }
    }
}
