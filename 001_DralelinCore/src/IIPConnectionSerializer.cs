/*
 * Fills an IPConnection's config from a pointer and byte count and returns the resulting hardware
 * entity state.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IIPConnectionSerializer : IBaseEntitySerializer<IPConnection>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, IPConnection aEntity);
    }
}
