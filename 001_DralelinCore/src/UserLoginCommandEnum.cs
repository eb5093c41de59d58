/*
 * User login commands; SetCount has the explicit code 1.
 */
namespace Dralelin.Core {
    public enum UserLoginCommandEnum : int
    {
        SetCount = 1,
    }
}
