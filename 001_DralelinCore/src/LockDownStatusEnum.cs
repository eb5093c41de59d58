/*
 * Lockdown state, with Unknown at 0xFF set apart from 0 and 1.
 */
namespace Dralelin.Core
{
    public enum LockDownStatusEnum
    {
        Deactivated = 0,
        Activated = 1,
        Unknown = 0xFF,
    }
}
