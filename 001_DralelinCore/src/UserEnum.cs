/*
 * User categories: any user, or those with a login, card or code.
 */
namespace Dralelin.Core {
    public enum UserEnum : int
    {
        Any = 0,
        WithUserLogin,
        WithUserCard,
        WithUserCode
    }
}
