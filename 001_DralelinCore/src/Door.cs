using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// A door bound to hardware on a module. Its data comes from BaseDoor.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Dralelin.Core.Door))]
    public class Door : BaseDoor, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
        public Door() : base()
        {
            // no op, default ctor used for deserialization
        }
    }
}
