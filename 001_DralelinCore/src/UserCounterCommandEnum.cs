/*
 * User counter commands; here SetCount is 3, not 1.
 */
namespace Dralelin.Core {
    public enum UserCounterCommandEnum : int
    {
        SetCount = 3,
    }
}
