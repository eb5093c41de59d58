/*
 * Converts a MacroCommandGroup config between bytes and objects. The command list travels beside
 * the entity: it comes back as an out list on reading and is passed in on writing.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core
{
    public interface IMacroCommandGroupSerializer : IBaseEntitySerializer<MacroCommandGroup>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, MacroCommandGroup aEntity, out List<MacroCommandGroupObject> aCommandList);
        Byte[] SerializeConfig(MacroCommandGroup aEntity, List<MacroCommandGroupObject> aCommandList);
    }
}
