/*
 * Adds config reading, which returns the hardware state, to the hardware-mapped serializer for
 * ScheduleException.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
   public interface IScheduleExceptionSerializer : IHWMappedEntitySerializer<ScheduleException>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, ScheduleException aEntity);
    }
}
