/*
 * Reads a MacroCounter's config, returning its hardware state, and its status from a pointer and
 * byte count, and serializes counter commands to bytes.
 */
using System;

namespace Dralelin.Core
{
    public interface IMacroCounterSerializer : IBaseEntitySerializer<MacroCounter>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, MacroCounter aEntity);
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, MacroCounterStatus aEntity);
        Byte[] SerializeCommand(MacroCounterCommand aCommand);
    }
}
