/*
 * Partition event codes are explicit and non-consecutive. The lockdown members use 29, 30, 31 and
 * 33, the same numbers as PartitionStatusEnum's lockdown states, with no member at 32.
 */
namespace Dralelin.Core
{
    public enum PartitionEventEnum
    {
        AccessGranted = 8,
        AccessDenied = 9,
        UserEntered = 13,
        UserExitedArea = 14,
        ExitGranted = 17,
        KeySWITCH_Arming = 23,
        KeySWITCH_Disarming = 24,
        Alarm_Armed = 25,
        Alarm_Disarm = 26,
        Alarm_Intrusion = 27,
        Alarm_Restore = 28,
        LockDownActivated = 29,
        LockDownDeactivated = 30,
        LockDownAcknowledge = 31,
        LockDownDeacknowledge = 33,
    }
}
