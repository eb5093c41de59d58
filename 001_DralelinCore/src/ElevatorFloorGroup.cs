/*
 * Concrete, serializable elevator floor group; its data, defaults and change tracking all come
 * from BaseElevatorFloorGroup.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract(Name = "ElevatorFloorGroup")]
    [KnownType(typeof(ElevatorFloorGroup))]
    public class ElevatorFloorGroup : BaseElevatorFloorGroup, IHWUniversalEntity, IStandardEntity, ILabeledEntity
    {
        public ElevatorFloorGroup()
        {
		}
	}
}
