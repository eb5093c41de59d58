/*
 * System log command codes are explicit and not contiguous: Clear is 2, Fetch is 100.
 */
namespace Dralelin.Core {
    public enum SystemLogCommandEnum : int
    {
        Clear = 2,
        Fetch = 100,
    }
}
