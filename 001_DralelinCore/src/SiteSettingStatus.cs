/*
 * Status of site settings for one module and hardware id, carrying an array of user code size
 * counters and a UTC time stamp; MustSave is false.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class SiteSettingStatus : BaseStatusEntity
    {
        [System.Runtime.Serialization.DataMember]
        public virtual System.Guid ModuleId { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual int HWId { get; set; }
        /// <summary>
        /// The constructor does not create this array, so it is null until assigned and must be
        /// checked before indexing.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.UInt32[] UserCodeSizeCounter { get; set; }
        [System.Runtime.Serialization.DataMember]
        public System.DateTime UTCTimeStamp { get; set; }

        [System.Runtime.Serialization.DataMember]
        public override bool MustSave
        {
            get
            {
                return false;
            }
        }

        public SiteSettingStatus()
        {
            // Takes the current UTC time.
            this.UTCTimeStamp = System.DateTime.UtcNow;
        }
    }
}
