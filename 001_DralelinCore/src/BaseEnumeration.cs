/*
 * Declares the shared numeric codes for door commands and events, entity types, firmware work,
 * hardware connection states and DESFire readers, as plain enums with no behaviour or state. Every
 * member has an explicit number, so a cast to or from int yields that number whatever the member's
 * position. Numbers skipped inside an enum have no name, yet a cast from int still produces them
 * as unnamed values. Several enums give one number two names, which makes those names aliases. The
 * default of any enum here is its 0 member, and in some enums that is a real state rather than an
 * unknown marker.
 */
using System;

namespace Dralelin.Core
{
    /// <summary>
    /// Numbers fall in separate groups (0 to 3, 10, 34 to 37, 100 to 102), so a cast from an int in
    /// a gap, such as 5, gives a value that matches no case of a switch over this enum.
    /// </summary>
    public enum DoorCommandEnum
    {
        Unlock = 0,
        Lock = 1,
        Enable = 2,
        Disable = 3,

        Reset = 10,

        /// <summary>
        /// The matching door event, DoorEventEnum.LockDownOverride, is 32, so command and event
        /// numbers for the same idea are not interchangeable.
        /// </summary>
        LockDownOverride = 34,
        ActivateLearnModeSetCard = 36,
        AcknowledgeCompromised = 37,

        UnlockLatched = 100,
        UnlockTime = 101,
        UnlockExtendedTime = 102,
    }
    /// <summary>
    /// Numbers 0 to 18, 25 and 30 to 35 match HWEventDoorEnum name for name. 19 and 20 exist only
    /// here, 21 to 24 carry other names there, and 26 to 29 exist only there, so a plain cast
    /// between the two keeps its meaning only at the matching numbers.
    /// </summary>
    public enum DoorEventEnum
    {
        Unlock = 0,
        Lock = 1,
        Open = 2,
        Close = 3,
        PreAlarm = 4,
        Alarm = 5,
        Forced = 6,
        ContactInputOffline = 7,
        TroubleRestore = 8,
        AlarmRestore = 9,
        PreAlarmRestore = 10,
        ForcedRestore = 11,
        Enable = 12,
        Disable = 13,
        ResetByUser = 14,
        UserEnteredSystem = 15,
        UserExitedSystem = 16,
        UnlockForAccess = 17,
        LockAfterAccess = 18,
        RelockByDoorOpen = 19,
        RelockByDoorClose = 20,
        BypassedByPullstation = 21,
        RestoredBypassByPullstation = 22,
        VLockOff = 23,
        VLockOn = 24,
        DoorLockOffline = 25,

        //✅ Lockdown
        LockDownActivated = 30,
        LockDownDeactivated = 31,
        LockDownOverride = 32,

        DoubleSwipe = 33,

