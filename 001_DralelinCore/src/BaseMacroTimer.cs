/*
 * Stores the configuration and sync fields of a macro-timer entity and tracks, per field, whether
 * it has changed since the last reset. Every setter compares the incoming value with the stored
 * one and raises that field's _IsDirty flag only on a real change. Only ResetState clears the
 * flags, so a field set back to its earlier value stays dirty. HasChanges ORs all twenty flags.
 * The constructor pushes the static defaults through the setters and then calls ResetState, so a
 * new instance starts with its defaults and no raised flags; each unsigned value lives in a signed
 * field shared with an AsSigned twin.
 */
namespace Dralelin.Core
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Abstract: every field, default and dirty rule of a macro timer is defined here, and the
    /// concrete MacroTimer only inherits them.
    /// </summary>
    [DataContract]
    public abstract class BaseMacroTimer : BaseEntity,
        IHWBoundEntity,
        IModuleId,
        IStandardEntity,
        ILabeledEntity
    {
        #region IsValid

        /// <summary>
        /// Starts false by the language default, so the constructor's assignment of the default
        /// true is a real change and raises IsValid_IsDirty until ResetState lowers it again.
        /// </summary>
        private bool m_IsValid;

        [DataMember]
        public virtual bool IsValid
        {
            get { return m_IsValid; }
            set
            {
                // This guard is what makes the flag mean "actually changed": assigning the current
                // value again, e.g. IsValid = true twice, leaves the flag as it was; every scalar
                // property below follows the same pattern.
                if (m_IsValid != value)
                {
                    m_IsValid = value;
                    // Once raised, the flag stays true even if the value is later set back to what
                    // it was.
                    IsValid_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The private setter means only this class's setters and ResetState can change the flag;
        /// everything else can only read it.
        /// </summary>
        [DataMember]
        public virtual bool IsValid_IsDirty { get; private set; }

        /// <summary>
        /// The constructor reads this public static when building each instance, so changing it
        /// alters the starting value of instances built afterwards and leaves existing ones
        /// untouched; the other DefaultValue statics behave the same way.
        /// </summary>
        [DataMember]
        public static bool IsValidDefaultValue = true;

        #endregion // IsValid

        #region DisplayName

        private string m_DisplayName;

        [DataMember]
        public virtual string DisplayName
        {
            get { return m_DisplayName; }
            set
            {
                // String inequality compares contents, so assigning an equal string that is a
                // different object does not mark DisplayName dirty; null over null is also no
                // change.
                if (m_DisplayName != value)
                {
                    m_DisplayName = value;
                    DisplayName_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool DisplayName_IsDirty { get; private set; }

        #endregion // DisplayName

        #region Notes

        /// <summary>
        /// Not assigned by the constructor, so Notes starts null, as does DisplayName.
        /// </summary>
        private string m_Notes;

        [DataMember]
        public virtual string Notes
        {
            get { return m_Notes; }
            set
            {
                if (m_Notes != value)
                {
                    m_Notes = value;
                    Notes_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool Notes_IsDirty { get; private set; }

        #endregion // Notes

        #region HWId

        private int m_HWId;

        [DataMember]
        public virtual int HWId 
        { 
            get { return m_HWId; } 
            set 
            { 
                // HWId is a plain int with no unsigned view, unlike the version and owner fields
                // below.
                if (m_HWId != value)
                {
                    m_HWId = value;
                    HWId_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// A default of -1 rather than the int default 0, so the constructor's assignment changes
        /// m_HWId and raises HWId_IsDirty, which ResetState then clears.
        /// </summary>
        [DataMember]
        public static int HWIdDefaultValue = -1;

        [DataMember]
        public virtual bool HWId_IsDirty { get; private set; }


        #endregion // HWId

        #region HWState

        private byte m_HWState;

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

        /// <summary>
        /// With a default of 1 against a field that starts at 0, the constructor's assignment is a
        /// real change that ResetState has to undo.
        /// </summary>
        [DataMember]
        public static byte HWStateDefaultValue = 1;

        [DataMember]
        public virtual bool HWState_IsDirty { get; private set; }

        #endregion // HWState

        #region ModuleId

        /// <summary>
        /// Never assigned by the constructor, so ModuleId stays Guid.Empty until set; assigning
        /// Guid.Empty at that point counts as no change and leaves the flag clear.
        /// </summary>
        private Guid m_ModuleId;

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

        #endregion // ModuleId

        #region LastSyncVersion

        /// <summary>
        /// The unsigned LastSyncVersion is kept in this signed int; the UInt32 view and the
        /// AsSigned view below reinterpret the same 32 bits.
        /// </summary>
        private int m_LastSyncVersion;

        [DataMember]
        public virtual UInt32 LastSyncVersion 
        { 
            // The cast reinterprets the bits rather than checking range, so a stored -1 reads back
            // as 4294967295.
            get { return (UInt32)m_LastSyncVersion; } 
            set 
            {
                // The comparison is done on the signed form so both views agree on what counts as
                // a change; in the default unchecked context (int)value wraps, e.g. 3000000000 is
                // stored as -1294967296.
                if (m_LastSyncVersion != (int)value)
                {
                    m_LastSyncVersion = (int)value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// This second view has no DataMember, so serialization sees only the unsigned form;
        /// writing either view raises the same LastSyncVersion_IsDirty, and setting this to -1
        /// makes LastSyncVersion read 4294967295.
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
 
        /// <summary>
        /// Equals the field's starting value of 0, so the constructor's assignment is no change
        /// here.
        /// </summary>
        [DataMember]
        public static UInt32 LastSyncVersionDefaultValue = 0;

        [DataMember]
        public virtual bool LastSyncVersion_IsDirty { get; private set; }

        #endregion // LastSyncVersion

        #region CurrentVersion

        /// <summary>
        /// Same shared signed storage as LastSyncVersion: CurrentVersion and CurrentVersionAsSigned
        /// both read and write this field and raise one flag.
        /// </summary>
        private int m_CurrentVersion;

        [DataMember]
        public virtual UInt32 CurrentVersion 
        { 
            get { return (UInt32)m_CurrentVersion;    } 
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
        public static UInt32 CurrentVersionDefaultValue = 0;

        [DataMember]
        public virtual bool CurrentVersion_IsDirty { get; private set; }

        #endregion // CurrentVersion

        #region ReloadValue

        /// <summary>
        /// Shared by ReloadValue and ReloadValueAsSigned, which reinterpret the same bits and raise
        /// the same flag.
        /// </summary>
        private int m_ReloadValue;

        [DataMember]
        public virtual UInt32 ReloadValue 
        { 
            get { return (UInt32)m_ReloadValue; } 
            set 
            {
                if (m_ReloadValue != (int)value)
                {
                    m_ReloadValue = (int)value;
                    ReloadValue_IsDirty = true;
                }
            }
        }

        public virtual int ReloadValueAsSigned
        {
            get { return m_ReloadValue; }
            set
            {
                if (m_ReloadValue != value)
                {
                    m_ReloadValue = value;
                    ReloadValue_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static UInt32 ReloadValueDefaultValue = 0;

        [DataMember]
        public virtual bool ReloadValue_IsDirty { get; private set; }

        #endregion // ReloadValue

        #region AutoReloadOnBootUp

        private bool m_AutoReloadOnBootUp;

        [DataMember]
        public virtual bool AutoReloadOnBootUp 
        { 
            get { return m_AutoReloadOnBootUp; } 
            set 
            {
                if (m_AutoReloadOnBootUp != value)
                {
                    m_AutoReloadOnBootUp = value;
                    AutoReloadOnBootUp_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Equals the bool default, so the constructor leaves AutoReloadOnBootUp_IsDirty unraised;
        /// Periodic's default behaves the same way.
        /// </summary>
        [DataMember]
        public static bool AutoReloadOnBootUpDefaultValue = false;

        [DataMember]
        public virtual bool AutoReloadOnBootUp_IsDirty { get; private set; }

        #endregion // AutoReloadOnBootUp

        #region Periodic

        private bool m_Periodic;

        [DataMember]
        public virtual bool Periodic 
        { 
            get { return m_Periodic; } 
            set 
            {
                if (m_Periodic != value)
                {
                    m_Periodic = value;
                    Periodic_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static bool PeriodicDefaultValue = false;

        [DataMember]
        public virtual bool Periodic_IsDirty { get; private set; }

        #endregion // Periodic

        #region UnusedEntityFlags

        private byte m_UnusedEntityFlags;

        [DataMember]
        public virtual byte UnusedEntityFlags 
        { 
            get { return m_UnusedEntityFlags; } 
            set 
            {
                if (m_UnusedEntityFlags != value)
                {
                    m_UnusedEntityFlags = value;
                    UnusedEntityFlags_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static byte UnusedEntityFlagsDefaultValue = 0;

        [DataMember]
        public virtual bool UnusedEntityFlags_IsDirty { get; private set; }

        #endregion // UnusedEntityFlags

        #region UnusedOptions

        private byte m_UnusedOptions;

        [DataMember]
        public virtual byte UnusedOptions 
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
        public static byte UnusedOptionsDefaultValue = 0;

        [DataMember]
        public virtual bool UnusedOptions_IsDirty { get; private set; }

        #endregion // UnusedOptions

        #region ConfigPadding

        /// <summary>
        /// Not assigned by the constructor, so ConfigPadding starts null and the first assignment
        /// of anything, even null, marks it dirty.
        /// </summary>
        private byte[] m_ConfigPadding;

        [DataMember]
        public virtual byte[] ConfigPadding 
        { 
            get { return m_ConfigPadding; } 
            set 
            {
                // Any assignment involving null on either side counts as a change, including null
                // over null, so the flag rises even when nothing differs.
                if (m_ConfigPadding == null || value == null)
                {
                    ConfigPadding_IsDirty = true;   
                }
                else
                {
                    // A length difference is a change without any byte being examined; equal
                    // lengths fall through to the element comparison.
                    if (m_ConfigPadding.Length == value.Length)
                    {
                        // Walks from the last byte to the first and stops at the first mismatch:
                        // old {0,0,0} against new {0,5,0} checks index 2 and then finds the
                        // difference at index 1; identical contents leave the flag as it was.
                        for(int i = value.Length-1; i >= 0; --i)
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
                        ConfigPadding_IsDirty = true;
                    }
                }
                // Runs in every branch, so the stored reference always becomes the caller's array,
                // which is not copied; later edits made through that array change ConfigPadding
                // without raising the flag.
                m_ConfigPadding = value;
            }
        }

        [DataMember]
        public virtual bool ConfigPadding_IsDirty { get; private set; }

        #endregion // ConfigPadding

        #region SyncState

        private byte m_SyncState;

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
        public static byte SyncStateDefaultValue = 0;

        [DataMember]
        public virtual bool SyncState_IsDirty { get; private set; }

        #endregion // SyncState

        #region OwnerHWSerialNumber

        /// <summary>
        /// Shared by OwnerHWSerialNumber and OwnerHWSerialNumberAsSigned, which reinterpret the
        /// same 32 bits and raise one flag.
        /// </summary>
        private int m_OwnerHWSerialNumber;

        [DataMember]
        public virtual UInt32 OwnerHWSerialNumber 
        { 
            get { return (UInt32)m_OwnerHWSerialNumber;  } 
            set 
            {
                if (m_OwnerHWSerialNumber != (int)value)
                {
                    m_OwnerHWSerialNumber = (int)value;
                    OwnerHWSerialNumber_IsDirty = true;
                }
            }
        }

        public virtual int OwnerHWSerialNumberAsSigned
        {
            get { return m_OwnerHWSerialNumber; }
            set
            {
                if (m_OwnerHWSerialNumber != value)
                {
                    m_OwnerHWSerialNumber = value;
                    OwnerHWSerialNumber_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static UInt32 OwnerHWSerialNumberDefaultValue = 0;

        [DataMember]
        public virtual bool OwnerHWSerialNumber_IsDirty { get; private set; }

        #endregion // OwnerHWSerialNumber

        #region OwnerEntityType

        /// <summary>
        /// The 16-bit counterpart of the signed storage: the UInt16 OwnerEntityType is held in a
        /// short.
        /// </summary>
        private short m_OwnerEntityType;

        [DataMember]
        public virtual UInt16 OwnerEntityType 
        { 
            get { return (UInt16)m_OwnerEntityType;  } 
            set 
            {
                // In the default unchecked context the (short) cast wraps: setting 40000 stores
                // -25536, after which OwnerEntityType reads 40000 and OwnerEntityTypeAsSigned
                // reads -25536.
                if (m_OwnerEntityType != (short)value)
                {
                    m_OwnerEntityType = (short)value;
                    OwnerEntityType_IsDirty = true;
                }
            }
        }

        public virtual short OwnerEntityTypeAsSigned
        {
            get { return m_OwnerEntityType; }
            set
            {
                if (m_OwnerEntityType != value)
                {
                    m_OwnerEntityType = value;
                    OwnerEntityType_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static UInt16 OwnerEntityTypeDefaultValue = 0;

        [DataMember]
        public virtual bool OwnerEntityType_IsDirty { get; private set; }

        #endregion // OwnerEntityType

        #region OwnerHWId

        /// <summary>
        /// Shared by OwnerHWId and OwnerHWIdAsSigned, with the same 32-bit reinterpretation and one
        /// dirty flag.
        /// </summary>
        private int m_OwnerHWId;

        [DataMember]
        public virtual UInt32 OwnerHWId 
        { 
            get { return (UInt32)m_OwnerHWId; } 
            set 
            {
                if (m_OwnerHWId != (int)value)
                {
                    m_OwnerHWId = (int)value;
                    OwnerHWId_IsDirty = true;
                }
            }
        }

        public virtual int OwnerHWIdAsSigned
        {
            get { return m_OwnerHWId; }
            set
            {
                if (m_OwnerHWId != value)
                {
                    m_OwnerHWId = value;
                    OwnerHWId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static UInt32 OwnerHWIdDefaultValue = 0;

        [DataMember]
        public virtual bool OwnerHWId_IsDirty { get; private set; }

        #endregion // OwnerHWId

        #region ScenarioNumber

        private byte m_ScenarioNumber;

        [DataMember]
        public virtual byte ScenarioNumber 
        { 
            get { return m_ScenarioNumber; } 
            set 
            {
                if (m_ScenarioNumber != value)
                {
                    m_ScenarioNumber = value;
                    ScenarioNumber_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static byte ScenarioNumberDefaultValue = 0;

        [DataMember]
        public virtual bool ScenarioNumber_IsDirty { get; private set; }

        #endregion // ScenarioNumber

        #region ScenarioIndex

        /// <summary>
        /// Same 16-bit storage as OwnerEntityType: values above 32767 written through ScenarioIndex
        /// show up negative in ScenarioIndexAsSigned.
        /// </summary>
        private short m_ScenarioIndex;

        [DataMember]
        public virtual UInt16 ScenarioIndex 
        { 
            get { return (UInt16)m_ScenarioIndex; } 
            set 
            {
                if (m_ScenarioIndex != (short)value)
                {
                    m_ScenarioIndex = (short)value;
                    ScenarioIndex_IsDirty = true;
                }
            }
        }

        public virtual short ScenarioIndexAsSigned
        {
            get { return m_ScenarioIndex; }
            set
            {
                if (m_ScenarioIndex != value)
                {
                    m_ScenarioIndex = value;
                    ScenarioIndex_IsDirty = true;
                }
            }
        }

        [DataMember]
        public static UInt16 ScenarioIndexDefaultValue = 0;

        [DataMember]
        public virtual bool ScenarioIndex_IsDirty { get; private set; }

        #endregion // ScenarioIndex

        #region class config

        /// <summary>
        /// Built only from the flags declared in this class and does not consult base.HasChanges,
        /// so anything tracked by BaseEntity has no effect on this result.
        /// </summary>
        override public bool HasChanges
        {
            get
            {
                // One raised flag is enough. A new property needs its flag added here and in
                // ResetState, and its default set in the constructor; otherwise its changes will
                // not show up in HasChanges.
                return        IsValid_IsDirty
                            || DisplayName_IsDirty
                            || Notes_IsDirty
                            || HWId_IsDirty
                            || HWState_IsDirty
                            || ModuleId_IsDirty
                            || LastSyncVersion_IsDirty
                            || CurrentVersion_IsDirty
                            || ReloadValue_IsDirty
                            || AutoReloadOnBootUp_IsDirty
                            || Periodic_IsDirty
                            || UnusedEntityFlags_IsDirty
                            || UnusedOptions_IsDirty
                            || ConfigPadding_IsDirty
                            || SyncState_IsDirty
                            || OwnerHWSerialNumber_IsDirty
                            || OwnerEntityType_IsDirty
                            || OwnerHWId_IsDirty
                            || ScenarioNumber_IsDirty
                            || ScenarioIndex_IsDirty
                            ;
            }
        }

        #endregion // class config

        #region Constructor

        /// <summary>
        /// Order matters: the defaults go through the setters first, which raises flags such as
        /// IsValid (false to true), HWId (0 to -1) and HWState (0 to 1), and ResetState runs last
        /// to clear them, so this class's HasChanges starts false.
        /// </summary>
        public BaseMacroTimer()
        {
            // DisplayName, Notes, ModuleId and ConfigPadding are not assigned here and keep null,
            // null, Guid.Empty and null respectively.
            IsValid = IsValidDefaultValue;
            HWId = HWIdDefaultValue;
            HWState = HWStateDefaultValue;
            LastSyncVersion = LastSyncVersionDefaultValue;
            CurrentVersion = CurrentVersionDefaultValue;
            ReloadValue = ReloadValueDefaultValue;
            AutoReloadOnBootUp = AutoReloadOnBootUpDefaultValue;
            Periodic = PeriodicDefaultValue;
            UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
            UnusedOptions = UnusedOptionsDefaultValue;
            SyncState = SyncStateDefaultValue;
            OwnerHWSerialNumber = OwnerHWSerialNumberDefaultValue;
            OwnerEntityType = OwnerEntityTypeDefaultValue;
            OwnerHWId = OwnerHWIdDefaultValue;
            ScenarioNumber = ScenarioNumberDefaultValue;
            ScenarioIndex = ScenarioIndexDefaultValue;
            // ResetState is virtual, so a derived override runs here, before the derived
            // constructor's body.
            ResetState();
        }

        #endregion // Constructor

        #region methods

        /// <summary>
        /// Calls the base reset first, then lowers every flag declared here; field values are left
        /// untouched, so the current values become the new unchanged baseline.
        /// </summary>
        override public void ResetState()
        {
            base.ResetState();
            IsValid_IsDirty = false;
            DisplayName_IsDirty = false;
            Notes_IsDirty = false;
            HWId_IsDirty = false;
            HWState_IsDirty = false;
            ModuleId_IsDirty = false;
            LastSyncVersion_IsDirty = false;
            CurrentVersion_IsDirty = false;
            ReloadValue_IsDirty = false;
            AutoReloadOnBootUp_IsDirty = false;
            Periodic_IsDirty = false;
            UnusedEntityFlags_IsDirty = false;
            UnusedOptions_IsDirty = false;
            ConfigPadding_IsDirty = false;
            SyncState_IsDirty = false;
            OwnerHWSerialNumber_IsDirty = false;
            OwnerEntityType_IsDirty = false;
            OwnerHWId_IsDirty = false;
            ScenarioNumber_IsDirty = false;
            ScenarioIndex_IsDirty = false;
        }

        override public UInt16 GetHWEntityType()
        {
            // A fixed code returned for every instance, whatever the field values.
            return 78;
        }

        #endregion // methods

    }

}
