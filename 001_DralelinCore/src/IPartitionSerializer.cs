/*
 * Converts a Partition between bytes and objects. Config goes both ways with a Module, and
 * extended config goes both ways too. Status and UnserializeEntity5 both fill a PartitionStatus,
 * and commands are written only.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.InteropServices;


namespace Dralelin.Core
{
    public interface IPartitionSerializer : IBaseEntitySerializer<Partition>
    {
        Byte[] SerializeConfig(Partition aEntity, Module aModule);
        /// <summary>
        /// Zone ids and reporting central mappings come back as out lists beside the entity,
        /// matching the lists that IPartitionUpdater's Create and Update take.
        /// </summary>
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, Partition aEntity, out List<Guid> aZoneIdList,
                                            out List<PartitionReportingCentralMapping> aReportingCentralMappingList, Module aModule);
        void UnserializeEntity5(IntPtr aPointer, UInt32 aDataSize, PartitionStatus aEntity);
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, PartitionStatus aEntity); 
        Byte[] SerializeCommand(PartitionCommand aCommand);
        void UnserializeExtendedConfig(IntPtr aPointer, UInt32 aDataSize, Partition aEntity);
        Byte[] SerializeExtendedConfig(Partition aEntity);
    }
}
