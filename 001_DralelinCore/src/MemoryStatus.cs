/*
 * A concrete memory status that always reports changes and never asks to be saved: HasChanges is
 * fixed at true and MustSave at false, whatever the inherited dirty flags say.
 */
namespace Dralelin.Core
{
    using System.Runtime.Serialization;

    [DataContract]
    [KnownType(typeof(MemoryStatus))]
    public class MemoryStatus : BaseMemoryStatus,
        IHWBoundEntity,
        IModuleId,
        ILabeledEntity
    {
        [DataMember]
        public override bool MustSave
        {
            get { return false; }
        }

        #region methods

        override public void ResetState()
        {
            base.ResetState();
        }

        #endregion // methods

        public override bool HasChanges
        {
            get
            {
                return true;
            }
        }
    }

}
