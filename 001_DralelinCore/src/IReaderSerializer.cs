/*
 * Fills a Reader's config from a pointer and byte count and returns its hardware state.
 */
using System;

using System.ServiceModel;

namespace Dralelin.Core
{
    public interface IReaderSerializer  : IBaseEntitySerializer<Reader>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, Reader aEntity);
    }
}
