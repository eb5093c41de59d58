using System;
using System.Runtime.Serialization;


namespace Dralelin.Core
{
    [DataContract]
    public partial class CardCommand : BaseEntity
    {
        #region Class properties
        /// <summary>
        /// Unlike the other commands, this one does not implement IEntityCommand and has no
        /// ModuleId.
        /// </summary>
        [DataMember]
        public virtual Partition Partition { get; set; }
        [DataMember]
        public virtual Card Card { get; set; }
        [DataMember]
        public virtual CardCommandEnum Command { get; set; }
        [DataMember]
        public virtual UInt32 CounterValue { get; set; }
        /// <summary>
        /// Null means no expiration date is sent.
        /// </summary>
        [DataMember]
        public DateTime? ExpirationDate { get; set; }
        #endregion


        #region Save and publish properties

        /// <summary>
        /// This command must not be cached
        /// </summary>
        [DataMember]
        public override bool MustCache
        {
            get { return false; }
        }

        /// <summary>
        /// This command must not be saved
        /// </summary>
        [DataMember]
        public override bool MustSave
        {
            get { return false; }
        }

        /// <summary>
        /// This command always has changes
        /// </summary>
        public override bool HasChanges
        {
            get { return true; }
        }
        #endregion

    }
}
