/*
 * Synchronization modes 0 to 3, with NormalMode at 0.
 */
namespace Dralelin.Core
{
    public enum SynchronizationModeEnum
    {
        NormalMode = 0,
        ToModule = 1,
        FromModule = 2,
        PeekDataFromModule = 3,
    }
}
