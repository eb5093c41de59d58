using System;
using System.Collections.Generic;

namespace Dralelin.Core
{
   /// <summary>
   /// Elevator serializer. The elevator's buttons come back through an out list, separate from the
   /// entity itself.
   /// </summary>
   public interface IElevatorSerializer : IBaseEntitySerializer<Elevator>
   {
      /// <summary>
      /// Serialize the upload configuration from Elevator (Client) entity to Elevator (HW) structures.
      /// </summary>
      /// <param name="aEntity">Elevator entity from the client</param>
      /// <param name="aModule">The module that the Elevator belongs to</param>
      /// <returns>The serialized elevator configurations in bytes format required for the HW subsystem</returns>
      byte[] SerializeConfig(Elevator aEntity, Module aModule);

      /// <summary>
      /// Configuration unserializer, read data from the HW and convert to the server representation.
      /// </summary>
      /// <param name="aPointer">Pointer to data buffer</param>
      /// <param name="aDataSize">Size of data buffer</param>
      /// <param name="aEntity">Elevator to be unserialized from data buffer</param>
      /// <param name="aElevatorButtonList">External outputted list of ElevatorButtons to be unserialized from data buffer</param>
      /// <param name="aModule">Module to be associated with the Elevator</param>
      HWEntityStateEnum UnserializeConfig(
          IntPtr aPointer,
          uint aDataSize,
          Elevator aEntity,
          out List<ElevatorButton> aElevatorButtonList,
          Module aModule);

      /// <summary>
      /// Command serializer, formats a command to be sent to the HW.
      /// </summary>
      /// <returns>
      /// The config serialized into the byte arrays, ready to be sent to the HW as a stream starting at UpdateCommand.
      /// </returns>
      byte[] SerializeCommand(ElevatorCommand aCommand);

   }
}
