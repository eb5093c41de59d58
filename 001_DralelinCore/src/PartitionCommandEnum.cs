/*
 * Partition commands with gaps; the lockdown acknowledge values 29 and 31 equal
 * PartitionEventEnum's.
 */
namespace Dralelin.Core
{
    public enum PartitionCommandEnum
    {
        Arm = 0,
        BypassZone = 1,
        ResetZone = 2,
        ArmAway = 22,
        Disarm = 23,
        PartitionLockdownAcknowledge = 29,
        PartitionLockdownDeacknowledge = 31,
    }
}
