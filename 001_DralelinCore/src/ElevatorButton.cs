/*
 * Concrete elevator button that adds nothing to BaseElevatorButton's tracked properties and
 * defaults.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
  [DataContract()]
  [KnownType(typeof(ElevatorButton))]
  public class ElevatorButton : BaseElevatorButton, IHWBoundEntity, IModuleId, ILabeledEntity
  {
    public ElevatorButton()
    {
    }
  }
}
