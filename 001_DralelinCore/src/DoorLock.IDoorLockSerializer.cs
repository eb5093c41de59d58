using System;
using System.ServiceModel;
namespace Dralelin.Core
{
   /// <summary>
   /// Marked ServiceContract but declares no OperationContract, so none of its methods are exposed
   /// over WCF. They take IntPtr, which cannot be serialized anyway.
   /// </summary>
   [ServiceContract]
   public interface IDoorLockSerializer : IBaseEntitySerializer<DoorLock>
   {
      /// <summary>
      /// Configuration unserializer, read data from the HW and convert to the server representation.
      /// </summary>
      HWEntityStateEnum UnserializeConfig(IntPtr aPointer, uint aDataSize, DoorLock aEntity);

      /// <summary>
      /// Command serializer, formats a configuration to be uploaded to the HW.
      /// </summary>
      /// <returns>
      /// The config serialized into the byte arrays, ready to be sent to the HW as a stream starting at UpdateCommand.
      /// </returns>
      byte[] SerializeCommand(DoorLockCommand aCommand);

      /// <summary>
      /// Status unserializer, read data from the HW.
      /// </summary>
      void UnserializeStatus(IntPtr aPointer, uint aDataSize, DoorLockStatus aEntity);

      /// <summary>
      /// Trouble unserializer, read data from HW.
      /// </summary>
      void UnserializeTrouble(IntPtr aPointer, uint aDataSize, DoorLockTrouble aEntity);

      /// <summary>
      /// Reads the private data block into DoorLockPrivate. This is a separate buffer from config,
      /// status and trouble.
      /// </summary>
      void UnserializePrivate(IntPtr aPointer, uint aDataSize, DoorLockPrivate aEntity);
   }
}
