/*
 * Defines an abstract data-contract entity in which each settable value tracks its own changes.
 * Each setter writes its backing field only when the new value differs, then raises a matching
 * _IsDirty flag. HasChanges ORs those flags together, and ResetState clears them after calling the
 * base reset. The constructor assigns the public static defaults through the setters and then
 * calls ResetState, so a new instance holds its defaults and reports no changes. Two version
 * counters are stored as Int32 but exposed both as UInt32 and as signed views that share one dirty
 * flag.
 */
namespace Dralelin.Core
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public abstract class BaseLockDown : BaseEntity, IHWBoundEntity, IModuleId, ILabeledEntity
    {
        /// <summary>
        /// Public and static, so changing it alters the value that every instance constructed
        /// afterwards starts with, while instances already built keep theirs. The other
        /// DefaultValue fields below work the same way.
        /// </summary>
        [DataMember]
        public static System.Boolean IsValidDefaultValue = false;
        private System.Boolean m_IsValid;

        [DataMember]
        public virtual System.Boolean IsValid
        {
            get
            {
                return m_IsValid;
            }
            set
            {
                // Assigning the current value does nothing, so the flag marks only real changes.
                // The flag is not cleared when the value later returns to its old one: false to
                // true to false stays dirty until ResetState.
                if (m_IsValid != value)
                {
                    m_IsValid = value;
                    IsValid_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The setter is private, so only the IsValid setter and ResetState can change this flag.
        /// Every _IsDirty property below follows the same rule.
        /// </summary>
        [DataMember]
        public virtual System.Boolean IsValid_IsDirty { get; private set; }

        private System.Guid m_ModuleId;

        [DataMember]
        public virtual System.Guid ModuleId
        {
            get
            {
                return m_ModuleId;
            }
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
        public virtual System.Boolean ModuleId_IsDirty { get; private set; }

        [DataMember]
        public static System.Int32 HWIdDefaultValue = 0;
        private System.Int32 m_HWId;

        [DataMember]
        public virtual System.Int32 HWId
        {
            get
            {
                return m_HWId;
            }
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
        public virtual System.Boolean HWId_IsDirty { get; private set; }

        /// <summary>
        /// Unlike the other numeric defaults, this one is nonzero. The constructor's assignment
        /// moves the field from 0 to 1 and sets HWState_IsDirty, which ResetState then clears.
        /// </summary>
        [DataMember]
        public static System.Byte HWStateDefaultValue = 1;
        private System.Byte m_HWState;

        [DataMember]
        public virtual System.Byte HWState
        {
            get
            {
                return m_HWState;
            }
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
        public virtual System.Boolean HWState_IsDirty { get; private set; }

        private System.String m_DisplayName;

        [DataMember]
        public virtual System.String DisplayName
        {
            get
            {
                return m_DisplayName;
            }
            set
            {
                // String != compares contents, so assigning a different string instance with the
                // same characters leaves the flag unset. Null and the empty string count as
                // different values here.
                if (m_DisplayName != value)
                {
                    m_DisplayName = value;
                    DisplayName_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean DisplayName_IsDirty { get; private set; }

        private System.String m_Notes;

        [DataMember]
        public virtual System.String Notes
        {
            get
            {
                return m_Notes;
            }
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
        public virtual System.Boolean Notes_IsDirty { get; private set; }

        private System.String m_Label;

        [DataMember]
        public virtual System.String Label
        {
            get
            {
                return m_Label;
            }
            set
            {
                if (m_Label != value)
                {
                    m_Label = value;
                    Label_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean Label_IsDirty { get; private set; }

        private System.Nullable<System.Guid> m_ScheduleId;

        [DataMember]
        public virtual System.Nullable<System.Guid> ScheduleId
        {
            get
            {
                return m_ScheduleId;
            }
            set
            {
                // Uses the lifted Nullable comparison: null against any Guid counts as a change,
                // and two nulls do not.
                if (m_ScheduleId != value)
                {
                    m_ScheduleId = value;
                    ScheduleId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ScheduleId_IsDirty { get; private set; }

        [DataMember]
        public static System.Int32 ActivationRuleOptionDefaultValue = 0;
        private System.Int32 m_ActivationRuleOption;

        [DataMember]
        public virtual System.Int32 ActivationRuleOption
        {
            get
            {
                return m_ActivationRuleOption;
            }
            set
            {
                if (m_ActivationRuleOption != value)
                {
                    m_ActivationRuleOption = value;
                    ActivationRuleOption_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ActivationRuleOption_IsDirty { get; private set; }

        [DataMember]
        public static System.Boolean ActivationSoftwarePasswordConfirmationDefaultValue = false;
        private System.Boolean m_ActivationSoftwarePasswordConfirmation;

        [DataMember]
        public virtual System.Boolean ActivationSoftwarePasswordConfirmation
        {
            get
            {
                return m_ActivationSoftwarePasswordConfirmation;
            }
            set
            {
                if (m_ActivationSoftwarePasswordConfirmation != value)
                {
                    m_ActivationSoftwarePasswordConfirmation = value;
                    ActivationSoftwarePasswordConfirmation_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ActivationSoftwarePasswordConfirmation_IsDirty { get; private set; }

        [DataMember]
        public static System.Int32 DeactivationRuleOptionDefaultValue = 0;
        private System.Int32 m_DeactivationRuleOption;

        [DataMember]
        public virtual System.Int32 DeactivationRuleOption
        {
            get
            {
                return m_DeactivationRuleOption;
            }
            set
            {
                if (m_DeactivationRuleOption != value)
                {
                    m_DeactivationRuleOption = value;
                    DeactivationRuleOption_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean DeactivationRuleOption_IsDirty { get; private set; }

        [DataMember]
        public static System.Boolean DeactivationSoftwarePasswordConfirmationDefaultValue = false;
        private System.Boolean m_DeactivationSoftwarePasswordConfirmation;

        [DataMember]
        public virtual System.Boolean DeactivationSoftwarePasswordConfirmation
        {
            get
            {
                return m_DeactivationSoftwarePasswordConfirmation;
            }
            set
            {
                if (m_DeactivationSoftwarePasswordConfirmation != value)
                {
                    m_DeactivationSoftwarePasswordConfirmation = value;
                    DeactivationSoftwarePasswordConfirmation_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean DeactivationSoftwarePasswordConfirmation_IsDirty { get; private set; }

        [DataMember]
        public static System.Byte UnusedEntityFlagsDefaultValue = 0;
        private System.Byte m_UnusedEntityFlags;

        [DataMember]
        public virtual System.Byte UnusedEntityFlags
        {
            get
            {
                return m_UnusedEntityFlags;
            }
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
        public virtual System.Boolean UnusedEntityFlags_IsDirty { get; private set; }

        private System.Byte[] m_ConfigPadding;

        [DataMember]
        public virtual System.Byte[] ConfigPadding
        {
            get
            {
                return m_ConfigPadding;
            }
            set
            {
                // Allow null to match default values, otherwise check array size and contents
                if ((m_ConfigPadding == null) || (value == null))
                {
                    // This branch is also reached when both the old and new values are null, so
                    // assigning null always marks the padding dirty, even when it was already
                    // null.
                    ConfigPadding_IsDirty = true;
                }
                else if (m_ConfigPadding.Length == value.Length)
                {
                    // For arrays of equal length, compare from the last byte down and stop at the
                    // first difference. For example, {1,2,3} followed by {1,2,4} sets the flag at
                    // index 2, while a new array {1,2,3} leaves it clear.
                    for (int n = value.Length - 1; n >= 0; n--)
                    {
                        if (m_ConfigPadding[n] != value[n])
                        {
                            ConfigPadding_IsDirty = true;
                            break;
                        }
                    }
                }
                else
                {
                    // Any change in length counts as a change, whatever the contents.
                    ConfigPadding_IsDirty = true;
                }

                // The caller's array reference is kept, not copied, and it is stored whether or
                // not the flag was set. Later changes to its elements are not seen by the flag.
                m_ConfigPadding = value;
            }
        }

        [DataMember]
        public virtual System.Boolean ConfigPadding_IsDirty { get; private set; }

        [DataMember]
        public static System.UInt32 LastSyncVersionDefaultValue = 0;
        /// <summary>
        /// Both the UInt32 property and the signed property below read and write this one Int32, so
        /// they always agree bit for bit.
        /// </summary>
        private System.Int32 m_LastSyncVersion;

        [DataMember]
        public virtual System.UInt32 LastSyncVersion
        {
            get
            {
                // Reinterprets the bits: under the default unchecked conversion, a stored -1 reads
                // as 4294967295, and setting 4294967295 stores -1.
                return (System.UInt32)m_LastSyncVersion;
            }
            set
            {
                if (m_LastSyncVersion != (System.Int32)value)
                {
                    m_LastSyncVersion = (System.Int32)value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Signed view of the same counter. It has no DataMember, so it is not part of the data
        /// contract, and writing it sets the same LastSyncVersion_IsDirty flag as the unsigned
        /// property.
        /// </summary>
        public virtual System.Int32 LastSyncVersionAsSigned
        {
            get
            {
                return m_LastSyncVersion;
            }
            set
            {
                if (m_LastSyncVersion != (System.Int32)value)
                {
                    m_LastSyncVersion = (System.Int32)value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean LastSyncVersion_IsDirty { get; private set; }

        [DataMember]
        public static System.UInt32 CurrentVersionDefaultValue = 0;
        private System.Int32 m_CurrentVersion;

        [DataMember]
        public virtual System.UInt32 CurrentVersion
        {
            get
            {
                return (System.UInt32)m_CurrentVersion;
            }
            set
            {
                if (m_CurrentVersion != (System.Int32)value)
                {
                    m_CurrentVersion = (System.Int32)value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Same pairing as LastSyncVersionAsSigned: it shares m_CurrentVersion and
        /// CurrentVersion_IsDirty with the unsigned property.
        /// </summary>
        public virtual System.Int32 CurrentVersionAsSigned
        {
            get
            {
                return m_CurrentVersion;
            }
            set
            {
                if (m_CurrentVersion != (System.Int32)value)
                {
                    m_CurrentVersion = (System.Int32)value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean CurrentVersion_IsDirty { get; private set; }

        [DataMember]
        public static System.Byte SyncStateDefaultValue = 0;
        private System.Byte m_SyncState;

        [DataMember]
        public virtual System.Byte SyncState
        {
            get
            {
                return m_SyncState;
            }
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
        public virtual System.Boolean SyncState_IsDirty { get; private set; }

        /// <summary>
        /// True when any of the seventeen flags declared in this class is set. Each property setter
        /// above feeds exactly one of them.
        /// </summary>
        public override System.Boolean HasChanges
        {
            get
            {
                return IsValid_IsDirty ||
                    ModuleId_IsDirty ||
                    HWId_IsDirty ||
                    HWState_IsDirty ||
                    DisplayName_IsDirty ||
                    Notes_IsDirty ||
                    Label_IsDirty ||
                    ScheduleId_IsDirty ||
                    ActivationRuleOption_IsDirty ||
                    ActivationSoftwarePasswordConfirmation_IsDirty ||
                    DeactivationRuleOption_IsDirty ||
                    DeactivationSoftwarePasswordConfirmation_IsDirty ||
                    UnusedEntityFlags_IsDirty ||
                    ConfigPadding_IsDirty ||
                    LastSyncVersion_IsDirty ||
                    CurrentVersion_IsDirty ||
                    SyncState_IsDirty;
            }
        }

        public BaseLockDown()
        {
            // These assignments go through the setters, so some flags may be raised here.
            // ModuleId, DisplayName, Notes, Label, ScheduleId and ConfigPadding are not assigned
            // and keep their field defaults; the strings, the nullable and the array stay null.
            IsValid = IsValidDefaultValue;
            HWId = HWIdDefaultValue;
            HWState = HWStateDefaultValue;
            ActivationRuleOption = ActivationRuleOptionDefaultValue;
            ActivationSoftwarePasswordConfirmation = ActivationSoftwarePasswordConfirmationDefaultValue;
            DeactivationRuleOption = DeactivationRuleOptionDefaultValue;
            DeactivationSoftwarePasswordConfirmation = DeactivationSoftwarePasswordConfirmationDefaultValue;
            UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
            LastSyncVersion = LastSyncVersionDefaultValue;
            CurrentVersion = CurrentVersionDefaultValue;
            SyncState = SyncStateDefaultValue;

            // Must stay last. Any assignment after it would leave its flag raised and make a new
            // instance report HasChanges.
            ResetState();
        }

        /// <summary>
        /// Clears every flag declared here without touching the values; the base reset runs first.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();
            IsValid_IsDirty = false;
            ModuleId_IsDirty = false;
            HWId_IsDirty = false;
            HWState_IsDirty = false;
            DisplayName_IsDirty = false;
            Notes_IsDirty = false;
            Label_IsDirty = false;
            ScheduleId_IsDirty = false;
            ActivationRuleOption_IsDirty = false;
            ActivationSoftwarePasswordConfirmation_IsDirty = false;
            DeactivationRuleOption_IsDirty = false;
            DeactivationSoftwarePasswordConfirmation_IsDirty = false;
            UnusedEntityFlags_IsDirty = false;
            ConfigPadding_IsDirty = false;
            LastSyncVersion_IsDirty = false;
            CurrentVersion_IsDirty = false;
            SyncState_IsDirty = false;
        }

        /// <summary>
        /// Returns a fixed entity type code, the same for every instance and for every subclass
        /// that does not override it.
        /// </summary>
        public override System.UInt16 GetHWEntityType()
        {
            return 89;
        }
    }
}
