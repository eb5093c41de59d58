using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public partial class DralelinFinderCommand : BaseEntity, IEntityCommand
    {
        #region Properties

        /// <summary>
        /// Both values come from the linked finder. They throw if DralelinFinder is null, so set it
        /// before the command is dispatched.
        /// </summary>
        public Guid ModuleId { get { return this.DralelinFinder.ModuleId; } }
        public EntityTypeEnum EntityType { get { return (EntityTypeEnum)this.DralelinFinder.GetHWEntityType(); } }

        [DataMember]
        public virtual DralelinFinder DralelinFinder { get; set; }

        [DataMember]
        public virtual DralelinFinderCommandEnum Command { get; set; }

        /// <summary>
        /// Byte range, 0 to 255; the unit is whatever the hardware expects.
        /// </summary>
        [DataMember]
        public virtual byte QueryTimeout { get; set; }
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
            // Always true, so UpdateState always marks the command dirty unless it is new, and it
            // is never skipped as unchanged.
            get { return true; }
        }
        #endregion
    }
}
