using System;

namespace Dralelin.Core
{
   /// <summary>
   /// Serializer for firmware dispatch commands and status.
   /// </summary>
   public interface IFirmwareDispatchSerializer : IBaseEntitySerializer<FirmwareDispatch>
   {
      /// <summary>
      /// Command serializer, formats a command to be sent to the HW.
      /// </summary>
      /// <returns>
      /// The config serialized into the byte arrays, ready to be sent to the HW as a stream starting at UpdateCommand.
      /// </returns>
      byte[] SerializeCommand(FirmwareDispatchCommand aCommand);

      /// <summary>
      /// The returned bool reports the outcome of unserialization; the contract does not say what
      /// true means.
      /// </summary>
      bool UnserializeStatus(IntPtr aPointer, uint aDataSize, FirmwareDispatchStatus aStatus);
   }
}
