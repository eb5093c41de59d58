/*
 * Video encoding types; None is zero, the enum default.
 */
namespace Dralelin.Core {
    public enum VideoTypeEnum : int
    {
        None = 0,
        MJPeg,
        H264,
    }
}