        Compromised = 34,
        CompromisedRestored = 35,
    }
    public enum EmailCommandEnum
    {
        SendTest = 0,
    }
    /// <summary>
    /// Empty (-1) doesn't fit in a byte, while All (255) is the largest byte. Converting Empty to
    /// byte in an unchecked context gives 255, the same value as All.
    /// </summary>
    public enum EntityRangeEnum
    {
        Empty = -1,
        All = 255,
    }
    /// <summary>
    /// Default is 0, so a field of this type that was never assigned reads as Default.
    /// </summary>
    public enum EntityStateEnum
    {
        Default = 0,
        IsNew = 1,
        IsDirty = 2,
        IsToBeDeleted = 3,
    }
    /// <summary>
    /// Members are not declared in numeric order: Elevator is 81 yet follows DoorOffLine at 82.
    /// Numbers such as 90, 95 and 103 to 119 have no name. default(EntityTypeEnum) is Output (0),
    /// not Undefined, so an unassigned field reads as Output.
    /// </summary>
    public enum EntityTypeEnum
    {
        /// <summary>
        /// Undefined and All are both 65535, so they are a single value. A switch can't list both
        /// as case labels, and ToString on 65535 may return either name.
        /// </summary>
        Undefined = 65535, // 0XFFFF,
        Output = 0,
        Reader = 1,
        Relay = 2,
        Bell = 3,
        Door = 4,
        ModuleTable = 5,
        Zone = 6,
        Keypad = 7,
        Macro = 8,
        Input = 9,
        Partition = 10,
        User = 11,
        Card = 12,
        UserCode = 13,
        System = 14,
        Resource = 15,
        Access = 16,
        HWEvent = 17,
        RTC = 18,
        VLockControl = 19,
        HWModuleInfo = 20,
        InputHW = 21,
        Schedule = 22,
        ScheduleException = 23,
        AccessLevel = 24,
        Firmware = 25,
        ZoneOptionTemplate = 26,
        ReportingCentral = 27,
        IPConnection = 28,
        SmokeDetector_NotSupported = 29,
        LearningMode = 30,
        SystemLog = 31,
        OutputPWM = 32,
        KeypadInternal = 33,
        Hardware = 34,
        PlugNPlay = 35,
        PlugNPlaySlave = 36,
        DoorLock = 37,
        UserLogin = 38,
        HWTrouble = 39,
        Module = 40,
        SelfTest = 41,
        Battery = 42,
        SmartSupplyOutput = 43,
        PrimaryPower = 44,
        Tamper = 45,
        Record = 46,
        PullStation = 47,
        Distribution = 48,
        LEDStatus = 49,
        TactSwitch = 50,
        WebPage = 51,
        Accelerometer = 52,
        LCDDisplay = 53,
        TemperatureSensor = 54,
        ExpansionPort = 55,
        OS = 56,
        Dialer = 57,
        IPClient = 58,
        SlavePower = 59,
        GlobalAccessLevel = 60,
        Sync = 61,
        WatchDog = 62,
        DoorStatusSync = 63,
        Interlock = 64,
        SchlagePIM = 65,
        SchlageAPM = 66,
        SerailPortConfiguration = 67,
        EthernetConfiguration = 68,
        Email = 69,
        EmailSettings = 70,
        AntiPassback = 71,
        Camera = 72,
        MasterController = 73,
        Https = 74,
        SSL = 75,
        SDK = 76,
        VoltageLock = 77,
        MacroTimer = 78,
        MacroCounter = 79,
        NetworkWatchdog = 80,
        DoorOffLine = 82,
        Elevator = 81,
        ElevatorFloor = 83,
        ElevatorFloorGroup = 84,
        MusteringReport = 85,
        SolriRexHub = 86,
        SolriRexDoorHandle = 87,
        License = 88,
        LockDown = 89,
        Texecom = 91,
        TexecomClient = 92,
        TexecomServer = 93,
        CustomDefault = 94,
        RS485 = 96,
        DESFireAppIdMaster = 97,
        DESFireAppIdSlave = 98,
        RFLF = 99,
        SiteSetting = 100,
        DralelinFinder = 101,
        FirmwareDispatch = 102,
        AccessLevelGroup = 120,
        AccessLevelGlobal = 121,
        FloorPlan = 122,
        SyncArea = 123,
        MacroCommandGroup = 201,
        ExtraCounter = 207,
        USBMaster = 214,
        MemoryStatus = 215,
        WebTLS = 216,

        /// <summary>
        /// BaseSoftwareEntities and SiteConnection are both 2048, and every member from 2048 to
        /// 2059 is at or above that base. A test of value &gt;= BaseSoftwareEntities therefore
        /// separates them from the lower numbers, but All (65535) passes that test as well.
        /// </summary>
        BaseSoftwareEntities = 2048,
        SiteConnection = 2048,
        CardFormat = 2049,
        InputConnectionModel = 2050,
        Account = 2051,
        ElevatorButton = 2052,
        MacroCommandPartitionGroup = 2053,
        MacroCommandDoorGroup = 2054,
        MacroCommandOutputGroup = 2055,
        MacroCommandRelayGroup = 2056,
        MacroCommandInputGroup = 2057,
        ModuleRequest = 2058,
        AccessLevelGlobalSchedule = 2059,

