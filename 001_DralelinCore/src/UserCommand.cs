/*
 * Command of a UserCommandEnum kind for one user within a partition, carrying a counter value, a
 * counter command and an optional expiry date. It does not implement IEntityCommand; MustCache and
 * MustSave are false and HasChanges is true.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class UserCommand : BaseEntity
    {
        [System.Runtime.Serialization.DataMember]
        public virtual Partition Partition { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual User User { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual UserCommandEnum Command { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual System.UInt32 CounterValue { get; set; }
        /// <summary>
        /// Nullable, so null means no expiry date is given.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> ExpirationDate { get; set; }
        /// <summary>
        /// A separate field from Command; the two enums are set independently.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public virtual UserCounterCommandEnum CounterCommand { get; set; }

        #region BaseEntity overrides

        [System.Runtime.Serialization.DataMember]
        public override bool MustCache
        {
            get
            {
                return false;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public override bool MustSave
        {
            get
            {
                return false;
            }
        }

        public override bool HasChanges
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
