using System;
using System.Collections.Generic;

namespace Dralelin.Core
{
    /// <summary>
    /// The floor group's floors come back as Guids rather than entities, so callers resolve or
    /// persist them separately.
    /// </summary>
    public interface IElevatorFloorGroupSerializer : IHWMappedEntitySerializer<ElevatorFloorGroup>
    {
        /// <summary>
        /// Configuration unserializer, read data from the HW and convert to the list of elevator floor guids.
        /// </summary>
        /// <param name="aPointer">Pointer to data buffer</param>
        /// <param name="aDataSize">Size of data buffer</param>
        /// <param name="aEntity">ElevatorFloorGroup to be unserialized from data buffer</param>
        /// <param name="aElevatorFloorIdList">External outputted list of floor Guids to be unserialized from data buffer</param>
        /// <param name="aModuleForElevatorFloorGroup">Module to be associated with the ElevatorFloorGroup</param>
        /// <param name="aParentModuleId">Id of the parent module</param>
        HWEntityStateEnum UnserializeConfig(
            IntPtr aPointer,
            uint aDataSize,
            ElevatorFloorGroup aEntity,
            out List<Guid> aElevatorFloorIdList,
            Module aModuleForElevatorFloorGroup,
            Guid aParentModuleId);
    }
}
