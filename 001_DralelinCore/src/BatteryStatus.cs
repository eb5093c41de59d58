/*
 * Battery status snapshot with current, voltage and a charging flag. As a status entity it is
 * never saved and always has changes.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public partial class BatteryStatus : BaseStatusEntity
    {
        #region Class properties
        [DataMember]
        public int Current { get; set; }
        [DataMember]
        public int Voltage { get; set; }
        [DataMember]
        public bool IsCharging { get; set; }
        #endregion
    }
}
