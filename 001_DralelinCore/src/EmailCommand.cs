/*
 * Carries one command for an Email entity and derives its module id and entity type from it.
 * MustCache and MustSave are constant false, and HasChanges is constant true.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class EmailCommand : BaseEntity, IEntityCommand
    {
        /// <summary>
        /// Both properties read through Email, so Email must be set before either is used;
        /// otherwise a NullReferenceException is thrown. EntityType casts GetHWEntityType's result
        /// to EntityTypeEnum.
        /// </summary>
        public Guid ModuleId => Email.ModuleId;
        public EntityTypeEnum EntityType => (EntityTypeEnum)Email.GetHWEntityType();

        [DataMember]
        public virtual Email Email { get; set; }
        [DataMember]
        public virtual EmailCommandEnum Command { get; set; }

        [DataMember]
        public override bool MustCache
        {
            get
            {
                return (false);
            }
        }

        [DataMember]
        public override bool MustSave
        {
            get
            {
                return (false);
            }
        }

        public override bool HasChanges
        {
            get
            {
                return (true);
            }
        }

        public EmailCommand() : base()
        {
            // no op, default ctor used for deserialization
        }
    }
}
