/*
 * Base class for status snapshots. They are never saved and always report changes, so UpdateState
 * marks any non-new status IsDirty.
 */
using System.Runtime.Serialization;


namespace Dralelin.Core
{
    [DataContract]
    public abstract partial class BaseStatusEntity : BaseEntity
    { 
        [DataMember]
        public override bool MustSave
        {
            get { return false; }
        }
        
        /// <summary>
        /// Adds nothing to the base reset of State to Default.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();
        }

        #region HasChanges
        public override bool HasChanges { get { return true; } }
        #endregion
    }
}