        All = 65535,
    }
    /// <summary>
    /// Deleted is 0, so an unassigned value reads as Deleted. Unused is 255, the top of the byte
    /// range.
    /// </summary>
    public enum HWEntityStateEnum
    {
        Deleted = 0,
        Used = 1,
        Unused = 255,
    }
    /// <summary>
    /// Scalar and string types use 0 to 6, the object kinds use 20 to 22, and CardFormat and
    /// Message stand alone at 30 and 40.
    /// </summary>
    public enum EventPropertyTypeEnum
    {
        Byte = 0,
        UInt16 = 1,
        UInt32 = 2,
        DateTime = 3,
        StringASCII = 4,
        StringUnicode = 5,
        Float = 6,
        ObjectType = 20,
        ObjectLabel = 21,
        ExtraObjectLabel = 22,
        CardFormat = 30,
        Message = 40,
    }
    public enum HWEventCommandEnum
    {
        Query = 1,
        QueryAnswer = 2
    }
    public enum HWEventEnum
    {
        EntityNotification = 0,
        /// <summary>
        /// EntityCfgFrist and EntityCfgLast alias 250 and 254, the first and last of the five
        /// entity events. A test from 250 to 254 inclusive therefore takes in Added through Reset:
        /// 252 (EntityDeleted) is inside, while 0 and 255 are outside.
        /// </summary>
        EntityCfgFrist = 250,
        EntityAdded = 250,
        EntityUpdated = 251,
        EntityDeleted = 252,
        EntityInitialized = 253,
        EntityReset = 254,
        EntityCfgLast = 254,
        All = 255,
    }
    public enum HWEventInputEnum
    {
        INPUT_EVENT_BREACH = 0,
        INPUT_EVENT_NORMAL = 1,
        INPUT_EVENT_SHORT = 2,
        INPUT_EVENT_CUT = 3,
        INPUT_EVENT_MASK = 4,
        INPUT_EVENT_TROUBLE = 5,
        INPUT_EVENT_MASK_RESTORE = 6,
        INPUT_EVENT_UNKNOWN = 7,

