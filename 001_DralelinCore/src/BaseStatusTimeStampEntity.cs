using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public abstract partial class BaseStatusTimeStampEntity : BaseStatusEntity
    {
        public BaseStatusTimeStampEntity()
        {
            // Status starts at 255 (byte.MaxValue) even though the field is 16-bit.
            this.Status = byte.MaxValue;
            // Takes local time despite the UTC name.
            this.UTCTimeStamp = DateTime.Now;
        }

        [DataMember]
        public UInt16 Status { get; set; }

        [DataMember]
        public DateTime UTCTimeStamp { get; set; }
    }
}
