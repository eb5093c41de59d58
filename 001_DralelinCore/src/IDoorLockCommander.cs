using System.ServiceModel;
namespace Dralelin.Core
{
   /// <summary>
   /// Autogen DoorLockCommander backend
   /// </summary>
   [ServiceContract]
   public interface IDoorLockCommander : IServiceInterface
   {
      /// <summary>
      /// Activate the mechatronics and overrides the autolock behavior of door until the lock is reset or reboot on the head
      /// </summary>
      [OperationContract]
      void Activate(DoorLock aDoorLock);

      /// <summary>
      /// Restores autolock behavior of door and which automatically locks and supervises the door
      /// </summary>
      [OperationContract]
      void Reset(DoorLock aDoorLock);

      /// <summary>
      /// Works per module rather than per lock; aModuleId selects the module.
      /// </summary>
      [OperationContract]
      void GlobalizeEvents(System.Guid aModuleId);

      /// <summary>
      /// Reverses GlobalizeEvents for the same module.
      /// </summary>
      [OperationContract]
      void UnglobalizeEvents(System.Guid aModuleId);
   }
}
