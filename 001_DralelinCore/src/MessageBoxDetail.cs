/*
 * Holds an entity type, a module version and a last sync version as text. The second constructor
 * sets all three, and the parameterless one leaves them null.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class MessageBoxDetail : BaseEntity
    {
        #region properties
        [DataMember]
        public virtual string EntityTypeText { get; set; }
        [DataMember]
        public virtual string ModuleVersionText { get; set; }
        [DataMember]
        public virtual string LastSyncVersionText { get; set; }
        #endregion properties

        #region constructors

        public MessageBoxDetail() { }
        public MessageBoxDetail(string aEntityType, string aModuleVersion, string aLastSyncVersion)
        {
            EntityTypeText = aEntityType;
            ModuleVersionText = aModuleVersion;
            LastSyncVersionText = aLastSyncVersion;
        }
        #endregion constructors

        #region IRootEntity Members

        /// <summary>
        /// Always false, so this object never reports changes, whatever its text values hold.
        /// </summary>
        public override bool HasChanges
        {
            get { return false; }
        }
        #endregion
    }
}
