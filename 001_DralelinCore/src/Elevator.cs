using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// An elevator bound to hardware on a module. Its data comes from BaseElevator.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Dralelin.Core.Elevator))]
    public class Elevator : BaseElevator, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
        public Elevator() : base()
        {
            // no op, default ctor used for deserialization
        }
    }
}
