/*
 * WCF contract for elevator lockdown commands: unlock, override and double-swipe request, each
 * aimed at one elevator.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
   [ServiceContract]
   public interface IElevatorCommander : IServiceInterface
   {
      [OperationContract]
      void LockdownUnlock(Elevator aElevator);

      [OperationContract]
      void LockdownOverride(Elevator aElevator);

      [OperationContract]
      void LockdownDoubleSwipeRequest(Elevator aElevator);
   }
}
