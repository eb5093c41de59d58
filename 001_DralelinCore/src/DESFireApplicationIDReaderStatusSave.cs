/*
 * Holds the persisted state of a DESFire application-ID reader module: its module and hardware ids
 * plus five flags. It is built either from an id or empty.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class DESFireApplicationIDReaderStatusSave : BaseStatusTimeStampEntity
    {
        [DataMember]
        public virtual Guid ModuleId { get; set; }
        [DataMember]
        public virtual int HWId { get; set; }
        [DataMember]
        public virtual bool DESFireRead { get; set; }
        [DataMember]
        public virtual bool DralelinWasConnected { get; set; }
        [DataMember]
        public virtual bool EventOnNoAID { get; set; }
        [DataMember]
        public virtual bool AutoProgram { get; set; }
        [DataMember]
        public virtual bool AKSUpdater { get; set; }

        /// <summary>
        /// Assigns Id before calling the inherited ResetState, as the live status type does.
        /// </summary>
        public DESFireApplicationIDReaderStatusSave(Guid aId)
        {
            Id = aId;
            ResetState();
        }

        public DESFireApplicationIDReaderStatusSave()
        {
            // no op, default ctor used for deserialization
        }
    }
}
