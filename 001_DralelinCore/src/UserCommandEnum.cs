/*
 * User commands numbered from zero; Unknown is fixed at 255.
 */
namespace Dralelin.Core {
    public enum UserCommandEnum : int
    {
        ChangeLocation = 0,
        SetOutside,
        SetUnknown,
        Unknown = 255,
    }
}
