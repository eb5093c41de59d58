/*
 * Reads a ZoneOptionTemplate from a raw buffer and returns its hardware state.
 */
using System;

namespace Dralelin.Core
{
    public interface IZoneOptionTemplateSerializer : IHWMappedEntitySerializer<ZoneOptionTemplate>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, ZoneOptionTemplate aEntity);
    }
}
