/*
 * Pairs a reader with a command. It is never cached or saved, and it always reports changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class ReaderCommand : BaseEntity, IEntityCommand
    {
        /// <summary>
        /// Module id and entity type both come from Reader, which must be non-null before either is
        /// read; the type is a cast of its hardware entity type.
        /// </summary>
        public Guid ModuleId { get { return Reader.ModuleId; } }
        public EntityTypeEnum EntityType { get { return (EntityTypeEnum)Reader.GetHWEntityType(); } }

        [DataMember]
        public virtual Reader Reader { get; set; }

        [DataMember]
        public virtual ReaderCommandEnum Command { get; set; }

        #region IEntityCommand members
        [DataMember]
        public override bool MustCache { get { return false; } }

        [DataMember]
        public override bool MustSave { get { return false; } }
        public override bool HasChanges { get { return true; } }
        #endregion
    }
}
