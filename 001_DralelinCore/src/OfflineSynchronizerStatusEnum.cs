/*
 * Offline synchronizer states, with Synchronized at 0.
 */
namespace Dralelin.Core
{
    public enum OfflineSynchronizerStatusEnum
    {
        Synchronized = 0,
        PendingSynchronization = 1,
        WriteSynchronization = 2,
    }
}
