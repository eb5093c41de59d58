/*
 * Follows the order of LockDownOptionEnum's non-zero options, each value one lower.
 */
namespace Dralelin.Core
{
    public enum MergeImageEnum
    {
        LockDownActivation = 0,
        LockDownDeactivation = 1,
        LockDownOverride = 2,
        LockDownPartitionAcknowledge = 3,
    }
}
