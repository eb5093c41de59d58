/*
 * Command of a UserCodeCommandEnum kind for one user code, with a counter value and an optional
 * expiry date. MustCache and MustSave are false and HasChanges is true. It does not implement
 * IEntityCommand, so it exposes no module id or entity type.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class UserCodeCommand : BaseEntity
    {
        [System.Runtime.Serialization.DataMember]
        public virtual UserCode UserCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        public virtual UserCodeCommandEnum Command { get; set; }

        [System.Runtime.Serialization.DataMember]
        public virtual System.UInt32 CounterValue { get; set; }

        /// <summary>
        /// Nullable, so null means no expiry date is given.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> ExpirationDate { get; set; }

        /// <summary>
        /// User codes belong to site settings and cache is not necessary
        /// </summary>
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
    }
}
