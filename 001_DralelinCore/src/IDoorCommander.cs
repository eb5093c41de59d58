/*
 * WCF contract for door commands: lock, unlock, timed unlock, reset, enable and disable.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
   [ServiceContract]
   public interface IDoorCommander : IServiceInterface
   {
      [OperationContract]
      void Lock(Door aDoor);

      [OperationContract]
      void Unlock(Door aDoor);

      [OperationContract]
      void UnlockWithTimeout(Door aDoor, uint aTime);

      [OperationContract]
      void Reset(Door aDoor);

      [OperationContract]
      void Enable(Door aDoor);

      [OperationContract]
      void Disable(Door aDoor);

      /// <summary>
      /// Without OperationContract, this and AcknowledgeCompromised are not part of the WCF service
      /// contract, so remote clients cannot call them.
      /// </summary>
      void ActivateLearnModeSetCard(Door aDoor, byte aDoorSide, System.Guid aUserId, byte aCardFamily);

      void AcknowledgeCompromised(Door aDoor);
   }
}
