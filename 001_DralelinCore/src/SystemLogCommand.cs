/*
 * Command of a SystemLogCommandEnum kind for a module's system log; the module id is a settable
 * data member and the entity type is fixed to SystemLog. MustCache and MustSave are false and
 * HasChanges is true.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class SystemLogCommand : BaseEntity, IEntityCommand
    {
        [System.Runtime.Serialization.DataMember]
        public virtual System.Guid ModuleId { get; set; }

        /// <summary>
        /// Has no DataMember attribute, so it is not part of the serialized contract.
        /// </summary>
        public EntityTypeEnum EntityType
        {
            get
            {
                return EntityTypeEnum.SystemLog;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public virtual SystemLogCommandEnum Command { get; set; }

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
