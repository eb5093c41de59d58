/*
 * Concrete, serializable floor-group-to-floor link whose two Guids and change flags all come from
 * BaseElevatorFloorGroupFloorMapping.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract(Name = "ElevatorFloorGroupFloorMapping")]
    [KnownType(typeof(ElevatorFloorGroupFloorMapping))]
    public class ElevatorFloorGroupFloorMapping : BaseElevatorFloorGroupFloorMapping
    {
        public ElevatorFloorGroupFloorMapping()
        {
		}
	}
}
