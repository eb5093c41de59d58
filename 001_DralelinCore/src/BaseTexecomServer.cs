/*
 * Holds the settings and sync state of one server hardware entity, with the same per-field change
 * tracking as the client entity but without Password and URL. Each setter stores a value and sets
 * that field's dirty flag only when the value actually differs. HasChanges ORs the thirteen flags
 * together. The constructor applies the static defaults through the setters and then calls
 * ResetState, so a new instance starts with no changes. Unsigned serial number, port and version
 * values live in signed fields, each exposed again through an AsSigned twin.
 */
namespace Dralelin.Core
{
    using System.Runtime.Serialization;

    [DataContract]
    public abstract class BaseTexecomServer : BaseEntity, IHWBoundEntity, IModuleId, ILabeledEntity
    {
        /// <summary>
        /// Defaults used by the constructor. They are mutable statics, so a change affects only
        /// server instances created after it.
        /// </summary>
        [DataMember]
        public static bool IsValidDefaultValue = true;
        [DataMember]
        public static byte HWStateDefaultValue = 1;
        [DataMember]
        public static string IPAddressDefaultValue = string.Empty;
        [DataMember]
        public static ushort SoftwarePortDefaultValue = 10000;
        [DataMember]
        public static uint LastSyncVersionDefaultValue = 0;
        [DataMember]
        public static uint CurrentVersionDefaultValue = 0;
        [DataMember]
        public static byte SyncStateDefaultValue = 0;
        private bool m_IsValid;
        [DataMember()]
        public virtual bool IsValid
        {
            get
            {
                return this.m_IsValid;
            }
            // Assigning the current value does nothing. Once set, a flag stays true until
            // ResetState, even if the original value is restored later.
            set
            {
                if ((this.m_IsValid != value))
                {
                    this.m_IsValid = value;
                    this.IsValid_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// The setter is private, so only ResetState can clear this and the other flags from
        /// outside a property.
        /// </summary>
        [DataMember()]
        public virtual bool IsValid_IsDirty { get; private set; }
        private System.Guid m_ModuleId;
        [DataMember()]
        public virtual System.Guid ModuleId
        {
            get
            {
                return this.m_ModuleId;
            }
            set
            {
                if ((this.m_ModuleId != value))
                {
                    this.m_ModuleId = value;
                    this.ModuleId_IsDirty = true;
                }
            }
        }
        [DataMember()]
        public virtual bool ModuleId_IsDirty { get; private set; }
        private int m_HWId;
        [DataMember()]
        public virtual int HWId
        {
            get
            {
                return this.m_HWId;
            }
            set
            {
                if ((this.m_HWId != value))
                {
                    this.m_HWId = value;
                    this.HWId_IsDirty = true;
                }
            }
        }
        [DataMember()]
        public virtual bool HWId_IsDirty { get; private set; }
        private byte m_HWState;
        [DataMember()]
        public virtual byte HWState
        {
            get
            {
                return this.m_HWState;
            }
            set
            {
                if ((this.m_HWState != value))
                {
                    this.m_HWState = value;
                    this.HWState_IsDirty = true;
                }
            }
        }
        [DataMember()]
        public virtual bool HWState_IsDirty { get; private set; }
        /// <summary>
        /// One signed field backs both the uint? and int? views of the serial number.
        /// </summary>
        private int? m_HWSerialNumber;
        [DataMember()]
        public virtual uint? HWSerialNumber
        {
            get
            {
                if ((this.m_HWSerialNumber == null))
                {
                    return null;
                }
                // With the default unchecked conversion, the bits are reinterpreted: -1 reads back
                // as uint.MaxValue.
                return ((uint)(this.m_HWSerialNumber));
            }
            set
            {
                // Cast before comparing, so uint.MaxValue is stored as -1. Replacing null with a
                // number, or a number with null, always marks the field dirty.
                if ((this.m_HWSerialNumber != ((int?)(value))))
                {
                    this.m_HWSerialNumber = ((int?)(value));
                    this.HWSerialNumber_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// Signed view of the same field and flag, left out of data-contract serialization because
        /// it has no DataMember.
        /// </summary>
        public virtual int? HWSerialNumberAsSigned
        {
            get
            {
                return this.m_HWSerialNumber;
            }
            set
            {
                if ((this.m_HWSerialNumber != value))
                {
                    this.m_HWSerialNumber = value;
                    this.HWSerialNumber_IsDirty = true;
                }
            }
        }
        [DataMember()]
        public virtual bool HWSerialNumber_IsDirty { get; private set; }
        private string m_DisplayName;
        [DataMember()]
        public virtual string DisplayName
        {
            get
            {
                return this.m_DisplayName;
            }
            set
            {
                // String != compares contents, so an equal string does not raise the flag.
                if ((this.m_DisplayName != value))
                {
                    this.m_DisplayName = value;
                    this.DisplayName_IsDirty = true;
                }
            }
        }
        [DataMember()]
        public virtual bool DisplayName_IsDirty { get; private set; }
        private string m_IPAddress;
        [DataMember()]
        public virtual string IPAddress
        {
            get
            {
                return this.m_IPAddress;
            }
            set
            {
                if ((this.m_IPAddress != value))
                {
                    this.m_IPAddress = value;
                    this.IPAddress_IsDirty = true;
                }
            }
        }
        [DataMember()]
        public virtual bool IPAddress_IsDirty { get; private set; }
        /// <summary>
        /// Stored as a short: 10000 is unchanged, while 50000 becomes -15536 and reads back as
        /// 50000.
        /// </summary>
        private short m_SoftwarePort;
        [DataMember()]
        public virtual ushort SoftwarePort
        {
            get
            {
                return ((ushort)(this.m_SoftwarePort));
            }
            set
            {
                if ((this.m_SoftwarePort != ((short)(value))))
                {
                    this.m_SoftwarePort = ((short)(value));
                    this.SoftwarePort_IsDirty = true;
                }
            }
        }
        [DataMember()]
        public virtual bool SoftwarePort_IsDirty { get; private set; }
        /// <summary>
        /// Shares the field and SoftwarePort_IsDirty; writing -15536 here equals writing 50000 to
        /// SoftwarePort.
        /// </summary>
        public virtual short SoftwarePortAsSigned
        {
            get
            {
                return this.m_SoftwarePort;
            }
            set
            {
                if ((this.m_SoftwarePort != value))
                {
                    this.m_SoftwarePort = value;
                    this.SoftwarePort_IsDirty = true;
                }
            }
        }
        private string m_Notes;
        [DataMember()]
        public virtual string Notes
        {
            get
            {
                return this.m_Notes;
            }
            set
            {
                if ((this.m_Notes != value))
                {
                    this.m_Notes = value;
                    this.Notes_IsDirty = true;
                }
            }
        }
        [DataMember()]
        public virtual bool Notes_IsDirty { get; private set; }
        private byte[] m_ConfigPadding;
        [DataMember()]
        public virtual byte[] ConfigPadding
        {
            get
            {
                return this.m_ConfigPadding;
            }
            set
            {
                // A null current or new array always counts as a change, including null replacing
                // null.
                if (((this.m_ConfigPadding == null)
                            || (value == null)))
                {
                    this.ConfigPadding_IsDirty = true;
                }
                else
                {
                    // Same-length arrays are compared from the last byte down, stopping at the
                    // first mismatch; identical contents leave the flag unset.
                    if ((this.m_ConfigPadding.Length == value.Length))
                    {
                        for (int configPadding = (value.Length - 1); (configPadding >= 0); configPadding = (configPadding - 1))
                        {
                            if ((this.m_ConfigPadding[configPadding] != value[configPadding]))
                            {
                                this.ConfigPadding_IsDirty = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Any length difference is a change, with no content check.
                        this.ConfigPadding_IsDirty = true;
                    }
                }
                // Always stored, and as the caller's own array reference, so later edits to that
                // array bypass the flag.
                this.m_ConfigPadding = value;
            }
        }
        [DataMember()]
        public virtual bool ConfigPadding_IsDirty { get; private set; }
        /// <summary>
        /// Signed storage: uint.MaxValue is kept as -1 and returned unchanged through this
        /// property.
        /// </summary>
        private int m_LastSyncVersion;
        [DataMember()]
        public virtual uint LastSyncVersion
        {
            get
            {
                return ((uint)(this.m_LastSyncVersion));
            }
            set
            {
                if ((this.m_LastSyncVersion != ((int)(value))))
                {
                    this.m_LastSyncVersion = ((int)(value));
                    this.LastSyncVersion_IsDirty = true;
                }
            }
        }
        [DataMember()]
        public virtual bool LastSyncVersion_IsDirty { get; private set; }
        /// <summary>
        /// Signed view sharing field and flag with LastSyncVersion; not a DataMember.
        /// </summary>
        public virtual int LastSyncVersionAsSigned
        {
            get
            {
                return this.m_LastSyncVersion;
            }
            set
            {
                if ((this.m_LastSyncVersion != value))
                {
                    this.m_LastSyncVersion = value;
                    this.LastSyncVersion_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// Stored signed like LastSyncVersion, with a signed twin below on the same field and flag.
        /// </summary>
        private int m_CurrentVersion;
        [DataMember()]
        public virtual uint CurrentVersion
        {
            get
            {
                return ((uint)(this.m_CurrentVersion));
            }
            set
            {
                if ((this.m_CurrentVersion != ((int)(value))))
                {
                    this.m_CurrentVersion = ((int)(value));
                    this.CurrentVersion_IsDirty = true;
                }
            }
        }
        [DataMember()]
        public virtual bool CurrentVersion_IsDirty { get; private set; }
        public virtual int CurrentVersionAsSigned
        {
            get
            {
                return this.m_CurrentVersion;
            }
            set
            {
                if ((this.m_CurrentVersion != value))
                {
                    this.m_CurrentVersion = value;
                    this.CurrentVersion_IsDirty = true;
                }
            }
        }
        private byte m_SyncState;
        [DataMember()]
        public virtual byte SyncState
        {
            get
            {
                return this.m_SyncState;
            }
            set
            {
                if ((this.m_SyncState != value))
                {
                    this.m_SyncState = value;
                    this.SyncState_IsDirty = true;
                }
            }
        }
        [DataMember()]
        public virtual bool SyncState_IsDirty { get; private set; }
        public override bool HasChanges
        {
            get
            {
                // Only these thirteen flags count; base.HasChanges is not consulted.
                return ((((((((((((this.IsValid_IsDirty
                            || this.ModuleId_IsDirty)
                            || this.HWId_IsDirty)
                            || this.HWState_IsDirty)
                            || this.HWSerialNumber_IsDirty)
                            || this.DisplayName_IsDirty)
                            || this.IPAddress_IsDirty)
                            || this.SoftwarePort_IsDirty)
                            || this.Notes_IsDirty)
                            || this.ConfigPadding_IsDirty)
                            || this.LastSyncVersion_IsDirty)
                            || this.CurrentVersion_IsDirty)
                            || this.SyncState_IsDirty);
            }
        }
        public BaseTexecomServer()
                : base()
        {
            // Each default that differs from its type default marks its field dirty here.
            // ModuleId, HWId, HWSerialNumber, DisplayName, Notes and ConfigPadding keep an empty
            // Guid, zero or null.
            this.IsValid = IsValidDefaultValue;
            this.HWState = HWStateDefaultValue;
            this.IPAddress = IPAddressDefaultValue;
            this.SoftwarePort = SoftwarePortDefaultValue;
            this.LastSyncVersion = LastSyncVersionDefaultValue;
            this.CurrentVersion = CurrentVersionDefaultValue;
            this.SyncState = SyncStateDefaultValue;
            // Must stay last. Earlier, it would leave IsValid, HWState, IPAddress and SoftwarePort
            // dirty with the current defaults, because the three zero defaults change nothing.
            this.ResetState();
        }
        /// <summary>
        /// Runs the base reset, then clears all thirteen flags without touching any values. It also
        /// runs during construction, including any subclass override.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();
            this.IsValid_IsDirty = false;
            this.ModuleId_IsDirty = false;
            this.HWId_IsDirty = false;
            this.HWState_IsDirty = false;
            this.HWSerialNumber_IsDirty = false;
            this.DisplayName_IsDirty = false;
            this.IPAddress_IsDirty = false;
            this.SoftwarePort_IsDirty = false;
            this.Notes_IsDirty = false;
            this.ConfigPadding_IsDirty = false;
            this.LastSyncVersion_IsDirty = false;
            this.CurrentVersion_IsDirty = false;
            this.SyncState_IsDirty = false;
        }
        public override ushort GetHWEntityType()
        {
            // Fixed type code for this entity kind; the client counterpart returns 92.
            return 93;
        }
    }
}
