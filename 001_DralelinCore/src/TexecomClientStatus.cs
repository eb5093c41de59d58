namespace Dralelin.Core
{
    /// <summary>
    /// Communication status of the Texecom client. It is not saved, and it starts as Unknown.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class TexecomClientStatus : BaseStatusEntity
    {
        [System.Runtime.Serialization.DataMember]
        public virtual TexecomClientComStatusEnum ComStatus { get; set; }

        [System.Runtime.Serialization.DataMember]
        public System.DateTime UTCTimeStamp { get; set; }

        /// <summary>
        /// There is no need in persisting these objects themselves as they are created during the synchronization process.
        /// This property overrides the value in the base class. 
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public override bool MustSave
        {
            // This always returns false, so Texecom client status objects are never persisted.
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
        public TexecomClientStatus()
        {
            // Unknown is the starting value until a real status arrives.
            this.ComStatus = TexecomClientComStatusEnum.Unknown;
            // Takes the current UTC time.
            this.UTCTimeStamp = System.DateTime.UtcNow;
        }
    }
}
