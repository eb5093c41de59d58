/*
 * Adds config reading, which returns the hardware state, to the hardware-mapped serializer for
 * ReportingCentral.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{    
    public interface IReportingCentralSerializer : IHWMappedEntitySerializer<ReportingCentral>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, ReportingCentral aEntity);
    }
}
