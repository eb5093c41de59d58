/*
 * Pairs a partition with a command, an optional arm mode and a zone list. It is never cached or
 * saved, and it always reports changes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class PartitionCommand : BaseEntity, IEntityCommand
    {
        /// <summary>
        /// Both ModuleId and EntityType are read from Partition, which must be set first;
        /// EntityType casts the partition's hardware entity type.
        /// </summary>
        public Guid ModuleId { get { return Partition.ModuleId; } }
        public EntityTypeEnum EntityType { get { return (EntityTypeEnum)Partition.GetHWEntityType(); } }

        [DataMember]
        public virtual Partition Partition { get; set; }

        [DataMember]
        public virtual PartitionCommandEnum Command { get; set; }

        [DataMember]
        public virtual ArmModeEnum? ArmMode { get; set; }

        [DataMember]
        public virtual List<Zone> ZoneList { get; set; }

        #region IEntityCommand members
        [DataMember]
        public override bool MustCache { get { return false; } }

        [DataMember]
        public override bool MustSave { get { return false; } }
        public override bool HasChanges { get { return true; } }
        #endregion

    }
}
