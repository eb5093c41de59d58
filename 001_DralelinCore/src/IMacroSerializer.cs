/*
 * Fills a Macro's config from a pointer and byte count for the given module id and returns its
 * hardware state.
 */
using System;
using System.Runtime.InteropServices;

namespace Dralelin.Core
{
    public interface IMacroSerializer : IBaseEntitySerializer<Macro>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, Macro aEntity, Guid aModuleId);
    }
}
