/*
 * Lockdown commands use 0–1 and 4–5; no member has 2 or 3.
 */
namespace Dralelin.Core
{
    public enum LockDownCommandEnum
    {
        DeactivateWithOutPassword = 0,
        ActivateWithOutPassword = 1,

        Deactivate = 4,
        Activate = 5,
    }
}
