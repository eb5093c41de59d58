/*
 * Concrete, serializable form of BaseElevatorElevatorButtonMapping that adds no members and whose
 * constructor does nothing.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract(Name = "ElevatorElevatorButtonMapping")]
    [KnownType(typeof(ElevatorElevatorButtonMapping))]
    public class ElevatorElevatorButtonMapping : BaseElevatorElevatorButtonMapping
    {
        public ElevatorElevatorButtonMapping()
        {

		}
	}
}
