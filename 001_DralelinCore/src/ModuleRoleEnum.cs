/*
 * Module roles 0 to 5; Unknown is 0xFF even though it is declared first.
 */
namespace Dralelin.Core
{
    public enum ModuleRoleEnum : int
    {
        Unknown = 0xFF,
        Expander = 0,
        Controller = 1,
        Master = 2,
        Reader = 3,
        REX = 4,
        MAGLOCK = 5

    }
}
