/*
 * Converts a LockDown between bytes and objects. Config goes both ways in the context of a Module,
 * status is read only, and commands are written only.
 */
using System;

namespace Dralelin.Core
{
    public interface ILockDownSerializer : IBaseEntitySerializer<LockDown>
    {
        Byte[] SerializeConfig(LockDown aEntity, Module aModule);
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, LockDown aEntity, Module aModule);
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, LockDownStatus aEntity);
        Byte[] SerializeCommand(LockDownCommand aCommand);
    }
}
