/*
 * Reads an IP client's serial number and hardware state as out values, or fills a status object,
 * from a pointer and byte count.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IIPClientSerializer : IBaseEntitySerializer<IPClient>
    {
        void UnserializeEntitySerialNumber(IntPtr aPointer, UInt32 aDataSize, out UInt32 aSerialNumber, out HWEntityStateEnum aHwState);
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, IPClientStatus aEntity);
    }
}
