/*
 * Fills four SmartSupplyOutput objects from a pointer and byte count: the config, which also
 * returns the hardware state, plus status, trouble and private data. Each is a separate type
 * passed in by the caller.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ISmartSupplyOutputSerializer : IBaseEntitySerializer<SmartSupplyOutput>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, SmartSupplyOutput aEntity);
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, SmartSupplyOutputStatus aEntity);
        void UnserializeTrouble(IntPtr aPointer, UInt32 aDataSize, SmartSupplyOutputTrouble aEntity);
        void UnserializePrivate(IntPtr aPointer, UInt32 aDataSize, SmartSupplyOutputPrivate aEntity);
    }
}