        INPUT_EVENT_BYPASS_OFF = 8,
        INPUT_EVENT_BYPASS_ON = 9,
    }
    /// <summary>
    /// Unknown is 0, so a status that was never assigned reads as Unknown.
    /// </summary>
    public enum DoorStatusEnum
    {
        Unknown = 0,
        Open = 1,
        Close = 2,
        PreAlarm = 3,
        Forced = 4,
        Alarm = 5,
        ContactOffline = 6,
        Lockdown = 7,
        Compromised = 8
    }
    public enum DoorAccessModeEnum
    {
        Normal = 0,
        Privacy = 1,
        Apartment = 2,
        ClassRoom = 3
    }
    /// <summary>
    /// Numbers 0 to 4 match HWEventDoorLockEnum name for name. At 5 and 6 the names differ from the
    /// latch pullstation pair there, and 7 exists only there.
    /// </summary>
    public enum DoorLockEventEnum
    {
        Off = 0,
        On = 1,
        Flashing = 2,
        VLockTrouble = 3,
        VLockTroubleRestore = 4,
        RestoredBypassByPullstation = 5,
        BypassedByPullstation = 6,
    }
    public enum DoorLockCommandEnum
    {
        LatchOff = 0,
        LatchOn = 1,
        GlobalizeEvents = 3,
        UnglobalizeEvents = 4,
    }
    public enum FirmwareStateEnum
    {
        Default = 0,
        InitializingUpload = 1,
        Uploading = 2,
        ReadyToInstallNew = 3,
        InstallingNew = 4,
        InError = 5,
    }
    public enum FirmwareSyncEnum
    {
        Default = 0,
        PendingUpload = 1,
        Uploading = 2,
        PendingInstall = 3,
        Installing = 4,
        Installed = 5,
    }
    public enum FirmwareTypeEnum
    {
        Cuf = 0,
        Pck = 1,
        CufOnly = 2,
    }
    /// <summary>
    /// Numbers 0 to 2 follow HWEventFirmwareEnum name for name. FirmwareEventEnum reuses 1 and 2
    /// with other names, so a value cast between these two enums changes its name.
    /// </summary>
    public enum FirmawreEventEnum
    {
        ValidationFinish = 0,
        UpdateStart = 1,
        FromAutoupdate = 2
    }
    public enum FirmwareEventEnum
    {
        ValidationFinished = 0,
        Updating = 1,
        UpdateFinished = 2,
        UpdateExtFsStart = 3,
        UpdatePresetStart = 4
    }
    public enum FirmwareCommandEnum
    {
        Validate = 0,
        Install = 1,
        QueryStatus = 2,
        ClearFirmwareWarning = 3,
        Upload = 100
    }
    /// <summary>
    /// The members form three blocks: VALIDATION_ERROR at 0 to 13, EXTFS at 49 to 55 and PRESET at
    /// 65 to 73. Numbers between the blocks have no name.
    /// </summary>
    public enum FirmwareErrorEnum
    {
        VALIDATION_ERROR_NONE = 0,
        VALIDATION_ERROR_PENDING_VALIDATION = 1,
        VALIDATION_ERROR_READ_FILE_CUF = 2,
        VALIDATION_ERROR_CUF_FILE_ID = 3,
        VALIDATION_ERROR_CUF_VERSION_NOT_SUPORTED = 4,
        VALIDATION_ERROR_READ_FILE_APPINFO = 5,
        VALIDATION_ERROR_PRODUCT_ID = 6,
        VALIDATION_ERROR_HARDWARE_NOT_SUPORTED = 7,
        VALIDATION_ERROR_CUF_CRC_RAM = 8,
        VALIDATION_ERROR_CRC_FAIL_TO_READ_RAM = 9,
        VALIDATION_ERROR_RAM_TO_FLASH_COPY = 10,
        VALIDATION_ERROR_CUF_CRC_FLASH = 11,
        VALIDATION_ERROR_CRC_FAIL_TO_READ_FLASH = 12,
        VALIDATION_ERROR_NO_UFILE = 13,
        EXTFS_ERROR_NO_UFILE = 49,
        EXTFS_ERROR_UFILE_INCOMPLETE = 50,
        EXTFS_ERROR_EXCEED_SIZE = 51,
        EXTFS_ERROR_UFILE_SIZE = 52,
        EXTFS_ERROR_UFILE_CRC = 53,
        EXTFS_ERROR_EXCEED_FS_COUNT = 54,
        EXTFS_ERROR_RAM_COPY = 55,
        PRESET_ERROR_NO_UFILE = 65,
        PRESET_ERROR_UFILE_INCOMPLETE = 66,
        PRESET_ERROR_EXCEED_SIZE = 67,
        PRESET_ERROR_UFILE_SIZE = 68,
        PRESET_ERROR_UFILE_CRC = 69,
        PRESET_ERROR_FW_VERSION = 70,
        PRESET_ERROR_UFILE_OVERFLOW = 71,
        PRESET_ERROR_INVALID_FSID = 72,
        PRESET_ERROR_CRC_FAIL_TO_READ = 73
    }
    /// <summary>
    /// This covers only 0 to 9, the numbers of the first ten VALIDATION_ERROR members of
    /// FirmwareErrorEnum. A code of 10 or more cast to this type matches no member.
    /// </summary>
    public enum FirmwareValidationErrorEnum
    {
        Success = 0,
        PendingValidation = 1,
        ReadFileCUF = 2,
        CIFFileId = 3,
        CUFVersionNotSuported = 4,
        ReadFileAppinfo = 5,
        ProductId = 6,
        HardwareNotSuported = 7,
        CUF_CRC = 8,
        ReadEntireCUF = 9
    }

