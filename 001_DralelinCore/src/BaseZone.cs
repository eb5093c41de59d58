using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// This is the base class for all generated zone entities. It
    /// has all of the zone Schema values and interface implementations in it.
    /// 
    /// We only store values as types we need to save space, and we expose the properties
    /// at the types we actually will use.
    /// </summary>
    [DataContract]
    public abstract class BaseZone : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
        /// <summary>Default value of the IsValid property.</summary>
        [DataMember]
        public static bool IsValidDefaultValue = true;

        /// <summary>Default value of the HWId property.</summary>
        [DataMember]
        public static int HWIdDefaultValue = -1;

        /// <summary>Default value of the HWState property.</summary>
        [DataMember]
        public static byte HWStateDefaultValue = 1;

        /// <summary>Default value of the DualKnockDelay property.</summary>
        [DataMember]
        public static byte DualKnockDelayDefaultValue = 30;

        /// <summary>Default value of the LeftOpenDelay property.</summary>
        [DataMember]
        public static ushort LeftOpenDelayDefaultValue = 30;

        /// <summary>Default value of the EntityType property.</summary>
        [DataMember]
        public static short EntityTypeDefaultValue = 9;

        /// <summary>Default value of the LastSyncVersion property.</summary>
        [DataMember]
        public static uint LastSyncVersionDefaultValue = 0;

        /// <summary>Default value of the CurrentVersion property.</summary>
        [DataMember]
        public static uint CurrentVersionDefaultValue = 0;

        /// <summary>Default value of the UnusedEntityFlags property.</summary>
        [DataMember]
        public static byte UnusedEntityFlagsDefaultValue = 0;

        /// <summary>Default value of the UnusedOptions property.</summary>
        [DataMember]
        public static short UnusedOptionsDefaultValue = 0;

        /// <summary>Default value of the SyncState property.</summary>
        [DataMember]
        public static byte SyncStateDefaultValue = 0;

        /// <summary>
        /// These backing fields hold the narrower or signed storage types. The public properties
        /// convert on every read and write, and the dirty flags track changes to these fields.
        /// </summary>
        private bool m_IsValid;
        private string m_DisplayName;
        private string m_Notes;
        private int m_HWId;
        private byte m_HWState;
        private Guid? m_InputId;
        private Guid m_ModuleId;
        private bool m_IsFireZone;
        private bool m_ReduceExitDelayOnClose;
        private bool m_ChimeKeypadOnZoneOpen;
        private bool m_ChimeKeypadOnZoneClose;
        private bool m_SquawkBellOnZoneOpen;
        private bool m_SquawkBellOnZoneClose;
        private Guid? m_ZoneBehaviorTemplateId;
        private Guid? m_ZoneOptionTemplateId;
        private string m_AlarmCIDReportCode;
        private string m_AlarmCIDRestoreCode;
        private string m_AlarmSIAReportCode;
        private string m_AlarmSIARestoreCode;
        private Guid? m_TamperBehaviorTemplateId;
        private Guid? m_TamperOptionTemplateId;
        private string m_TamperCIDReportCode;
        private string m_TamperCIDRestoreCode;
        private string m_TamperSIAReportCode;
        private string m_TamperSIARestoreCode;
        private Guid? m_TroubleBehaviorTemplateId;
        private Guid? m_TroubleOptionTemplateId;
        private string m_TroubleCIDReportCode;
        private string m_TroubleCIDRestoreCode;
        private string m_TroubleSIAReportCode;
        private string m_TroubleSIARestoreCode;
        private short? m_BypassDelay;
        private Guid? m_ScheduleId;
        private byte? m_DualKnockDelay;
        private short? m_LeftOpenDelay;
        private short m_EntityType;
        private int m_LastSyncVersion;
        private int m_CurrentVersion;
        private byte m_UnusedEntityFlags;
        private short m_UnusedOptions;
        /// <summary>
        /// ConfigPadding starts as null and is not set by the constructor. The first assignment of
        /// any array, or of null, marks it dirty.
        /// </summary>
        private byte[] m_ConfigPadding;
        private byte m_SyncState;

        /// <summary>The field associated with the IsValid property.</summary>
        [DataMember]
        public virtual bool IsValid
        {
            get { return m_IsValid; }
            set
            {
                // Assigning the current value leaves the flag untouched. Setting a field back to
                // its earlier value after a change does not clear the flag; only ResetState does.
                if (m_IsValid != value)
                {
                    m_IsValid = value;
                    IsValid_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the IsValid property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool IsValid_IsDirty { get; private set; }

        /// <summary>The field associated with the DisplayName property.</summary>
        [DataMember]
        public virtual string DisplayName
        {
            get { return m_DisplayName; }
            set
            {
                // String inequality compares contents ordinally, so assigning an equal string
                // instance does not mark the field dirty. Null and an empty string count as
                // different values.
                if (m_DisplayName != value)
                {
                    m_DisplayName = value;
                    DisplayName_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the DisplayName property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool DisplayName_IsDirty { get; private set; }

        /// <summary>The field associated with the Notes property.</summary>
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

        /// <summary>Has the field associated with the Notes property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool Notes_IsDirty { get; private set; }

        /// <summary>The field associated with the HWId property.</summary>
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

        /// <summary>Has the field associated with the HWId property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool HWId_IsDirty { get; private set; }

        /// <summary>The field associated with the HWState property.</summary>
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

        /// <summary>Has the field associated with the HWState property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool HWState_IsDirty { get; private set; }

        /// <summary>The field associated with the InputId property.</summary>
        [DataMember]
        public virtual Guid? InputId
        {
            get { return m_InputId; }
            set
            {
                // Null and Guid.Empty count as different values, so moving between them marks the
                // field dirty.
                if (m_InputId != value)
                {
                    m_InputId = value;
                    InputId_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the InputId property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool InputId_IsDirty { get; private set; }

        /// <summary>The field associated with the ModuleId property.</summary>
        [DataMember]
        public virtual Guid ModuleId
        {
            get { return m_ModuleId; }
            set
            {
                // ModuleId is not nullable and is not set by the constructor, so a new zone starts
                // at Guid.Empty.
                if (m_ModuleId != value)
                {
                    m_ModuleId = value;
                    ModuleId_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the ModuleId property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool ModuleId_IsDirty { get; private set; }

        /// <summary>The field associated with the IsFireZone property.</summary>
        [DataMember]
        public virtual bool IsFireZone
        {
            get { return m_IsFireZone; }
            set
            {
                if (m_IsFireZone != value)
                {
                    m_IsFireZone = value;
                    IsFireZone_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the IsFireZone property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool IsFireZone_IsDirty { get; private set; }

        /// <summary>The field associated with the ReduceExitDelayOnClose property.</summary>
        [DataMember]
        public virtual bool ReduceExitDelayOnClose
        {
            get { return m_ReduceExitDelayOnClose; }
            set
            {
                if (m_ReduceExitDelayOnClose != value)
                {
                    m_ReduceExitDelayOnClose = value;
                    ReduceExitDelayOnClose_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the ReduceExitDelayOnClose property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool ReduceExitDelayOnClose_IsDirty { get; private set; }

        /// <summary>The field associated with the ChimeKeypadOnZoneOpen property.</summary>
        [DataMember]
        public virtual bool ChimeKeypadOnZoneOpen
        {
            get { return m_ChimeKeypadOnZoneOpen; }
            set
            {
                if (m_ChimeKeypadOnZoneOpen != value)
                {
                    m_ChimeKeypadOnZoneOpen = value;
                    ChimeKeypadOnZoneOpen_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the ChimeKeypadOnZoneOpen property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool ChimeKeypadOnZoneOpen_IsDirty { get; private set; }

        /// <summary>The field associated with the ChimeKeypadOnZoneClose property.</summary>
        [DataMember]
        public virtual bool ChimeKeypadOnZoneClose
        {
            get { return m_ChimeKeypadOnZoneClose; }
            set
            {
                if (m_ChimeKeypadOnZoneClose != value)
                {
                    m_ChimeKeypadOnZoneClose = value;
                    ChimeKeypadOnZoneClose_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the ChimeKeypadOnZoneClose property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool ChimeKeypadOnZoneClose_IsDirty { get; private set; }

        /// <summary>The field associated with the SquawkBellOnZoneOpen property.</summary>
        [DataMember]
        public virtual bool SquawkBellOnZoneOpen
        {
            get { return m_SquawkBellOnZoneOpen; }
            set
            {
                if (m_SquawkBellOnZoneOpen != value)
                {
                    m_SquawkBellOnZoneOpen = value;
                    SquawkBellOnZoneOpen_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the SquawkBellOnZoneOpen property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool SquawkBellOnZoneOpen_IsDirty { get; private set; }

        /// <summary>The field associated with the SquawkBellOnZoneClose property.</summary>
        [DataMember]
        public virtual bool SquawkBellOnZoneClose
        {
            get { return m_SquawkBellOnZoneClose; }
            set
            {
                if (m_SquawkBellOnZoneClose != value)
                {
                    m_SquawkBellOnZoneClose = value;
                    SquawkBellOnZoneClose_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the SquawkBellOnZoneClose property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool SquawkBellOnZoneClose_IsDirty { get; private set; }

        /// <summary>The field associated with the ZoneBehaviorTemplateId property.</summary>
        [DataMember]
        public virtual Guid? ZoneBehaviorTemplateId
        {
            get { return m_ZoneBehaviorTemplateId; }
            set
            {
                if (m_ZoneBehaviorTemplateId != value)
                {
                    m_ZoneBehaviorTemplateId = value;
                    ZoneBehaviorTemplateId_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the ZoneBehaviorTemplateId property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool ZoneBehaviorTemplateId_IsDirty { get; private set; }

        /// <summary>The field associated with the ZoneOptionTemplateId property.</summary>
        [DataMember]
        public virtual Guid? ZoneOptionTemplateId
        {
            get { return m_ZoneOptionTemplateId; }
            set
            {
                if (m_ZoneOptionTemplateId != value)
                {
                    m_ZoneOptionTemplateId = value;
                    ZoneOptionTemplateId_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the ZoneOptionTemplateId property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool ZoneOptionTemplateId_IsDirty { get; private set; }

        /// <summary>The field associated with the AlarmCIDReportCode property.</summary>
        [DataMember]
        public virtual string AlarmCIDReportCode
        {
            get { return m_AlarmCIDReportCode; }
            set
            {
                if (m_AlarmCIDReportCode != value)
                {
                    m_AlarmCIDReportCode = value;
                    AlarmCIDReportCode_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the AlarmCIDReportCode property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool AlarmCIDReportCode_IsDirty { get; private set; }

        /// <summary>The field associated with the AlarmCIDRestoreCode property.</summary>
        [DataMember]
        public virtual string AlarmCIDRestoreCode
        {
            get { return m_AlarmCIDRestoreCode; }
            set
            {
                if (m_AlarmCIDRestoreCode != value)
                {
                    m_AlarmCIDRestoreCode = value;
                    AlarmCIDRestoreCode_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the AlarmCIDRestoreCode property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool AlarmCIDRestoreCode_IsDirty { get; private set; }

        /// <summary>The field associated with the AlarmSIAReportCode property.</summary>
        [DataMember]
        public virtual string AlarmSIAReportCode
        {
            get { return m_AlarmSIAReportCode; }
            set
            {
                if (m_AlarmSIAReportCode != value)
                {
                    m_AlarmSIAReportCode = value;
                    AlarmSIAReportCode_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the AlarmSIAReportCode property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool AlarmSIAReportCode_IsDirty { get; private set; }

        /// <summary>The field associated with the AlarmSIARestoreCode property.</summary>
        [DataMember]
        public virtual string AlarmSIARestoreCode
        {
            get { return m_AlarmSIARestoreCode; }
            set
            {
                if (m_AlarmSIARestoreCode != value)
                {
                    m_AlarmSIARestoreCode = value;
                    AlarmSIARestoreCode_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the AlarmSIARestoreCode property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool AlarmSIARestoreCode_IsDirty { get; private set; }

        /// <summary>The field associated with the TamperBehaviorTemplateId property.</summary>
        [DataMember]
        public virtual Guid? TamperBehaviorTemplateId
        {
            get { return m_TamperBehaviorTemplateId; }
            set
            {
                if (m_TamperBehaviorTemplateId != value)
                {
                    m_TamperBehaviorTemplateId = value;
                    TamperBehaviorTemplateId_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the TamperBehaviorTemplateId property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool TamperBehaviorTemplateId_IsDirty { get; private set; }

        /// <summary>The field associated with the TamperOptionTemplateId property.</summary>
        [DataMember]
        public virtual Guid? TamperOptionTemplateId
        {
            get { return m_TamperOptionTemplateId; }
            set
            {
                if (m_TamperOptionTemplateId != value)
                {
                    m_TamperOptionTemplateId = value;
                    TamperOptionTemplateId_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the TamperOptionTemplateId property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool TamperOptionTemplateId_IsDirty { get; private set; }

        /// <summary>The field associated with the TamperCIDReportCode property.</summary>
        [DataMember]
        public virtual string TamperCIDReportCode
        {
            get { return m_TamperCIDReportCode; }
            set
            {
                if (m_TamperCIDReportCode != value)
                {
                    m_TamperCIDReportCode = value;
                    TamperCIDReportCode_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the TamperCIDReportCode property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool TamperCIDReportCode_IsDirty { get; private set; }

        /// <summary>The field associated with the TamperCIDRestoreCode property.</summary>
        [DataMember]
        public virtual string TamperCIDRestoreCode
        {
            get { return m_TamperCIDRestoreCode; }
            set
            {
                if (m_TamperCIDRestoreCode != value)
                {
                    m_TamperCIDRestoreCode = value;
                    TamperCIDRestoreCode_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the TamperCIDRestoreCode property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool TamperCIDRestoreCode_IsDirty { get; private set; }

        /// <summary>The field associated with the TamperSIAReportCode property.</summary>
        [DataMember]
        public virtual string TamperSIAReportCode
        {
            get { return m_TamperSIAReportCode; }
            set
            {
                if (m_TamperSIAReportCode != value)
                {
                    m_TamperSIAReportCode = value;
                    TamperSIAReportCode_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the TamperSIAReportCode property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool TamperSIAReportCode_IsDirty { get; private set; }

        /// <summary>The field associated with the TamperSIARestoreCode property.</summary>
        [DataMember]
        public virtual string TamperSIARestoreCode
        {
            get { return m_TamperSIARestoreCode; }
            set
            {
                if (m_TamperSIARestoreCode != value)
                {
                    m_TamperSIARestoreCode = value;
                    TamperSIARestoreCode_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the TamperSIARestoreCode property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool TamperSIARestoreCode_IsDirty { get; private set; }

        /// <summary>The field associated with the TroubleBehaviorTemplateId property.</summary>
        [DataMember]
        public virtual Guid? TroubleBehaviorTemplateId
        {
            get { return m_TroubleBehaviorTemplateId; }
            set
            {
                if (m_TroubleBehaviorTemplateId != value)
                {
                    m_TroubleBehaviorTemplateId = value;
                    TroubleBehaviorTemplateId_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the TroubleBehaviorTemplateId property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool TroubleBehaviorTemplateId_IsDirty { get; private set; }

        /// <summary>The field associated with the TroubleOptionTemplateId property.</summary>
        [DataMember]
        public virtual Guid? TroubleOptionTemplateId
        {
            get { return m_TroubleOptionTemplateId; }
            set
            {
                if (m_TroubleOptionTemplateId != value)
                {
                    m_TroubleOptionTemplateId = value;
                    TroubleOptionTemplateId_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the TroubleOptionTemplateId property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool TroubleOptionTemplateId_IsDirty { get; private set; }

        /// <summary>The field associated with the TroubleCIDReportCode property.</summary>
        [DataMember]
        public virtual string TroubleCIDReportCode
        {
            get { return m_TroubleCIDReportCode; }
            set
            {
                if (m_TroubleCIDReportCode != value)
                {
                    m_TroubleCIDReportCode = value;
                    TroubleCIDReportCode_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the TroubleCIDReportCode property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool TroubleCIDReportCode_IsDirty { get; private set; }

        /// <summary>The field associated with the TroubleCIDRestoreCode property.</summary>
        [DataMember]
        public virtual string TroubleCIDRestoreCode
        {
            get { return m_TroubleCIDRestoreCode; }
            set
            {
                if (m_TroubleCIDRestoreCode != value)
                {
                    m_TroubleCIDRestoreCode = value;
                    TroubleCIDRestoreCode_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the TroubleCIDRestoreCode property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool TroubleCIDRestoreCode_IsDirty { get; private set; }

        /// <summary>The field associated with the TroubleSIAReportCode property.</summary>
        [DataMember]
        public virtual string TroubleSIAReportCode
        {
            get { return m_TroubleSIAReportCode; }
            set
            {
                if (m_TroubleSIAReportCode != value)
                {
                    m_TroubleSIAReportCode = value;
                    TroubleSIAReportCode_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the TroubleSIAReportCode property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool TroubleSIAReportCode_IsDirty { get; private set; }

        /// <summary>The field associated with the TroubleSIARestoreCode property.</summary>
        [DataMember]
        public virtual string TroubleSIARestoreCode
        {
            get { return m_TroubleSIARestoreCode; }
            set
            {
                if (m_TroubleSIARestoreCode != value)
                {
                    m_TroubleSIARestoreCode = value;
                    TroubleSIARestoreCode_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the TroubleSIARestoreCode property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool TroubleSIARestoreCode_IsDirty { get; private set; }

        /// <summary>The field associated with the BypassDelay property.</summary>
        /// <remarks>The source field is stored signed; this property exposes it as its unsigned value,
        /// and the 'AsSigned' property exposes the signed value.</remarks>
        [DataMember]
        public virtual ushort? BypassDelay
        {
            // The stored short is reinterpreted as unsigned, so the bit pattern is kept rather
            // than the value. A stored -1 reads back as 65535, and a stored -25536 reads back as
            // 40000. Null stays null.
            get { return (ushort?)m_BypassDelay; }
            set
            {
                // Both sides are brought to the same signed 16-bit form before comparing, so an
                // unsigned value and its signed bit twin count as equal. Setting 40000 when -25536
                // is already stored does not mark the field dirty. Null compared with any value
                // counts as a change, and null compared with null does not.
                if ((int?) m_BypassDelay != (int?)(short?) value)
                {
                    // The narrowing cast keeps the low 16 bits. Every ushort value fits and
                    // round-trips exactly through the getter above: 65535 is stored as -1 and
                    // reads back as 65535.
                    m_BypassDelay = (short?) value;
                    BypassDelay_IsDirty = true;
                }
            }
        }

        /// <summary>Property that gives rights to the signed value of the field.</summary>
        public virtual short? BypassDelayAsSigned
        {
            // This exposes the same backing field as BypassDelay without conversion. It carries no
            // DataMember attribute, so only the unsigned form is serialized.
            get
            {
                return m_BypassDelay;
            }
            set
            {
                // Writes through this property set the same BypassDelay_IsDirty flag as the
                // unsigned property. A change made through either property is therefore saved.
                if ((int?)m_BypassDelay != (int?)value)
                {
                    m_BypassDelay = value;
                    BypassDelay_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the BypassDelay property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool BypassDelay_IsDirty { get; private set; }

        /// <summary>The field associated with the ScheduleId property.</summary>
        [DataMember]
        public virtual Guid? ScheduleId
        {
            get { return m_ScheduleId; }
            set
            {
                if (m_ScheduleId != value)
                {
                    m_ScheduleId = value;
                    ScheduleId_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the ScheduleId property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool ScheduleId_IsDirty { get; private set; }

        /// <summary>The field associated with the DualKnockDelay property.</summary>
        [DataMember]
        public virtual byte? DualKnockDelay
        {
            get { return m_DualKnockDelay; }
            set
            {
                // Both sides are widened to int? before comparing. Null against any value counts
                // as a change, and null against null does not.
                if ((int?) m_DualKnockDelay != (int?) value)
                {
                    m_DualKnockDelay = value;
                    DualKnockDelay_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the DualKnockDelay property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool DualKnockDelay_IsDirty { get; private set; }

        /// <summary>The field associated with the LeftOpenDelay property.</summary>
        /// <remarks>The source field is stored signed; this property exposes it as its unsigned value,
        /// and the 'AsSigned' property exposes the signed value.</remarks>
        [DataMember]
        public virtual ushort? LeftOpenDelay
        {
            // The same bit reinterpretation applies as for BypassDelay. A stored -1 reads as
            // 65535, and the default of 30 reads as 30.
            get { return (ushort?)m_LeftOpenDelay; }
            set
            {
                // Values at or above 32768 are compared and stored as their negative signed twins.
                // For example, 32768 is stored as -32768. An equal bit pattern never marks the
                // field dirty.
                if ((int?) m_LeftOpenDelay != (int?)(short?) value)
                {
                    m_LeftOpenDelay = (short?) value;
                    LeftOpenDelay_IsDirty = true;
                }
            }
        }

        /// <summary>Property that gives rights to the signed value of the field.</summary>
        public virtual short? LeftOpenDelayAsSigned
        {
            get
            {
                return m_LeftOpenDelay;
            }
            // This shares LeftOpenDelay_IsDirty with the unsigned property, so a change made
            // through either one is saved.
            set
            {
                if ((int?)m_LeftOpenDelay != (int?)value)
                {
                    m_LeftOpenDelay = value;
                    LeftOpenDelay_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the LeftOpenDelay property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool LeftOpenDelay_IsDirty { get; private set; }

        /// <summary>The field associated with the EntityType property.</summary>
        [DataMember]
        public virtual short EntityType
        {
            get { return m_EntityType; }
            set
            {
                if (m_EntityType != value)
                {
                    m_EntityType = value;
                    EntityType_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the EntityType property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool EntityType_IsDirty { get; private set; }

        /// <summary>The field associated with the LastSyncVersion property.</summary>
        /// <remarks>The source field is stored signed; this property exposes it as its unsigned value,
        /// and the 'AsSigned' property exposes the signed value.</remarks>
        [DataMember]
        public virtual uint LastSyncVersion
        {
            // The int is reinterpreted as uint. A stored -1 reads back as 4294967295, and a stored
            // -1294967296 reads back as 3000000000.
            get { return (uint)m_LastSyncVersion; }
            set
            {
                // The value is compared after conversion to int, so the test runs on the bit
                // pattern. In the default unchecked context the cast wraps instead of throwing:
                // 3000000000 becomes -1294967296.
                if (m_LastSyncVersion != (int) value)
                {
                    m_LastSyncVersion = (int) value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }

        /// <summary>Property that gives rights to the signed value of the field.</summary>
        public virtual int LastSyncVersionAsSigned
        {
            get
            {
                return m_LastSyncVersion;
            }
            // Writing a signed value here sets LastSyncVersion_IsDirty exactly as the uint
            // property does. Only the uint form carries DataMember.
            set
            {
                if (m_LastSyncVersion != value)
                {
                    m_LastSyncVersion = value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the LastSyncVersion property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool LastSyncVersion_IsDirty { get; private set; }

        /// <summary>The field associated with the CurrentVersion property.</summary>
        /// <remarks>The source field is stored signed; this property exposes it as its unsigned value,
        /// and the 'AsSigned' property exposes the signed value.</remarks>
        [DataMember]
        public virtual uint CurrentVersion
        {
            // The uint view of a signed field is reinterpreted in the same way as LastSyncVersion.
            // A stored -1 reads as 4294967295.
            get { return (uint)m_CurrentVersion; }
            set
            {
                // The comparison is made on the wrapped int. Values above int.MaxValue are stored
                // negative and still round-trip exactly.
                if (m_CurrentVersion != (int) value)
                {
                    m_CurrentVersion = (int) value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }

        /// <summary>Property that gives rights to the signed value of the field.</summary>
        public virtual int CurrentVersionAsSigned
        {
            get
            {
                return m_CurrentVersion;
            }
            // This shares CurrentVersion_IsDirty with the uint property.
            set
            {
                if (m_CurrentVersion != value)
                {
                    m_CurrentVersion = value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }

        /// <summary>Has the field associated with the CurrentVersion property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool CurrentVersion_IsDirty { get; private set; }

        /// <summary>The field associated with the UnusedEntityFlags property.</summary>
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

        /// <summary>Has the field associated with the UnusedEntityFlags property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool UnusedEntityFlags_IsDirty { get; private set; }

        /// <summary>The field associated with the UnusedOptions property.</summary>
        [DataMember]
        public virtual short UnusedOptions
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

        /// <summary>Has the field associated with the UnusedOptions property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool UnusedOptions_IsDirty { get; private set; }

        /// <summary>The field associated with the ConfigPadding property.</summary>
        [DataMember]
        public virtual byte[] ConfigPadding
        {
            // The internal array itself is returned. Writing into its elements changes the stored
            // bytes without marking the field dirty.
            get { return m_ConfigPadding; }
            set
            {
                // A null on either side always marks the field dirty, even when null replaces
                // null. The array contents are never compared in that case.
                if (m_ConfigPadding == null || value == null)
                {
                    ConfigPadding_IsDirty = true;
                }
                else if (m_ConfigPadding.Length == value.Length)
                {
                    // This runs only when both arrays have the same length. The walk goes from the
                    // last byte down and stops at the first difference. If every byte matches, the
                    // flag is left as it was. A zero-length pair never enters the loop and so
                    // never marks the field dirty.
                    for (int index = (value.Length - 1); index >= 0; index--)
                    {
                        if (m_ConfigPadding[index] != value[index])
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
                // The field is assigned in every branch, including when nothing differs. The
                // caller's array is held by reference, not copied. Later edits to its elements
                // through that reference or through the getter never set ConfigPadding_IsDirty.
                m_ConfigPadding = value;
            }
        }

        /// <summary>Has the field associated with the ConfigPadding property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool ConfigPadding_IsDirty { get; private set; }

        /// <summary>The field associated with the SyncState property.</summary>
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

        /// <summary>Has the field associated with the SyncState property been modified since the last time ResetState was called on this entity instance.</summary>
        [DataMember]
        public virtual bool SyncState_IsDirty { get; private set; }




        /// <summary>
        /// An entity field has been modified.  The entity has changes that need to be saved.
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                // Every _IsDirty flag declared in this class must appear here. A flag that is left
                // out lets edits to that field go unsaved when HasChanges alone decides whether to
                // save.
                return IsValid_IsDirty
                    || DisplayName_IsDirty
                    || Notes_IsDirty
                    || HWId_IsDirty
                    || HWState_IsDirty
                    || InputId_IsDirty
                    || ModuleId_IsDirty
                    || IsFireZone_IsDirty
                    || ReduceExitDelayOnClose_IsDirty
                    || ChimeKeypadOnZoneOpen_IsDirty
                    || ChimeKeypadOnZoneClose_IsDirty
                    || SquawkBellOnZoneOpen_IsDirty
                    || SquawkBellOnZoneClose_IsDirty
                    || ZoneBehaviorTemplateId_IsDirty
                    || ZoneOptionTemplateId_IsDirty
                    || AlarmCIDReportCode_IsDirty
                    || AlarmCIDRestoreCode_IsDirty
                    || AlarmSIAReportCode_IsDirty
                    || AlarmSIARestoreCode_IsDirty
                    || TamperBehaviorTemplateId_IsDirty
                    || TamperOptionTemplateId_IsDirty
                    || TamperCIDReportCode_IsDirty
                    || TamperCIDRestoreCode_IsDirty
                    || TamperSIAReportCode_IsDirty
                    || TamperSIARestoreCode_IsDirty
                    || TroubleBehaviorTemplateId_IsDirty
                    || TroubleOptionTemplateId_IsDirty
                    || TroubleCIDReportCode_IsDirty
                    || TroubleCIDRestoreCode_IsDirty
                    || TroubleSIAReportCode_IsDirty
                    || TroubleSIARestoreCode_IsDirty
                    || BypassDelay_IsDirty
                    || ScheduleId_IsDirty
                    || DualKnockDelay_IsDirty
                    || LeftOpenDelay_IsDirty
                    || EntityType_IsDirty
                    || LastSyncVersion_IsDirty
                    || CurrentVersion_IsDirty
                    || UnusedEntityFlags_IsDirty
                    || UnusedOptions_IsDirty
                    || ConfigPadding_IsDirty
                    || SyncState_IsDirty
                ;
            }
        }



        /// <summary>
        /// The constructor for BaseZone.
        /// 
        /// It just sets all of the fields to their default values.
        /// </summary>
        public BaseZone()
        {
            // These assignments go through the property setters, so each value that differs from
            // the field's zero or null start value sets its dirty flag. ResetState at the end
            // clears those flags, so a new zone starts with no changes.
            IsValid = IsValidDefaultValue;
            // The default -1 differs from the int start value of 0, so this assignment marks HWId
            // dirty until the reset below.
            HWId = HWIdDefaultValue;
            HWState = HWStateDefaultValue;
            // The byte default of 30 converts implicitly to byte? here, so the field starts at 30
            // rather than null. BypassDelay and ScheduleId are not assigned and start as null.
            DualKnockDelay = DualKnockDelayDefaultValue;
            // The ushort default of 30 is stored as the short 30. Defaults of 32768 or more would
            // be stored as negative values.
            LeftOpenDelay = LeftOpenDelayDefaultValue;
            // EntityType starts at 9, which is the short stored for zones. It is separate from the
            // constant returned by GetHWEntityType.
            EntityType = EntityTypeDefaultValue;
            // The default of 0 equals the field's start value, so this assignment does not mark
            // the field dirty. The same applies to the other zero defaults below.
            LastSyncVersion = LastSyncVersionDefaultValue;
            CurrentVersion = CurrentVersionDefaultValue;
            UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
            UnusedOptions = UnusedOptionsDefaultValue;
            SyncState = SyncStateDefaultValue;


            // This call must stay after all the default assignments. If it moved earlier, a fresh
            // zone would report HasChanges as true and would be sent as though it had been edited.
            ResetState();
        }

        /// <summary>
        /// Resets the entity state such that we're no longer recognizing any changes to the entity.  Normally this is done
        /// after a save, or when the entity is initially created and no changes have been made.
        /// </summary>
        public override void ResetState()
        {
            // The base class clears its own state first. The flags below cover only the fields
            // declared in this class.
            base.ResetState();

            // Every _IsDirty flag must be cleared here and must match the list in HasChanges. A
            // flag that is missed here would leave HasChanges true after every save.
            IsValid_IsDirty = false;
            DisplayName_IsDirty = false;
            Notes_IsDirty = false;
            HWId_IsDirty = false;
            HWState_IsDirty = false;
            InputId_IsDirty = false;
            ModuleId_IsDirty = false;
            IsFireZone_IsDirty = false;
            ReduceExitDelayOnClose_IsDirty = false;
            ChimeKeypadOnZoneOpen_IsDirty = false;
            ChimeKeypadOnZoneClose_IsDirty = false;
            SquawkBellOnZoneOpen_IsDirty = false;
            SquawkBellOnZoneClose_IsDirty = false;
            ZoneBehaviorTemplateId_IsDirty = false;
            ZoneOptionTemplateId_IsDirty = false;
            AlarmCIDReportCode_IsDirty = false;
            AlarmCIDRestoreCode_IsDirty = false;
            AlarmSIAReportCode_IsDirty = false;
            AlarmSIARestoreCode_IsDirty = false;
            TamperBehaviorTemplateId_IsDirty = false;
            TamperOptionTemplateId_IsDirty = false;
            TamperCIDReportCode_IsDirty = false;
            TamperCIDRestoreCode_IsDirty = false;
            TamperSIAReportCode_IsDirty = false;
            TamperSIARestoreCode_IsDirty = false;
            TroubleBehaviorTemplateId_IsDirty = false;
            TroubleOptionTemplateId_IsDirty = false;
            TroubleCIDReportCode_IsDirty = false;
            TroubleCIDRestoreCode_IsDirty = false;
            TroubleSIAReportCode_IsDirty = false;
            TroubleSIARestoreCode_IsDirty = false;
            BypassDelay_IsDirty = false;
            ScheduleId_IsDirty = false;
            DualKnockDelay_IsDirty = false;
            LeftOpenDelay_IsDirty = false;
            EntityType_IsDirty = false;
            LastSyncVersion_IsDirty = false;
            CurrentVersion_IsDirty = false;
            UnusedEntityFlags_IsDirty = false;
            UnusedOptions_IsDirty = false;
            ConfigPadding_IsDirty = false;
            SyncState_IsDirty = false;

        }







        /// <summary>
        /// Entity is being persisted for remote update.  Returns the HWEntityType enumeration
        /// value for this entity type.
        /// </summary>
        public override UInt16 GetHWEntityType() { return 6; }

    }
}
