/*
 * Normal is 0, and the unnumbered members after it count up to isNotInAlarm at 16, so inserting a
 * member there shifts every later implicit value.
 */
namespace Dralelin.Core
{
    public enum PartitionStatusEnum
    {
        Normal = 0,
        EntryDelay,
        ExitDelay,
        ArmingDelay,
        AlarmIntrusionDelay,
        AlarmFireDelay,
        ConfirmationDelay,
        ConfirmationPostponeDelay,
        AccessGranted,
        PermissionDenied,
        LeftOpenDelay,
        CrossingDelay,
        DualKnockDelay,
        isArmed,
        isDisarmed,
        isInAlarm,
        isNotInAlarm,
        /// <summary>
        /// The lockdown states jump to explicit values 29, 30, 31 and 33.
        /// </summary>
        LockdownActivated = 29,
        LockdownDeactivated = 30,
        LockdownAcknowledged = 31,
        LockdownDeacknowledged = 33,
        Unknown = 0xFF,
    }
}
