/*
 * Personal titles numbered from zero in declaration order.
 */
namespace Dralelin.Core {
    public enum TitleEnum : int
    {
        Mr = 0,
        Mrs,
        Ms,
        Dr,
    }
}
