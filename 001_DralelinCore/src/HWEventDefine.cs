/*
 * Defines the reason and event codes for hardware access checks, connections and each kind of
 * hardware entity, as plain enums with explicit numbers and no behaviour. A cast from an int keeps
 * the number, so the number rather than a member's position fixes its meaning. An int with no
 * member still converts to an unnamed value. Across these enums, the 0 member is sometimes a
 * success, sometimes a failure and sometimes a state. An unassigned field carries that member with
 * no sign that it was never set.
 */
namespace Dralelin.Core
{
    #region Door Access

    //Hardware Event Access Reasons

    //-------------------------------------
    public enum HWEventAccessCardReasonEnum
    {
        CARD_VALID = 0,
        CARD_INVALID = 1,
        CARD_LOST = 2,
        CARD_STOLEN = 3,
        CARD_TEMPORARY_EXPIRED = 4,
        CARD_UNKNOWN = 5,
        CARD_ACCESS_DISABLED = 6,
        CARD_PIN_INVALID = 7,
        CARD_CANT_DISARM = 8
    }

    //-------------------------------------
    public enum HWEventAccessLevelGroupReasonEnum
    {
        ACC_LEVEL_GROUP_INVALID = 0,
        ACC_LEVEL_GROUP_VALID = 1,
        ACC_LEVEL_GROUP_UNKNOWN = 2,
        ACC_LEVEL_GROUP_PARTITION_NOT_INCLUDED = 3
    }

    //-------------------------------------
    public enum HWEventElevatorFloorGroupReasonEnum
    {
        FLOOR_GROUP_INVALID = 0,
        FLOOR_GROUP_VALID = 1,
        FLOOR_GROUP_UNKNOWN = 2,
        FLOOR_GROUP_PARTITION_NOT_INCLUDED = 3
    }

    //-------------------------------------
    public enum HWEventAccessLevelReasonEnum
    {
        ACC_LEVEL_INVALID = 0,
        ACC_LEVEL_VALID = 1,
        ACC_LEVEL_UNKNOWN = 2,
        ACC_LEVEL_PARTITION_NOT_INCLUDED = 3
    }

    //-------------------------------------
    public enum HWEventElevatorFloorReasonEnum
    {
        FLOOR_INVALID = 0,
        FLOOR_VALID = 1,
        FLOOR_UNKNOWN = 2,
        FLOOR_PARTITION_NOT_INCLUDED = 3
    }

    //-------------------------------------
    public enum HWEventPartitionReasonEnum
    {
        PARTITION_ACCESS_DISABLED = 0,
        PARTITION_ANTIPASSBACK_WARN = 1,
        PARTITION_ANTIPASSBACK_DENIED = 2,
        PARTITION_ANTIPASSBACK_TIMED_DENIED = 3,
        PARTITION_ANTIPASSBACK_OVERRIDE = 4,
        PARTITION_INTERLOCK_DENIED = 5,
        PARTITION_INTERLOCK_OVERRIDE = 6,
        PARTITION_IS_ARMED = 7,
        PARTITION_DUAL_BADGE_TIMEOUT = 8,
        PARTITION_DUAL_BADGE_INVALID = 9,
        PARTITION_IN_LOCKDOWN = 10,
        PARTITION_DOUBLE_SWIPE_TIMEOUT = 11,
        PARTITION_DOUBLE_SWIPE_INVALID = 12,
        PARTITION_REFUSE_REASON_NONE = 13,
        Undefined = 65535
    }

    /// <summary>
    /// PendingSynchronization is 0, so a state never assigned reads as pending. The five Restoring
    /// members form one block from 5 to 9, so a range test from Restoring to RestoringIPClient
    /// takes in all of them.
    /// </summary>
    public enum GlobalConnectionStateEnum
    {
        PendingSynchronization = 0,
        Online = 1,
        Offline = 2,
        Partial = 3,
        Synchronizing = 4,
        Restoring = 5,
        RestoringFactoringDefault = 6,
        RestoringMasterController = 7,
        RestoringIPConnection = 8,
        RestoringIPClient = 9,
        SynchronizingEvents = 10,
        ErrorSynchronizing = 11,
        MismatchSync = 12,
        OnlineSynchronizingStatus = 13
    }

