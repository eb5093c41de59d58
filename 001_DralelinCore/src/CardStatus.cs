/*
 * Card status snapshot with a count, the last set value, an optional expiration date and a
 * ModuleId. It is stamped with UTC time at construction and never saved.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public partial class CardStatus : BaseStatusEntity
    {
        #region Class properties
        [DataMember]
        public UInt32 Count { get; set; }
        [DataMember]        
        public DateTime UTCTimeStamp { get; set; }
        [DataMember]
        public UInt32 LastSetValue { get; set; }
        /// <summary>
        /// Null when no expiration date has been given.
        /// </summary>
        [DataMember]
        public DateTime? ExpirationDate { get; set; }
        #endregion

        #region Save and publish properties

        /// <summary>
        /// This status must not be saved
        /// </summary>
        [DataMember]
        public override bool MustSave
        {
            get { return false; }
        }
        #endregion
        public CardStatus()
        {
            // Count starts at 0; ModuleId stays Guid.Empty until it is set.
            this.Count = 0;
            this.UTCTimeStamp = DateTime.UtcNow;
        }

        [DataMember]
        public Guid ModuleId { get; set; }
    }
}
