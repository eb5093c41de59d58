/*
 * Command for a DESFire application-id reader. It carries the module, a timeout, a serial number,
 * a MAC address, a master application key, tag data, a delete flag and a file id, plus a
 * ReaderStatusSave object. As a BaseStatusEntity it is never saved and always has changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public partial class DESFireApplicationIDReaderCommand : BaseStatusEntity, IEntityCommand
    {
        #region Class members
        /// <summary>
        /// The constructor fills this field, so it is non-null unless a caller assigns null.
        /// </summary>
        private DESFireApplicationIDReaderStatusSave mReaderStatusSave;

        [DataMember]
        public virtual Guid ModuleId { get; set; }
        [DataMember]
        public EntityTypeEnum EntityType { get { return (EntityTypeEnum)this.DESFireApplicationIDReader.GetHWEntityType(); } }
        [DataMember]
        public virtual DESFireApplicationIDReaderCommandEnum Command { get; set; }
        [DataMember]
        public virtual DESFireApplicationIDReader DESFireApplicationIDReader { get; set; }
        [DataMember]
        public virtual uint TimeOut { get; set; }
        [DataMember]
        public virtual uint SerialNumber { get; set; }
        [DataMember]
        public virtual byte[] MACAddress { get; set; }
        /// <summary>
        /// The byte-array properties store whatever array is assigned, and callers share that
        /// array.
        /// </summary>
        [DataMember]
        public virtual byte[] MasterApplicationKey { get; set; }
        [DataMember]
        public virtual byte[] TagData { get; set; }
        [DataMember]
        public virtual bool Delete { get; set; }
        [DataMember]
        public virtual byte FileID { get; set; }
        [DataMember]
        public virtual DESFireApplicationIDReaderStatusSave ReaderStatusSave 
        {
            get {
                return mReaderStatusSave;} 
            set { mReaderStatusSave = value; }
        }
        #endregion

        /// <summary>
        /// Creates ReaderStatusSave up front, so its members can be set without a null check.
        /// </summary>
        public DESFireApplicationIDReaderCommand()
        {
            this.mReaderStatusSave = new DESFireApplicationIDReaderStatusSave();
        }
    }
}
