/*
 * Synchronization states stored as int, from out of sync through the restore stages to success or
 * error, plus entity loading and unloading; every value is explicit.
 */
namespace Dralelin.Core
{
    public enum SynchronizerStatusEnum : int
    {
        OutOfSync = 0,
        PendingSynchronization = 1,
        Synchronizing = 2,
        Restoring = 3,
        
        RestoringFactoringDefault = 4,
        RestoringIPConnection = 5,
        RestoringMasterController = 6,
        RestoringIPClient = 7,
        CompletedSuccess = 8,
        CompletedOnError = 9,
        OnlineSynchronizingStatus = 10,
        LoadingEntities = 11,
        LoadingEntitiesForLockdown = 12,
        UnloadingEntities = 13,
    }
}
