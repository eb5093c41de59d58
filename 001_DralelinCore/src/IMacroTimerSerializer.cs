/*
 * Reads a MacroTimer's config, returning its hardware state, and its status from a pointer and
 * byte count, and serializes timer commands to bytes.
 */
using System;

namespace Dralelin.Core
{
    public interface IMacroTimerSerializer : IBaseEntitySerializer<MacroTimer>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, MacroTimer aEntity);
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, MacroTimerStatus aEntity);
        Byte[] SerializeCommand(MacroTimerCommand aCommand);
    }
}
