/*
 * Fills an Input's config, returning its hardware state, or fills an InputStatus, from a pointer
 * and byte count.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    public interface IInputSerializer : IBaseEntitySerializer<Input>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, Input aEntity);
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, InputStatus aEntity);
    }
}
