/*
 * Fills a caller-supplied SystemLog from a raw buffer and returns its hardware state.
 */
using System;

namespace Dralelin.Core
{
    public interface ISystemLogSerializer : IBaseSerializer, IServiceInterface
    {
        HWEntityStateEnum UnserializeLog(IntPtr aPointer, UInt32 aDataSize, SystemLog aLog);
    }
}
