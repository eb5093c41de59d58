/*
 * User location states; Unknown is zero, the enum default.
 */
namespace Dralelin.Core {
    public enum UserLocationEnum : int
    {
        Unknown = 0,
        Outside,
        Inside,
    }
}
