/*
 * Reads an Output's config from a pointer and byte count, returning its hardware state, and
 * serializes output commands to bytes.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IOutputSerializer : IBaseEntitySerializer<Output>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, Output aEntity);

        Byte[] SerializeCommand(OutputCommand aCommand);
    }
}
