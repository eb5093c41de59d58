/*
 * Timestamped bell status with current and voltage. It is never saved and always reports changes.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public partial class BellStatus : BaseStatusTimeStampEntity
    {
        #region Class properties
        [DataMember]
        public virtual int Current { get; set; }
        [DataMember]
        public virtual int Voltage { get; set; }
        #endregion
    }
}
