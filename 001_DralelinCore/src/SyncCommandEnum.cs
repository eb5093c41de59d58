/*
 * Pause, at 0, is the only sync command.
 */
namespace Dralelin.Core
{
    public enum SyncCommandEnum
    {
        Pause = 0,
    }
}
