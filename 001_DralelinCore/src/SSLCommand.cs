/*
 * Describes an SSL command aimed at one module: the command kind, a byte payload and a reload-all
 * flag, all serialized as data members. It reports MustCache and MustSave as false and HasChanges
 * as true, so it is sent on each time rather than stored.
 */
namespace Dralelin.Core
{
    #region SSLCommand

    [System.Runtime.Serialization.DataContract]
    public class SSLCommand : BaseEntity, IEntityCommand
    {
        /// <summary>
        /// Reads the Id of the assigned Module, so Module must be set before this is read, or a
        /// NullReferenceException is thrown.
        /// </summary>
        public System.Guid ModuleId
        {
            get
            {
                return this.Module.Id;
            }
        }

        public EntityTypeEnum EntityType { get { return EntityTypeEnum.SSL; } }

        [System.Runtime.Serialization.DataMember]
        public virtual Module Module { get; set; }

        [System.Runtime.Serialization.DataMember]
        public virtual System.Byte[] Data { get; set; }

        [System.Runtime.Serialization.DataMember]
        public virtual SSLCommandEnum Command { get; set; }

        [System.Runtime.Serialization.DataMember]
        public virtual System.Boolean ReloadAll { get; set; }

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
    }

    #endregion
}
