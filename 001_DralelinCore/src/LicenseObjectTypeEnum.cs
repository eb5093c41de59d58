/*
 * License object types with fixed, non-consecutive codes, and Unknown at 0xFFFF.
 */
namespace Dralelin.Core
{
    public enum LicenseObjectTypeEnum
    {
        User = 11,
        SDK = 76,
        DESFireAIDMaster = 97,
        DESFireAIDSlave = 98,
        Unknown = 0xFFFF,
    }
}