    /// <summary>
    /// QueryStatus is 100 here but 2 in FirmwareCommandEnum, so members with the same name are not
    /// interchangeable by number.
    /// </summary>
    public enum FirmwareDispatchCommandEnum
    {
        InstallSingle = 0,
        InstallAll = 1,
        FileReadyToBeStream = 2,
        AllowToTransferOnly = 3,
        AllowToTransferAndUpdate = 4,
        QueryStatus = 100
    }
    public enum FirmwareInstallModeEnum
    {
        Default = 0,
        FileManualInstall = 1,
        FileAutoInstall = 2,
        DirectoryAutoInstall = 3,
    }

    /// <summary>
    /// UserConnected (4) is the only member not named as a wait. The default, 0, is
    /// WaitConnectionKeyReply.
    /// </summary>
    public enum HWConnectionStateEnum
    {
        WaitConnectionKeyReply = 0,
        WaitServerLoginReply = 1,
        WaitUserLoginServerConnected = 2,
        WaitUserLoginReply = 3,
        UserConnected = 4,
        WaitDisconnectUserReply = 5,
        WaitDisconnectServerReply = 6,
        WaitDisconnectedReboot = 7,
        WaitDisconnectBusy = 8,
        WaitCancelled = 9,
    }
    public enum DESFireConfigurationStatusEnum
    {
        Unknown = 0,
        Disabled = 1,
        Enabled = 2,
    }


    public enum DESFireReaderModeEnum
    {
        ReaderOnly = 0,
        UpdateApplicationKeySets = 1,
        AutoProgramAIDOnDatabaseMatch = 2,
        ForceAutoProgramAID = 3
    }
    /// <summary>
    /// The success codes are 0 and 1, and the error codes run from 128 to 138. Each error therefore
    /// has bit 7 (0x80) set and each success has it clear. A test of value &gt;= ErrorDefault
    /// separates them; for example, 132 (AuthenticationFailed) passes it.
    /// </summary>
    public enum DESFireApplicationIDReaderCommandStatusEnum
    {
        Success = 0,
        SuccessAIdProg = 1,
        ErrorDefault = 128,
        NoTagPresent = 129,
        SameTagAsPreviousReading = 130,
        TagJustRemoved = 131,
        AuthenticationFailed = 132,
        NoLicense = 133,
        NoApplicationId = 134,
        NoTagPresentedAndTimeoutReached = 135,
        CommandCancelled = 136,
        NoApplicationIDOnTag = 137,
        TagNotGenuine_RALSANOTagSignatureFailed = 138
    }
    public enum DisplayModeEnum
    {
        Basic = 0,
        BasicWithLockdown = 1,
        Advanced = 2,
        Lockdown = 3,
        LockdownStatusPanel = 4,
    }

    public enum EncryptionTypeEnum
    {
        RC4 = 0,
        AES = 1,
        Password = 2,
    }

    #region Door Access

    //Door Access Status
    public enum DoorAccessStatusEnum
    {
        Disabled = 0,
        Enabled = 1,
        Unknown = 2,
    }

    //Door Lock Status
    public enum DoorLockStatusEnum
    {
        Unknown = 0,
        Locked = 1,
        LockedOverride = 2,
        Unlocked = 3,
        UnlockedOverride = 4,
        Offline = 6,
    }

    //Door Access Lock
    public enum DoorAccessLockStatusEnum
    {
        Unknown = 0,
        LockedAfterAccess = 1,
        UnlockedForAccess = 2,
    }

    //Door Lockdown Status
    public enum DoorLockdownStatusEnum
    {
        LockDownDeactivated = 0,
        LockDownActivated = 1,
        LockDownOverride = 2,
        Unknown = 3,
    }

    /// <summary>
    /// Only 0, 34 and 35 are named. 34 is the same number DoorCommandEnum uses for
    /// LockDownOverride.
    /// </summary>
    public enum ElevatorCommandEnum
    {
        LockdownUnlock = 0,
        LockdownOverride = 34,
        LockdownDoubleSwipeRequest = 35,

    }


    #endregion //Door Access
}
