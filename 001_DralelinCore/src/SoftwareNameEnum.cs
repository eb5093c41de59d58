/*
 * Software name ids, with Dralelin at 0 and a second name at 1.
 */
namespace Dralelin.Core
{
    public enum SoftwareNameEnum
    {
        Dralelin = 0,
        RALSANO_SIR = 1
    }
}
