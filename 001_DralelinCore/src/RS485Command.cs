/*
 * Pairs an RS485 entity with a command. It is never cached or saved, and it always reports
 * changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class RS485Command : BaseEntity, IEntityCommand
    {
        /// <summary>
        /// Module id and entity type both come from RS485, which must be non-null before either is
        /// read; the type is a cast of its hardware entity type.
        /// </summary>
        public Guid ModuleId { get { return RS485.ModuleId; } }
        public EntityTypeEnum EntityType { get { return (EntityTypeEnum)RS485.GetHWEntityType(); } }

        [DataMember]
        public virtual RS485 RS485 { get; set; }

        [DataMember]
        public virtual RS485CommandEnum Command { get; set; }

        #region IEntityCommand members
        [DataMember]
        public override bool MustCache { get { return false; } }

        [DataMember]
        public override bool MustSave { get { return false; } }
        public override bool HasChanges { get { return true; } }
        #endregion
    }
}
