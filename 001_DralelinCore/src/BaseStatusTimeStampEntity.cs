/*
 * Adds a 16-bit Status and a UTC timestamp to status entities; the constructor sets both.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public abstract partial class BaseStatusTimeStampEntity : BaseStatusEntity
    {
        public BaseStatusTimeStampEntity()
        {
            // Status starts at byte.MaxValue, which is 255, not UInt16.MaxValue.
            this.Status = byte.MaxValue;
            // Takes the current UTC time.
            this.UTCTimeStamp = DateTime.UtcNow;
        }

        [DataMember]
        public UInt16 Status { get; set; }

        [DataMember]
        public DateTime UTCTimeStamp { get; set; }
    }
}
