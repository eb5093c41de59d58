using System;

namespace Dralelin.Core
{
   /// <summary>
   /// Floor serializer. aParentModuleId links the floor to its parent module during
   /// unserialization.
   /// </summary>
   public interface IElevatorFloorSerializer : IHWMappedEntitySerializer<ElevatorFloor>
   {
      /// <summary>
      /// Configuration unserializer, read data from the HW and convert to the server representation.
      /// </summary>
      /// <param name="aPointer">Pointer to data buffer</param>
      /// <param name="aDataSize">Size of data buffer</param>
      /// <param name="aEntity">ElevatorFloor to be unserialized from data buffer</param>
      /// <param name="aParentModuleId">Id of the parent module</param>
      HWEntityStateEnum UnserializeConfig(
          IntPtr aPointer,
          uint aDataSize,
          ElevatorFloor aEntity,
          Guid aParentModuleId);
   }
}
