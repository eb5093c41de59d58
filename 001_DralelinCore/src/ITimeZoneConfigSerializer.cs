/*
 * Reads a TimeZoneConfig from a raw buffer and returns its hardware state, on top of the
 * hardware-mapped serializer contract.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ITimeZoneConfigSerializer : IHWMappedEntitySerializer<TimeZoneConfig>
    {
        HWEntityStateEnum            UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, TimeZoneConfig aEntity);
    }
}
