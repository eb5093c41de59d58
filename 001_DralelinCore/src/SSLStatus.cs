/*
 * Status snapshot for SSL handling: state, upload progress, error code, a status id and length,
 * and two byte flags, all serialized as data members. The Guid constructor gives a defined
 * starting state, while the parameterless one leaves every member at its type default.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class SSLStatus : BaseStatusTimeStampEntity
    {
        #region

        [System.Runtime.Serialization.DataMember]
        public bool IsNew { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool QueryStatusDone { get; set; }
        [System.Runtime.Serialization.DataMember]
        public byte ErrorCode { get; set; }
        [System.Runtime.Serialization.DataMember]
        public double UploadProgress { get; set; }
        [System.Runtime.Serialization.DataMember]
        public SSLStateEnum SSLState { get; set; }
        [System.Runtime.Serialization.DataMember]
        public uint SSLStatusId { get; set; }
        [System.Runtime.Serialization.DataMember]
        public uint SSLStatusLength { get; set; }
        [System.Runtime.Serialization.DataMember]
        public byte CopyRAM { get; set; }
        [System.Runtime.Serialization.DataMember]
        public byte FileOutOfRange { get; set; }
        #endregion

        public SSLStatus(System.Guid aId)
        {
            this.Id = aId;
            this.SSLState = SSLStateEnum.Default;
            this.QueryStatusDone = false;
            // Runs the inherited ResetState after Id, state and the query flag have been set.
            this.ResetState();
        }

        public SSLStatus()
        {
        }
    }
}
