/*
 * Command concerning a DESFire application id, with a timeout, a serial number and a MAC address.
 * Deriving from BaseStatusEntity, it is never saved and always has changes, but it keeps the
 * default MustCache.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public partial class DESFireApplicationIDCommand : BaseStatusEntity, IEntityCommand
    {
        #region Class members
        [DataMember]
        public virtual Guid ModuleId { get; set; }
        [DataMember]
        public EntityTypeEnum EntityType{get{ return (EntityTypeEnum)this.DESFireApplicationID.GetHWEntityType();}}
        [DataMember]
        public virtual DESFireApplicationIDCommandEnum Command { get; set; }
        [DataMember]
        public virtual DESFireApplicationID DESFireApplicationID { get; set; }
        [DataMember]
        public virtual uint TimeOut { get; set; }
        [DataMember]
        public virtual uint SerialNumber { get; set; }
        [DataMember]
        public virtual byte[] MACAddress { get; set; }
        #endregion
    }
}