    public enum GlobalConnectionDataTypeEnum
    {
        Data = 0,
        Events = 1
    }
    #endregion

    #region Hardware Events

    //-------------------------------------
    public enum HWEventAccountEnum
    {
        AccountBackupSuccess = 0,
        AccountBackupFailed = 1,
        AccountRestoreSuccess = 2,
        AccountRestoreFailed = 3
    }

    //-------------------------------------
    public enum HWEventSolriRexDoorHandleEnum
    {
        AA_DOOR_HANDLE_EVENT_ONLINE = 0,
        AA_DOOR_HANDLE_EVENT_OFFLINE = 1
    }

    //-------------------------------------
    public enum HWEventSolriRexHubEnum
    {
        AA_HUB_ONLINE_EVENT = 0,
        AA_HUB_OFFLINE_EVENT = 1,
        AA_HUB_TAMPER_TROUBLE_NEW_EVENT = 2,
        AA_HUB_TAMPER_TROUBLE_RESTORE_EVENT = 3
    }

    //-------------------------------------
    public enum HWEventBatteryEnum
    {
        BATT_LOW_TROUBLE_NEW_EVENT = 0,
        BATT_MISSING_TROUBLE_NEW_EVENT = 1,
        BATT_LOW_TROUBLE_RESTORE_EVENT = 2,
        BATT_MISSING_TROUBLE_RESTORE_EVENT = 3,
        BATT_ADC_CALIBRATION_END_EVENT = 4
    }

    //-------------------------------------
    public enum HWEventBellEnum
    {
        BELL_EVENT_OFF = 0,
        BELL_EVENT_ON = 1,
        BELL_TROUBLE_NEW_EVENT = 2,
        BELL_TROUBLE_RESTORE_EVENT = 3,
        BELL_TROUBLE_ABS_SHORT = 4,
        BELL_TROUBLE_ABS_OPEN = 5,
        BELL_TROUBLE_ABS_RESTORE_SHORT = 6,
        BELL_TROUBLE_ABS_RESTORE_OPEN = 7,
        BELL_ADC_CALIBRATION_END_EVENT = 8
    }

    //-------------------------------------
    public enum HWEventDESFireAppIdSlaveEnum
    {
        DFAIDS_EVT_CARD_READ = 0,
        DFAIDS_EVT_CARD_CONFIG_UPDATE = 1,
        DFAIDS_EVT_CARD_CONFIG_READ = 2,
        DFAIDS_EVT_FUTURE_USE = 3,
        DFAIDS_EVT_KEY_MISSING = 4,
        DFAIDS_EVT_KEY_RESTORED = 5,
        DFAIDS_EVT_CMD_RESULT = 6,
        DFAIDS_EVT_BLANK_CARD_READ = 7,
        DFAIDS_EVT_CARD_OBJECT_READ = 8,
        DFAIDS_EVT_CARD_OBJECT_FILE_READ = 9
    }

