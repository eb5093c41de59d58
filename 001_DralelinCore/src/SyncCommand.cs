/*
 * Command of a SyncCommandEnum kind for one Sync entity, which supplies both the module id and the
 * entity type, so Sync must be set before either is read. MustCache and MustSave are false and
 * HasChanges is true.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class SyncCommand : BaseEntity, IEntityCommand
    {
        public System.Guid ModuleId
        {
            get
            {
                return this.Sync.ModuleId;
            }
        }

        public EntityTypeEnum EntityType 
        { 
            get 
            { 
                // Casts the Sync's hardware entity type to EntityTypeEnum without checking that it
                // is a defined member.
                return (EntityTypeEnum)this.Sync.GetHWEntityType();
            } 
        }

        [System.Runtime.Serialization.DataMember]
        public virtual Sync Sync { get; set; }

        [System.Runtime.Serialization.DataMember]
        public virtual SyncCommandEnum Command { get; set; }

        #region BaseEntity overrides
        [System.Runtime.Serialization.DataMember]
        public override bool MustCache {
            get 
            {
                return false; 
            }
        }
        [System.Runtime.Serialization.DataMember]
        public override bool MustSave {
            get 
            {
                return false; 
            }
        }
        public override bool HasChanges {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
