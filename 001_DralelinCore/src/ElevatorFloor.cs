/*
 * Concrete, serializable elevator floor; all its data, defaults and change tracking come from
 * BaseElevatorFloor.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract(Name = "ElevatorFloor")]
    [KnownType(typeof(ElevatorFloor))]
    public class ElevatorFloor : BaseElevatorFloor, IHWUniversalEntity, IStandardEntity, ILabeledEntity
    {
        public ElevatorFloor()
        {
		}
	}
}