    //-------------------------------------
    public enum HWEventDoorEnum
    {
        DOOR_EVENT_UNLOCK = 0,
        DOOR_EVENT_LOCK = 1,
        DOOR_EVENT_OPEN = 2,
        DOOR_EVENT_CLOSE = 3,
        DOOR_EVENT_PRE_ALARM = 4,
        DOOR_EVENT_ALARM = 5,
        DOOR_EVENT_FORCED = 6,
        DOOR_EVENT_TROUBLE = 7,
        DOOR_EVENT_TROUBLE_RESTORE = 8,
        DOOR_EVENT_ALARM_RESTORE = 9,
        DOOR_EVENT_PRE_ALARM_RESTORE = 10,
        DOOR_EVENT_FORCED_RESTORE = 11,
        DOOR_EVENT_ACCESS_ENABLE = 12,
        DOOR_EVENT_ACCESS_DISABLE = 13,
        DOOR_EVENT_RESET_BY_USER = 14,
        DOOR_EVENT_USER_HAS_ENTER_SYSTEM = 15,
        DOOR_EVENT_USER_HAS_EXIT_SYSTEM = 16,
        DOOR_EVENT_UNLOCK_FOR_ACCESS = 17,
        DOOR_EVENT_LOCK_AFTER_ACCESS = 18,
        DOOR_EVENT_PULLSTATION_ENABLE = 21,
        DOOR_EVENT_PULLSTATION_DISABLE = 22,
        DOOR_EVENT_VLOCK_TROUBLE = 23,
        DOOR_EVENT_VLOCK_TROUBLE_RESTORE = 24,
        DOOR_EVENT_LOCK_OFFLINE = 25,
        DOOR_EVENT_LOCK_ONLINE = 26,
        DOOR_EVENT_FIRST_MAN_ACTIVATE = 27,
        DOOR_EVENT_FIRST_MAN_RESET = 28,
        DOOR_EVENT_PIN_MISSING = 29,
        DOOR_EVENT_LOCKDOWN_ACTIVATED = 30,
        DOOR_EVENT_LOCKDOWN_DEACTIVATED = 31,
        DOOR_EVENT_LOCKDOWN_OVERRIDE = 32,
        DOOR_EVENT_DOUBLE_SWIPE = 33,
        DOOR_EVENT_COMPROMISED = 34,
        DOOR_EVENT_COMPROMISED_RESTORE = 35
    }

    //-------------------------------------
    public enum HWEventDoorLockEnum
    {
        DOOR_LOCK_EVENT_LATCH_OFF = 0,
        DOOR_LOCK_EVENT_LATCH_ON = 1,
        DOOR_LOCK_EVENT_LATCH_FLASH = 2,
        DOOR_VLOCK_TROUBLE_NEW_EVENT = 3,
        DOOR_VLOCK_TROUBLE_RESTORE_EVENT = 4,
        DOOR_LOCK_EVENT_LATCH_OFF_PULLSTATION = 5,
        DOOR_LOCK_EVENT_LATCH_ON_PULLSTATION = 6,
        DOOR_LOCK_ADC_CALIBRATION_END_EVENT = 7
    }

    //-------------------------------------
    public enum HWEventEBUSModuleEnum
    {
        EBUS_MODULE_EVENT_ONLINE = 0,
        EBUS_MODULE_EVENT_OFFLINE = 1,
        EBUS_MODULE_EVENT_TAMPER = 2,
        EBUS_MODULE_EVENT_TAMPER_RESTORE = 3,
        EBUS_MODULE_EVENT_LOW_BATTERY = 4,
        EBUS_MODULE_EVENT_LOW_BATTERY_RESTORE = 5,
        EBUS_MODULE_EVENT_RELAY_VOLTAGE_FAILURE = 6,
        EBUS_MODULE_EVENT_RELAY_VOLTAGE_FAILURE_RESTORE = 7,
        EBUS_MODULE_EVENT_POWER_FAILURE = 8,
        EBUS_MODULE_EVENT_POWER_FAILURE_RESTORE = 9,
        EBUS_MODULE_EVENT_DRM_ENABLE = 10,
        EBUS_MODULE_EVENT_DRM_DISABLE = 11
    }

    //-------------------------------------
    public enum HWEventElevatorFloorEnum
    {
        ELEVATOR_EVENT_ACCESS_DENIED = 0,
        ELEVATOR_EVENT_ACCESS_GRANTED = 1,
        ELEVATOR_EVENT_FLOOR_SELECTION = 2,
        ELEVATOR_EVENT_SELECTION_ACTIVATED = 3,
        ELEVATOR_EVENT_LOCKDOWN_ACTIVATED = 4,
        ELEVATOR_EVENT_LOCKDOWN_DEACTIVATED = 5,
        ELEVATOR_EVENT_LOCKDOWN_OVERRIDE = 6
    }

