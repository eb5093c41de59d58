namespace Dralelin.Core
{
    /// <summary>
    /// Status of a user with a usage count, the last value set and an expiry. It is not saved.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class UserStatus : BaseStatusEntity
    {
        [System.Runtime.Serialization.DataMember]
        public System.UInt32 Count { get; set; }

        [System.Runtime.Serialization.DataMember]
        public System.DateTime UTCTimeStamp { get; set; }

        [System.Runtime.Serialization.DataMember]
        public System.UInt32 LastSetValue { get; set; }

        /// <summary>
        /// A null value means no expiry.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> ExpirationDate { get; set; }

        /// <summary>
        /// There is no need in persisting these objects themselves as they are created during the synchronization process.
        /// This property overrides the value in the base class. 
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public override bool MustSave
        {
            // This always returns false, so user status objects are never persisted.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// This property is set by the caller and defaults to Guid.Empty.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.Guid ModuleId { get; set; }

        /// <summary>
        /// NHibernate required default constructor that sets default values for the properties.
        /// Does not need to be used explicitly.
        /// </summary>
        public UserStatus()
        {
            // The counters are explicitly reset to zero and the expiry is cleared.
            this.Count = 0;
            this.LastSetValue = 0;
            // Takes the current UTC time.
            this.UTCTimeStamp = System.DateTime.UtcNow;
            this.ExpirationDate = null;
        }
    }
}
