/*
 * Records whether a user is outside, optionally in which partition, with UTC and local time
 * stamps. MustSave is false and HasChanges is true; MustCache is not overridden, so the base class
 * decides it.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class UserLocation : BaseEntity
    {
        /// <summary>
        /// Nullable, so null means no partition is given.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.Guid> PartitionId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public System.Boolean IsOutside { get; set; }

        [System.Runtime.Serialization.DataMember]
        public System.DateTime UTCTimeStamp { get; set; }

        [System.Runtime.Serialization.DataMember]
        public System.DateTime LocalTimeStamp { get; set; }

        [System.Runtime.Serialization.DataMember]
        public override bool MustSave {
            get 
            {
                return false; 
            }
        }
        public override bool HasChanges {
            get
            {
                return true;
            }
        }
    }
}