    //-------------------------------------
    public enum HWEventEmailEnum
    {
        EMAIL_EVENT_DNS_ERROR = 0,
        EMAIL_EVENT_SMTP_CONNECT_FAILED = 1,
        EMAIL_EVENT_SMTP_AUTH_FAILED = 2,
        EMAIL_EVENT_SENT_SUCCESS = 3
    }

    //-------------------------------------
    public enum HWEventEmailSettingsEnum
    {
        EMAIL_MUSTERING_EVENT_DNS_ERROR = 0,
        EMAIL_MUSTERING_EVENT_SMTP_CONNECT_FAILED = 1,
        EMAIL_MUSTERING_EVENT_SMTP_AUTH_FAILED = 2,
        EMAIL_MUSTERING_EVENT_SENT_SUCCESS = 3
    }

    //-------------------------------------
    public enum HWEventFirmwareEnum
    {
        FIRMWARE_EVENT_VALIDATION_FINISH = 0,
        FIRMWARE_EVENT_UPDATE_START = 1,
        FIRMWARE_EVENT_FROM_AUTOUPDATE = 2,
        FIRMWARE_EVENT_UPDATE_EXTFS_START = 3,
        FIRMWARE_EVENT_UPDATE_PRESET_START = 4
    }

    //-------------------------------------
    public enum HWEventHardwareEnum
    {
        HARDWARE_EVENT_COLD_START = 0,
        HARDWARE_EVENT_WARM_START = 1
    }

    //-------------------------------------
    public enum HWEventKeypadEnum
    {
        KEYPAD_EVENT_SHORTCUT = 0,
        KEYPAD_EVENT_SYSTEM_STATUS = 1
    }

    //-------------------------------------
    public enum HWEventLearningModeEnum
    {
        LEARN_MODE_EVENT_ENABLE_BY_INPUT = 0,
        LEARN_MODE_EVENT_ENABLE_BY_SWITCH = 1,
        LEARN_MODE_EVENT_DISABLED = 2,
        LEARN_MODE_EVENT_ACTIVATE_BY_MASTERCARD = 3,
        LEARN_MODE_EVENT_ENDED_BY_MASTERCARD = 4,
        LEARN_MODE_EVENT_ENDED_BY_TIMEOUT = 5,
        LEARN_MODE_EVENT_VALID_FAMILY_CARD = 6,
        LEARN_MODE_EVENT_INVALID_FAMILY_CARD = 7
    }

    //-------------------------------------
    public enum HWEventLockdownEnum
    {
        LOCKDOWN_EVT_DEACTIVATE = 0,
        LOCKDOWN_EVT_ACTIVATE = 1
    }

    //-------------------------------------
    public enum HWEventMacroCommandGroupEnum
    {
        COMMAND_GROUP_EVT_EXECUTED = 0
    }

    //-------------------------------------
    public enum HWEventMacroCounterEnum
    {
        /// <summary>
        /// MACRO_COUNTER_EVENT_ZERO is 0, so an unassigned value can't be told apart from a counter
        /// that reported zero.
        /// </summary>
        MACRO_COUNTER_EVENT_ZERO = 0,
        MACRO_COUNTER_EVENT_INCREMENT = 1,
        MACRO_COUNTER_EVENT_DECREMENT = 2,
        MACRO_COUNTER_EVENT_COUNT_MAX = 3,
        MACRO_COUNTER_EVENT_RESET = 4,
        MACRO_COUNTER_EVENT_RELOADED = 5,
        MACRO_COUNTER_EVENT_SET = 6,
        MACRO_COUNTER_EVENT_TO_NOT_EMPTY = 7,
        MACRO_COUNTER_EVENT_TO_NOT_FULL = 8
    }

    //-------------------------------------
    public enum HWEventMacroEnum
    {
        MACRO_EVT_EXECUTED = 0
    }

    //-------------------------------------
    public enum HWEventMacroTimerEnum
    {
        MACRO_TIMER_EVENT_STOP = 0,
        MACRO_TIMER_EVENT_START = 1,
        MACRO_TIMER_EVENT_RELOADED = 2,
        MACRO_TIMER_EVENT_ENDED = 3,
        MACRO_TIMER_EVENT_SET = 4
    }

