/*
 * Fills an Input's config from a pointer and byte count and returns its hardware state.
 */
using System;

namespace Dralelin.Core
{
    public interface IInputHWSerializer : IBaseEntitySerializer<Input>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, Input aEntity);
    }
}
