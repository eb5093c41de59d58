/*
 * Defines change-tracked data-contract entities for zone behavior templates, zone option templates
 * and the mapping of an option template to a module. Each property setter writes its backing field
 * only when the new value differs, and then raises a matching _IsDirty flag. HasChanges ORs those
 * flags, and ResetState clears them after calling the base reset. Constructors assign defaults
 * through the setters first and call ResetState last, so a fresh instance reports no changes. The
 * concrete classes add only a parameterless constructor, except the mapping, which also names the
 * entity type it maps.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// Tracks only a display name and a hardware id. The constructor sets no defaults, so HWId
    /// starts at 0 and DisplayName at null.
    /// </summary>
    [DataContract]
    public abstract class BaseZoneBehaviorTemplate : BaseEntity, IHWUniversalEntity, ILabeledEntity
    {
        string m_DisplayName;
        int m_HWId;

        /// <summary>
        /// String != compares by value, so assigning an equal string, or null over null, leaves the
        /// flag untouched. Once raised, the flag stays set even if the original value is restored,
        /// until ResetState runs.
        /// </summary>
        [DataMember]
        public virtual string DisplayName
        {
            get { return m_DisplayName; }
            set
            {
                if (m_DisplayName != value)
                {
                    m_DisplayName = value;
                    DisplayName_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// Private setter: only the DisplayName setter raises it and only ResetState lowers it. It
        /// is still a data member, so the flag is serialized along with the value.
        /// </summary>
        [DataMember]
        public virtual bool DisplayName_IsDirty { get; private set; }

        /// <summary>
        /// Same write-if-different pattern as DisplayName; with no default applied, the first
        /// assignment of any non-zero id raises the flag.
        /// </summary>
        [DataMember]
        public virtual int HWId
        {
            get { return m_HWId; }
            set
            {
                if (m_HWId != value)
                {
                    m_HWId = value;
                    HWId_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool HWId_IsDirty { get; private set; }

        /// <summary>
        /// True if either tracked property was assigned a different value since the last
        /// ResetState.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                return DisplayName_IsDirty || HWId_IsDirty;
            }
        }

        /// <summary>
        /// Calls ResetState so a new template starts with both flags false.
        /// </summary>
        public BaseZoneBehaviorTemplate()
        {
            ResetState();
        }

        /// <summary>
        /// Runs the base reset first, then clears this class's flags; right after it HasChanges is
        /// false.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();

            DisplayName_IsDirty = false;
            HWId_IsDirty = false;
        }
    }

    /// <summary>
    /// Concrete, serializable form of the behavior template; all state and change tracking come
    /// from the base class.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ZoneBehaviorTemplate))]
    public class ZoneBehaviorTemplate : BaseZoneBehaviorTemplate, IHWUniversalEntity, ILabeledEntity
    {
        public ZoneBehaviorTemplate() { }
    }
    
    /// <summary>
    /// Holds a display name, a hardware id, nineteen boolean zone options, an integer UnusedOptions
    /// and a padding byte array, each with its own dirty flag.
    /// </summary>
    [DataContract]
    public abstract class BaseZoneOptionTemplate : BaseEntity, IHWUniversalEntity, ILabeledEntity
    {
        string m_DisplayName;
        int m_HWId;
        bool m_CanDisarmEvenIfOpen;
        bool m_CanArmFullEvenIfOpen;
        bool m_CanArmStayEvenIfOpen;
        bool m_CanArmNightEvenIfOpen;
        bool m_GenerateStatusOnMissingModule;
        bool m_BypassAllowedWhenDisarmed;
        bool m_BypassAllowedWhenArmed;
        bool m_RequiresDualKnock;
        bool m_RaiseAlarmOnLeftOpen;
        bool m_RaiseAlarmOnZoneCrossing;
        bool m_ShutdownAfterLimitReached;
        bool m_LogAlarmsInMemory;
        bool m_IndicateAlarmsAtKeypad;
        bool m_IsKeypadAudible;
        bool m_IsKeypadSteady;
        bool m_IsBellAudible;
        bool m_IsBellSteady;
        bool m_DelayBeforeAlarmTransmission;
        bool m_GenerateZoneRestoreOnZoneClose;
        int m_UnusedOptions;

        /// <summary>
        /// Starts null because the constructor never assigns it; the ConfigPadding setter treats
        /// that null specially.
        /// </summary>
        byte[] m_ConfigPadding;

        /// <summary>
        /// Public, static and writable. The constructor reads these when it runs, so changing one
        /// alters the defaults of every template created afterwards, but not of existing ones.
        /// </summary>
        [DataMember]
        public static int HWIdDefaultValue = -1;
        [DataMember]
        public static bool GenerateStatusOnMissingModuleDefaultValue = true;
        [DataMember]
        public static bool BypassAllowedWhenDisarmedDefaultValue = true;
        [DataMember]
        public static bool ShutdownAfterLimitReachedDefaultValue = true;
        [DataMember]
        public static bool LogAlarmsInMemoryDefaultValue = true;
        [DataMember]
        public static bool IndicateAlarmsAtKeypadDefaultValue = true;
        [DataMember]
        public static bool IsKeypadAudibleDefaultValue = true;
        [DataMember]
        public static bool IsKeypadSteadyDefaultValue = true;
        [DataMember]
        public static bool IsBellAudibleDefaultValue = true;
        [DataMember]
        public static bool IsBellSteadyDefaultValue = true;
        /// <summary>
        /// Zero equals the int default, so assigning it in the constructor changes nothing even
        /// before ResetState.
        /// </summary>
        [DataMember]
        public static int UnusedOptionsDefaultValue = 0;

        /// <summary>
        /// Every tracked property below follows this pattern: the flag is raised on a real change
        /// and cleared only by ResetState.
        /// </summary>
        [DataMember]
        public virtual string DisplayName
        {
            get { return m_DisplayName; }
            set
            {
                if (m_DisplayName != value)
                {
                    m_DisplayName = value;
                    DisplayName_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool DisplayName_IsDirty { get; private set; }

        /// <summary>
        /// The constructor sets this to HWIdDefaultValue, -1, instead of the int default 0.
        /// </summary>
        [DataMember]
        public virtual int HWId
        {
            get { return m_HWId; }
            set
            {
                if (m_HWId != value)
                {
                    m_HWId = value;
                    HWId_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool HWId_IsDirty { get; private set; }

        /// <summary>
        /// This and the other options without a DefaultValue field start false, because the
        /// constructor never assigns them.
        /// </summary>
        [DataMember]
        public virtual bool CanDisarmEvenIfOpen
        {
            get { return m_CanDisarmEvenIfOpen; }
            set
            {
                if (m_CanDisarmEvenIfOpen != value)
                {
                    m_CanDisarmEvenIfOpen = value;
                    CanDisarmEvenIfOpen_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool CanDisarmEvenIfOpen_IsDirty { get; private set; }

        [DataMember]
        public virtual bool CanArmFullEvenIfOpen
        {
            get { return m_CanArmFullEvenIfOpen; }
            set
            {
                if (m_CanArmFullEvenIfOpen != value)
                {
                    m_CanArmFullEvenIfOpen = value;
                    CanArmFullEvenIfOpen_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool CanArmFullEvenIfOpen_IsDirty { get; private set; }

        [DataMember]
        public virtual bool CanArmStayEvenIfOpen
        {
            get { return m_CanArmStayEvenIfOpen; }
            set
            {
                if (m_CanArmStayEvenIfOpen != value)
                {
                    m_CanArmStayEvenIfOpen = value;
                    CanArmStayEvenIfOpen_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool CanArmStayEvenIfOpen_IsDirty { get; private set; }

        [DataMember]
        public virtual bool CanArmNightEvenIfOpen
        {
            get { return m_CanArmNightEvenIfOpen; }
            set
            {
                if (m_CanArmNightEvenIfOpen != value)
                {
                    m_CanArmNightEvenIfOpen = value;
                    CanArmNightEvenIfOpen_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool CanArmNightEvenIfOpen_IsDirty { get; private set; }

        [DataMember]
        public virtual bool GenerateStatusOnMissingModule
        {
            get { return m_GenerateStatusOnMissingModule; }
            set
            {
                if (m_GenerateStatusOnMissingModule != value)
                {
                    m_GenerateStatusOnMissingModule = value;
                    GenerateStatusOnMissingModule_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool GenerateStatusOnMissingModule_IsDirty { get; private set; }

        /// <summary>
        /// Defaults to true through its static default, while BypassAllowedWhenArmed has none and
        /// starts false.
        /// </summary>
        [DataMember]
        public virtual bool BypassAllowedWhenDisarmed
        {
            get { return m_BypassAllowedWhenDisarmed; }
            set
            {
                if (m_BypassAllowedWhenDisarmed != value)
                {
                    m_BypassAllowedWhenDisarmed = value;
                    BypassAllowedWhenDisarmed_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool BypassAllowedWhenDisarmed_IsDirty { get; private set; }

        [DataMember]
        public virtual bool BypassAllowedWhenArmed
        {
            get { return m_BypassAllowedWhenArmed; }
            set
            {
                if (m_BypassAllowedWhenArmed != value)
                {
                    m_BypassAllowedWhenArmed = value;
                    BypassAllowedWhenArmed_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool BypassAllowedWhenArmed_IsDirty { get; private set; }

        [DataMember]
        public virtual bool RequiresDualKnock
        {
            get { return m_RequiresDualKnock; }
            set
            {
                if (m_RequiresDualKnock != value)
                {
                    m_RequiresDualKnock = value;
                    RequiresDualKnock_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool RequiresDualKnock_IsDirty { get; private set; }

        [DataMember]
        public virtual bool RaiseAlarmOnLeftOpen
        {
            get { return m_RaiseAlarmOnLeftOpen; }
            set
            {
                if (m_RaiseAlarmOnLeftOpen != value)
                {
                    m_RaiseAlarmOnLeftOpen = value;
                    RaiseAlarmOnLeftOpen_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool RaiseAlarmOnLeftOpen_IsDirty { get; private set; }

        [DataMember]
        public virtual bool RaiseAlarmOnZoneCrossing
        {
            get { return m_RaiseAlarmOnZoneCrossing; }
            set
            {
                if (m_RaiseAlarmOnZoneCrossing != value)
                {
                    m_RaiseAlarmOnZoneCrossing = value;
                    RaiseAlarmOnZoneCrossing_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool RaiseAlarmOnZoneCrossing_IsDirty { get; private set; }

        [DataMember]
        public virtual bool ShutdownAfterLimitReached
        {
            get { return m_ShutdownAfterLimitReached; }
            set
            {
                if (m_ShutdownAfterLimitReached != value)
                {
                    m_ShutdownAfterLimitReached = value;
                    ShutdownAfterLimitReached_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool ShutdownAfterLimitReached_IsDirty { get; private set; }

        [DataMember]
        public virtual bool LogAlarmsInMemory
        {
            get { return m_LogAlarmsInMemory; }
            set
            {
                if (m_LogAlarmsInMemory != value)
                {
                    m_LogAlarmsInMemory = value;
                    LogAlarmsInMemory_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool LogAlarmsInMemory_IsDirty { get; private set; }

        [DataMember]
        public virtual bool IndicateAlarmsAtKeypad
        {
            get { return m_IndicateAlarmsAtKeypad; }
            set
            {
                if (m_IndicateAlarmsAtKeypad != value)
                {
                    m_IndicateAlarmsAtKeypad = value;
                    IndicateAlarmsAtKeypad_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool IndicateAlarmsAtKeypad_IsDirty { get; private set; }

        [DataMember]
        public virtual bool IsKeypadAudible
        {
            get { return m_IsKeypadAudible; }
            set
            {
                if (m_IsKeypadAudible != value)
                {
                    m_IsKeypadAudible = value;
                    IsKeypadAudible_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool IsKeypadAudible_IsDirty { get; private set; }

        [DataMember]
        public virtual bool IsKeypadSteady
        {
            get { return m_IsKeypadSteady; }
            set
            {
                if (m_IsKeypadSteady != value)
                {
                    m_IsKeypadSteady = value;
                    IsKeypadSteady_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool IsKeypadSteady_IsDirty { get; private set; }

        [DataMember]
        public virtual bool IsBellAudible
        {
            get { return m_IsBellAudible; }
            set
            {
                if (m_IsBellAudible != value)
                {
                    m_IsBellAudible = value;
                    IsBellAudible_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool IsBellAudible_IsDirty { get; private set; }

        [DataMember]
        public virtual bool IsBellSteady
        {
            get { return m_IsBellSteady; }
            set
            {
                if (m_IsBellSteady != value)
                {
                    m_IsBellSteady = value;
                    IsBellSteady_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool IsBellSteady_IsDirty { get; private set; }

        [DataMember]
        public virtual bool DelayBeforeAlarmTransmission
        {
            get { return m_DelayBeforeAlarmTransmission; }
            set
            {
                if (m_DelayBeforeAlarmTransmission != value)
                {
                    m_DelayBeforeAlarmTransmission = value;
                    DelayBeforeAlarmTransmission_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool DelayBeforeAlarmTransmission_IsDirty { get; private set; }

        [DataMember]
        public virtual bool GenerateZoneRestoreOnZoneClose
        {
            get { return m_GenerateZoneRestoreOnZoneClose; }
            set
            {
                if (m_GenerateZoneRestoreOnZoneClose != value)
                {
                    m_GenerateZoneRestoreOnZoneClose = value;
                    GenerateZoneRestoreOnZoneClose_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool GenerateZoneRestoreOnZoneClose_IsDirty { get; private set; }

        /// <summary>
        /// An int setting tracked like the booleans. It counts toward HasChanges, so writing a
        /// different value marks the template changed.
        /// </summary>
        [DataMember]
        public virtual int UnusedOptions
        {
            get { return m_UnusedOptions; }
            set
            {
                if (m_UnusedOptions != value)
                {
                    m_UnusedOptions = value;
                    UnusedOptions_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool UnusedOptions_IsDirty { get; private set; }

        /// <summary>
        /// Compares arrays by content rather than by reference. Example: with current {1,2,3} and
        /// new {1,2,4}, the loop starts at the last index, finds 3 != 4 at index 2 and raises the
        /// flag. Assigning a new array {1,2,3} instead raises nothing, even though it is a
        /// different array.
        /// </summary>
        [DataMember]
        public virtual byte[] ConfigPadding
        {
            get { return m_ConfigPadding; }
            set
            {
                // Any assignment while either side is null counts as a change, including null over
                // null and the first array set after construction.
                if (m_ConfigPadding == null || value == null)
                {
                    ConfigPadding_IsDirty = true;
                }
                else if (m_ConfigPadding.Length == value.Length)
                {
                    // Stops at the first differing byte; scanning backwards does not change the
                    // outcome, only where the loop stops.
                    for (int i = value.Length - 1; i >= 0; --i)
                    {
                        if (m_ConfigPadding[i] != value[i])
                        {
                            ConfigPadding_IsDirty = true;
                            break;
                        }
                    }
                }
                else
                {
                    // Arrays of different lengths are treated as changed without comparing bytes.
                    ConfigPadding_IsDirty = true;
                }

                // Stored unconditionally, so the caller's array reference is kept even when no
                // flag is raised. Later writes into that array, or into the one the getter
                // returns, are not seen by the dirty check; assign a new array to record a change.
                m_ConfigPadding = value;
            }
        }
        [DataMember]
        public virtual bool ConfigPadding_IsDirty { get; private set; }

        /// <summary>
        /// True when any of the twenty-three per-property flags is set. A property added to this
        /// class must also get its flag here and in ResetState, or its edits go unreported.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                return DisplayName_IsDirty || CanDisarmEvenIfOpen_IsDirty || CanArmFullEvenIfOpen_IsDirty || CanArmStayEvenIfOpen_IsDirty || CanArmNightEvenIfOpen_IsDirty
                   || GenerateStatusOnMissingModule_IsDirty || BypassAllowedWhenDisarmed_IsDirty || BypassAllowedWhenArmed_IsDirty || RequiresDualKnock_IsDirty
                   || RaiseAlarmOnLeftOpen_IsDirty || RaiseAlarmOnZoneCrossing_IsDirty || ShutdownAfterLimitReached_IsDirty || LogAlarmsInMemory_IsDirty
                   || IndicateAlarmsAtKeypad_IsDirty || IsKeypadAudible_IsDirty || IsKeypadSteady_IsDirty || IsBellAudible_IsDirty || IsBellSteady_IsDirty
                   || DelayBeforeAlarmTransmission_IsDirty || GenerateZoneRestoreOnZoneClose_IsDirty || UnusedOptions_IsDirty || ConfigPadding_IsDirty
                   || HWId_IsDirty;
            }
        }

        /// <summary>
        /// Defaults are written through the setters, which raises their flags: HWId goes from 0 to
        /// -1 and nine booleans go from false to true. The closing ResetState clears those flags,
        /// so it must stay last or a new template would report HasChanges true.
        /// </summary>
        public BaseZoneOptionTemplate()
        {
            HWId = HWIdDefaultValue;
            GenerateStatusOnMissingModule = GenerateStatusOnMissingModuleDefaultValue;
            BypassAllowedWhenDisarmed = BypassAllowedWhenDisarmedDefaultValue;
            ShutdownAfterLimitReached = ShutdownAfterLimitReachedDefaultValue;
            LogAlarmsInMemory = LogAlarmsInMemoryDefaultValue;
            IndicateAlarmsAtKeypad = IndicateAlarmsAtKeypadDefaultValue;
            IsKeypadAudible = IsKeypadAudibleDefaultValue;
            IsKeypadSteady = IsKeypadSteadyDefaultValue;
            IsBellAudible = IsBellAudibleDefaultValue;
            IsBellSteady = IsBellSteadyDefaultValue;
            UnusedOptions = UnusedOptionsDefaultValue;

            ResetState();
        }

        /// <summary>
        /// Clears every flag of this class after the base reset, making the current values the
        /// baseline for HasChanges.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();

            DisplayName_IsDirty = false;
            HWId_IsDirty = false;
            CanDisarmEvenIfOpen_IsDirty = false;
            CanArmFullEvenIfOpen_IsDirty = false;
            CanArmStayEvenIfOpen_IsDirty = false;
            CanArmNightEvenIfOpen_IsDirty = false;
            GenerateStatusOnMissingModule_IsDirty = false;
            BypassAllowedWhenDisarmed_IsDirty = false;
            BypassAllowedWhenArmed_IsDirty = false;
            RequiresDualKnock_IsDirty = false;
            RaiseAlarmOnLeftOpen_IsDirty = false;
            RaiseAlarmOnZoneCrossing_IsDirty = false;
            ShutdownAfterLimitReached_IsDirty = false;
            LogAlarmsInMemory_IsDirty = false;
            IndicateAlarmsAtKeypad_IsDirty = false;
            IsKeypadAudible_IsDirty = false;
            IsKeypadSteady_IsDirty = false;
            IsBellAudible_IsDirty = false;
            IsBellSteady_IsDirty = false;
            DelayBeforeAlarmTransmission_IsDirty = false;
            GenerateZoneRestoreOnZoneClose_IsDirty = false;
            UnusedOptions_IsDirty = false;
            ConfigPadding_IsDirty = false;
        }

        /// <summary>
        /// Reports the option template's entity type as a ushort code; the mapping class below
        /// returns the same code from HWEntityTypeMappingFor.
        /// </summary>
        public override ushort GetHWEntityType()
        {
            return (ushort)EntityTypeEnum.ZoneOptionTemplate;
        }
    }

    /// <summary>
    /// Concrete, serializable form of the option template; defaults and tracking come entirely from
    /// the base class.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ZoneOptionTemplate))]
    public class ZoneOptionTemplate : BaseZoneOptionTemplate, IHWUniversalEntity, ILabeledEntity
    {
        public ZoneOptionTemplate() { }
    }

    /// <summary>
    /// Ties a module id to an entity id that may be null, together with a hardware id, a hardware
    /// state and sync bookkeeping. Each of these is change-tracked like the template properties.
    /// </summary>
    [DataContract]
    public abstract class BaseZoneOptionTemplateModuleMapping : BaseEntity, IHWBoundEntity, IModuleId, IEntityModuleMapping
    {
        Guid m_ModuleId;
        Guid? m_EntityId;
        int m_HWId;
        byte m_HWState;
        /// <summary>
        /// Both versions are stored as int, while LastSyncVersion and CurrentVersion expose them as
        /// UInt32; the AsSigned properties read and write the same fields directly.
        /// </summary>
        int m_LastSyncVersion;
        int m_CurrentVersion;
        byte m_SyncState;

        /// <summary>
        /// Applied by the constructor, so HWState starts at 1 instead of the byte default 0.
        /// </summary>
        [DataMember]
        public static byte HWStateDefaultValue = 1;
        /// <summary>
        /// Declared UInt32 to match the unsigned properties they are assigned to.
        /// </summary>
        [DataMember]
        public static UInt32 LastSyncVersionDefaultValue = 0;
        [DataMember]
        public static UInt32 CurrentVersionDefaultValue = 0;
        [DataMember]
        public static byte SyncStateDefaultValue = 0;

        [DataMember]
        public virtual Guid ModuleId
        {
            get { return m_ModuleId; }
            set
            {
                if (m_ModuleId != value)
                {
                    m_ModuleId = value;
                    ModuleId_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool ModuleId_IsDirty { get; private set; }

        /// <summary>
        /// Nullable comparison: null over null is no change, while null against a value is a
        /// change, so both first setting and clearing the id raise the flag.
        /// </summary>
        [DataMember]
        public virtual Guid? EntityId
        {
            get { return m_EntityId; }
            set
            {
                if (m_EntityId != value)
                {
                    m_EntityId = value;
                    EntityId_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool EntityId_IsDirty { get; private set; }

        [DataMember]
        public virtual int HWId
        {
            get { return m_HWId; }
            set
            {
                if (m_HWId != value)
                {
                    m_HWId = value;
                    HWId_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool HWId_IsDirty { get; private set; }

        [DataMember]
        public virtual byte HWState
        {
            get { return m_HWState; }
            set
            {
                if (m_HWState != value)
                {
                    m_HWState = value;
                    HWState_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool HWState_IsDirty { get; private set; }

        /// <summary>
        /// Converts between UInt32 and the int field by cast, which in the default unchecked
        /// context keeps the bits. For example, setting uint.MaxValue stores -1; reading it back
        /// gives 4294967295, while LastSyncVersionAsSigned reads -1.
        /// </summary>
        [DataMember]
        public virtual UInt32 LastSyncVersion
        {
            get { return (UInt32)m_LastSyncVersion; }
            set
            {
                // Compared in int form, so the signed and unsigned views agree on what counts as a
                // change.
                if (m_LastSyncVersion != (int)value)
                {
                    m_LastSyncVersion = (int)value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// Not a data member, so it is not serialized on its own. It shares the field and
        /// LastSyncVersion_IsDirty with LastSyncVersion, so a write through either view raises the
        /// same flag.
        /// </summary>
        public virtual int LastSyncVersionAsSigned
        {
            get { return m_LastSyncVersion; }
            set
            {
                if (m_LastSyncVersion != value)
                {
                    m_LastSyncVersion = value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool LastSyncVersion_IsDirty { get; private set; }

        /// <summary>
        /// Same int storage, cast and shared flag as LastSyncVersion, here paired with
        /// CurrentVersionAsSigned.
        /// </summary>
        [DataMember]
        public virtual UInt32 CurrentVersion
        {
            get { return (UInt32)m_CurrentVersion; }
            set
            {
                if (m_CurrentVersion != (int)value)
                {
                    m_CurrentVersion = (int)value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }
        public virtual int CurrentVersionAsSigned
        {
            get { return m_CurrentVersion; }
            set
            {
                if (m_CurrentVersion != value)
                {
                    m_CurrentVersion = value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool CurrentVersion_IsDirty { get; private set; }

        [DataMember]
        public virtual byte SyncState
        {
            get { return m_SyncState; }
            set
            {
                if (m_SyncState != value)
                {
                    m_SyncState = value;
                    SyncState_IsDirty = true;
                }
            }
        }
        [DataMember]
        public virtual bool SyncState_IsDirty { get; private set; }

        /// <summary>
        /// Covers all seven mapping flags.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                return ModuleId_IsDirty || EntityId_IsDirty || HWId_IsDirty || HWState_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || SyncState_IsDirty;
            }
        }

        /// <summary>
        /// Applies the four defaults through the setters, and ResetState then clears any flag they
        /// raised. Only HWState actually changes (0 to 1), since the other defaults equal the field
        /// defaults. ModuleId stays Guid.Empty, EntityId null and HWId 0.
        /// </summary>
        public BaseZoneOptionTemplateModuleMapping()
        {
            HWState = HWStateDefaultValue;
            LastSyncVersion = LastSyncVersionDefaultValue;
            CurrentVersion = CurrentVersionDefaultValue;
            SyncState = SyncStateDefaultValue;

            ResetState();
        }

        public override void ResetState()
        {
            base.ResetState();

            ModuleId_IsDirty = false;
            EntityId_IsDirty = false;
            HWId_IsDirty = false;
            HWState_IsDirty = false;
            LastSyncVersion_IsDirty = false;
            CurrentVersion_IsDirty = false;
            SyncState_IsDirty = false;
        }
    }

    /// <summary>
    /// Concrete mapping type; it adds only the entity type the mapping is for.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ZoneOptionTemplateModuleMapping))]
    public class ZoneOptionTemplateModuleMapping : BaseZoneOptionTemplateModuleMapping, IHWBoundEntity, IModuleId, IEntityModuleMapping, IEntityModuleMappingFor
    {
        /// <summary>
        /// Identifies for IEntityModuleMappingFor which entity type this mapping belongs to: the
        /// same code BaseZoneOptionTemplate.GetHWEntityType returns.
        /// </summary>
        public virtual ushort HWEntityTypeMappingFor { get { return (ushort)EntityTypeEnum.ZoneOptionTemplate; } }
        public ZoneOptionTemplateModuleMapping() { }
    }
}
