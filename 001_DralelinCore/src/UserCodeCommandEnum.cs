/*
 * User code commands; SetCount has the explicit code 1.
 */
namespace Dralelin.Core {
    public enum UserCodeCommandEnum : int
    {
        SetCount = 1,
    }
}
