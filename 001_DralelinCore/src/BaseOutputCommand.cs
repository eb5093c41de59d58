/*
 * Carries a timed output command for a module: a start value, two times, inner repetitions, a
 * pause and a total repetition count, all as 16-bit values. Like the other command entities, it is
 * never cached or saved and always reports changes, so UpdateState marks any non-new instance
 * IsDirty.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{	
	[DataContract]
	public partial class BaseOutputCommand : BaseEntity, IEntityCommand
	{
        #region Class properties
        [DataMember]
        public virtual Guid ModuleId { get; set; }
        [DataMember]
        public EntityTypeEnum EntityType { get; set; }
        [DataMember]
        public UInt16 StartValue { get; set; }
        [DataMember]
        public UInt16 Time1 { get; set; }
        [DataMember]
        public UInt16 Time2 { get; set; }
        [DataMember]
        public UInt16 NbInnerRepetitions { get; set; }
        [DataMember]
        public UInt16 PauseTime { get; set; }
        [DataMember]
        public UInt16 NbTotalRepetitions { get; set; }
        #endregion

        #region Save and publish properties

        /// <summary>
        /// This command must not be cached
        /// </summary>
        [DataMember]
        public override bool MustCache
        {
            // This override has only a getter, so the base constructor's assignment of true still
            // goes to the inherited setter. This getter ignores the stored value.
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
            // Always true, so UpdateState sets IsDirty unless State is IsNew.
            get { return true; }
        }
        #endregion
    }
}