    //-------------------------------------
    public enum HWEventModuleEnum
    {
        ModuleReplaced = 0,
        ExpanderReplaced = 1
    }

    //-------------------------------------
    public enum HWEventModuleTableEnum
    {
        MODULE_TABLE_EVENT_DETECTED = 0,
        MODULE_TABLE_EVENT_MISSING = 1,
        MODULE_TABLE_EVENT_MISSING_RESTORE = 2,
        MODULE_TABLE_EVENT_GLOBAL_SYNC = 3,
        // The module table's record events; values chosen after the four above.
        ADD = 4,
        UPDATE = 5,
        DELETE = 6
    }

    //-------------------------------------
    public enum HWEventOutputEnum
    {
        OUTPUT_EVENT_LATCH_OFF = 0,
        OUTPUT_EVENT_LATCH_ON = 1,
        OUTPUT_EVENT_LATCH_FLASH = 2
    }

    //-------------------------------------
    public enum HWEventPartitionEnum
    {
        PARTITION_EVENT_NORMAL_STATE = 0,
        PARTITION_EVENT_ENTRY_DELAY_STATE = 1,
        PARTITION_EVENT_EXIT_DELAY_STATE = 2,
        PARTITION_EVENT_ARMING_DELAY_STATE = 3,
        PARTITION_EVENT_ALARM_INTRUSION_DELAY_STATE = 4,
        PARTITION_EVENT_ALARM_FIRE_DELAY_STATE = 5,
        PARTITION_EVENT_CONFIRMATION_DELAY_STATE = 6,
        PARTITION_EVENT_CONFIRMATION_POSTPONE_DELAY_STATE = 7,
        PARTITION_EVENT_ACCESS_GRANTED = 8,
        PARTITION_EVENT_ACCESS_DENIED = 9,
        PARTITION_DELAY_LEFT_OPEN = 10,
        PARTITION_DELAY_CROSSING_SET = 11,
        PARTITION_DELAY_DUAL_KNOCK_SET = 12,
        PARTITION_EVENT_USER_HAS_ENTER = 13,
        PARTITION_EVENT_USER_HAS_EXIT = 14,
        PARTITION_EVENT_USER_EXIT_GRANTED = 15,
        PARTITION_EVENT_USER_EXIT_DENIED = 16,
        PARTITION_EVENT_USER_HAS_ENTER_OUT = 17,
        PARTITION_EVENT_ACCESS_NORMAL = 18,
        PARTITION_EVENT_ACCESS_ANTIPASSBACK_SOFT_ENABLED = 19,
        PARTITION_EVENT_ACCESS_ANTIPASSBACK_HARD_ENABLED = 20,
        PARTITION_EVENT_ACCESS_ANTIPASSBACK_SOFT_TIMED_ENABLED = 21,
        PARTITION_EVENT_ACCESS_ANTIPASSBACK_HARD_TIMED_ENABLED = 22,
        PARTITION_EVENT_KEYSWITCH_ARMING = 23,
        PARTITION_EVENT_KEYSWITCH_DISARMING = 24,
        PARTITION_EVENT_ARMED = 25,
        PARTITION_EVENT_DISARMED = 26,
        PARTITION_EVENT_ALARMED = 27,
        PARTITION_EVENT_ALARMED_RESTORE = 28,
        /// <summary>
        /// The lockdown order here is activated 29, deactivated 30, then acknowledged 31, override
        /// 32 and deacknowledged 33. It does not line up with the door or elevator lockdown
        /// numbers.
        /// </summary>
        PARTITION_EVENT_LOCKDOWN_ACTIVATED = 29,
        PARTITION_EVENT_LOCKDOWN_DEACTIVATED = 30,
        PARTITION_EVENT_LOCKDOWN_ACKNOWLEDGED = 31,
        PARTITION_EVENT_LOCKDOWN_OVERRIDE = 32,
        PARTITION_EVENT_LOCKDOWN_DEACKNOWLEDGED = 33,
        PARTITION_EVENT_WAITING_FOR_HOST = 34
    }
    #endregion
}
