/*
 * Holds the live reading from a DESFire application-ID reader module as a timestamped status
 * record: the command and error bytes, transaction id, the application id and key-set indexes, tag
 * data, card UID, configuration status and three reader-mode switches. All members are plain
 * data-contract properties with no logic of their own.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class DESFireApplicationIDReaderStatusLive : BaseStatusTimeStampEntity
    {
        [DataMember]
        public virtual Guid ModuleId { get; set; }
        [DataMember]
        public virtual int HWId { get; set; }
        [DataMember]
        public uint ProgramTimeout { get; set; }
        [DataMember]
        public byte Command { get; set; }
        [DataMember]
        public byte PnError { get; set; }
        [DataMember]
        public UInt16 TransactionId { get; set; }
        /// <summary>
        /// Byte arrays stay null until assigned; neither constructor allocates them.
        /// </summary>
        [DataMember]
        public byte[] AID { get; set; }
        [DataMember]
        public byte AIdIdx { get; set; }
        [DataMember]
        public byte KeySetVersion { get; set; }
        [DataMember]
        public byte KeySetIdx { get; set; }
        [DataMember]
        public byte KeyIdx { get; set; }
        [DataMember]
        public byte SizeOfTagData { get; set; }
        [DataMember]
        public byte TagType { get; set; }
        [DataMember]
        public byte FileID { get; set; }
        [DataMember]
        public byte[] UID { get; set; }
        [DataMember]
        public DESFireConfigurationStatusEnum CfgStatus { get; set; }
        [DataMember]
        public bool ReaderModeEventOnNoAID { get; set; }
        [DataMember]
        public bool ReaderModeAutoProgram { get; set; }
        [DataMember]
        public bool ReaderModeAKSUpdater { get; set; }


        /// <summary>
        /// Assigns the given Guid to Id first and then calls the base ResetState.
        /// </summary>
        public DESFireApplicationIDReaderStatusLive(Guid aId)
        {
            Id = aId;
            ResetState();
        }

        /// <summary>
        /// Leaves every property at its type default: 0, false, null or Guid.Empty.
        /// </summary>
        public DESFireApplicationIDReaderStatusLive()
        {
            // no op, default ctor used for deserialization
        }
    }
}
