/*
 * Reads a Relay's config, returning its hardware state, or a RelayStatus from a pointer and byte
 * count, and serializes relay commands to bytes.
 */
using System;

using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IRelaySerializer  : IBaseEntitySerializer<Relay>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, Relay aEntity);
        Byte[] SerializeCommand(RelayCommand aCommand);
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, RelayStatus aEntity);
    }
}
