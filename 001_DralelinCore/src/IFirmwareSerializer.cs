/*
 * Declares readers that fill a caller-supplied FirmwareStatus for a given Module from a pointer
 * and a byte count; each one returns a Boolean for success instead of returning a new object.
 */
using System;

namespace Dralelin.Core
{
    public interface IFirmwareSerializer : IBaseSerializer
    {
        Boolean UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, FirmwareStatus aStatus, Module aModule);
        Boolean UnserializeExtendedStatus(IntPtr aPointer, UInt32 aDataSize, FirmwareStatus aStatus, Module aModule);
        Boolean UnserializeExtendedDiagnosticStatus(IntPtr aPointer, UInt32 aDataSize, FirmwareStatus aStatus, Module aModule);
        Boolean UnserializeSupportedLanguage(IntPtr aPointer, UInt32 aDataSize, FirmwareStatus aStatus, Module aModule);
    }
}
