/*
 * ForceScan at 0 is the only RS485 command.
 */
namespace Dralelin.Core
{
    public enum RS485CommandEnum
    {
        ForceScan = 0,
    }
}
