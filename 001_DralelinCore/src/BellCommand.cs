using System;
using System.Runtime.Serialization;


namespace Dralelin.Core
{
    [DataContract]
    public partial class BellCommand : BaseEntity, IEntityCommand
    {
        #region Class properties
        [DataMember]
        public virtual BellCommandEnum Command { get; set; }
        [DataMember]
        public virtual Bell Bell { get; set; }
        /// <summary>
        /// Both values read through Bell and throw if it is null.
        /// </summary>
        public Guid ModuleId
        {
            get { return Bell.ModuleId; }
        }
        public EntityTypeEnum EntityType
        {
            get { return (EntityTypeEnum)this.Bell.GetHWEntityType(); }
        }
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
