using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// Battery and configuration status reported by the lock.
    /// </summary>
    [DataContract]
    public class SchlageAPMStatus : BaseStatusTimeStampEntity
    {
        #region Properties
        /// <summary>
        /// Charged battery threshold at 3V
        /// </summary>
        [DataMember]
        public virtual Byte BatteryVoltage { get; set; }

        /// <summary>
        /// Voltage in fractions (3.6V/256) - Not used
        /// </summary>
        [DataMember]
        public virtual Byte BatteryVoltageFractions { get; set; }

        /// <summary>
        /// Lithium battery threshold at 2,5V 
        /// </summary>
        [DataMember]
        public virtual Byte LithiumBatteryVoltage { get; set; }

        /// <summary>
        /// Voltage in fractions (2.555V/256) - Not used
        /// </summary>
        [DataMember]
        public virtual Byte LithiumBatteryVoltageFractions { get; set; }

        /// <summary>
        /// A raw mode byte, kept exactly as reported.
        /// </summary>
        [DataMember]
        public virtual Byte ConfigurationMode { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// This status is never saved; the other flags come from the base class.
        /// </summary>
        [DataMember]
        public override Boolean MustSave { get { return false; } }
        #endregion
    }
}
