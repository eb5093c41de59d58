/*
 * Converts a Schedule config between bytes and objects on top of the hardware-mapped serializer.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace Dralelin.Core
{
    public interface IScheduleSerializer : IHWMappedEntitySerializer<Schedule>
    {
        Byte[] SerializeConfig(Schedule aEntity, List<ScheduleTimespan> aTimespanList);
        /// <summary>
        /// Reading yields included and excluded schedule exception ids and timespans as out lists
        /// for the given module, while writing takes only the timespan list.
        /// </summary>
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, Schedule aEntity,
                                        out List<Guid> aIncludedScheduleExceptionIdList,
                                        out List<Guid> aExcludedScheduleExceptionIdList,
                                        out List<ScheduleTimespan> aTimespanList,
                                        Guid aModuleId);
    }
}
