/*
 * Holds the settings and sync state of one client hardware entity, and tracks for each field
 * whether it has changed since the last reset. Each property setter compares the new value with
 * its backing field. Only on a real change does it store the value and set that field's dirty
 * flag. HasChanges ORs all fifteen flags together. The constructor applies the static defaults
 * through those setters and then calls ResetState, so a fresh instance reports no changes. Several
 * unsigned properties are stored in signed fields, each with an AsSigned twin that reads and
 * writes the same field and flag.
 */
namespace Dralelin.Core
{
    using System.Runtime.Serialization;

    [DataContract]
    public abstract class BaseTexecomClient : BaseEntity, IHWBoundEntity, IModuleId, ILabeledEntity
    {
        /// <summary>
        /// Defaults applied by the constructor. They are mutable statics, so changing one affects
        /// every instance of this type created afterwards, not existing ones.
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
            // Every tracked property uses this setter pattern. Assigning the current value does
            // nothing. Once set, the flag stays true even if a later assignment restores the old
            // value, until ResetState clears it.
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
        /// The private setter means outside code can only clear dirty flags through ResetState,
        /// never set or clear them individually.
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
        /// Backing field shared by HWSerialNumber and HWSerialNumberAsSigned, so both views always
        /// agree and raise the same flag.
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
                // With the default unchecked conversion, a stored -1,294,967,296 reads back as
                // 3,000,000,000.
                return ((uint)(this.m_HWSerialNumber));
            }
            set
            {
                // The uint? is cast to int? before comparing, so 3,000,000,000 is stored as
                // -1,294,967,296. Null stays null and compares unequal to any number, so swapping
                // between null and a value always marks the field dirty.
                if ((this.m_HWSerialNumber != ((int?)(value))))
                {
                    this.m_HWSerialNumber = ((int?)(value));
                    this.HWSerialNumber_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// Signed view of the same field and flag. It has no DataMember, so only the unsigned form
        /// takes part in data-contract serialization.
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
                // String != compares contents, so assigning an equal string from another source
                // does not mark the field dirty.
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
        /// The port is kept in a short. 10000 fits unchanged, while ports above 32767 wrap: 40000
        /// is stored as -25536 and read back as 40000.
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
        /// <summary>
        /// Shares the short field and the SoftwarePort flag; writing -25536 here is the same as
        /// writing 40000 to SoftwarePort.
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
        [DataMember()]
        public virtual bool SoftwarePort_IsDirty { get; private set; }

        private string m_Password;
        [DataMember()]
        public virtual string Password
        {
            get
            {
                return this.m_Password;
            }
            set
            {
                if ((this.m_Password != value))
                {
                    this.m_Password = value;
                    this.Password_IsDirty = true;
                }
            }
        }
        [DataMember()]
        public virtual bool Password_IsDirty { get; private set; }

        private string m_URL;
        [DataMember()]
        public virtual string URL
        {
            get
            {
                return this.m_URL;
            }
            set
            {
                if ((this.m_URL != value))
                {
                    this.m_URL = value;
                    this.URL_IsDirty = true;
                }
            }
        }
        [DataMember()]
        public virtual bool URL_IsDirty { get; private set; }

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
                // Null on either side always counts as a change, even when null replaces null.
                if (((this.m_ConfigPadding == null)
                            || (value == null)))
                {
                    this.ConfigPadding_IsDirty = true;
                }
                else
                {
                    // Arrays of equal length are compared byte by byte from the last index down.
                    // The first difference sets the flag and ends the loop; identical contents
                    // leave the flag unset.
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
                        // A different length is always a change, without looking at the contents.
                        this.ConfigPadding_IsDirty = true;
                    }
                }
                // The value is stored whether or not it differed, as the caller's own array
                // reference. Editing that array afterwards changes this entity without raising the
                // flag.
                this.m_ConfigPadding = value;
            }
        }
        [DataMember()]
        public virtual bool ConfigPadding_IsDirty { get; private set; }
        /// <summary>
        /// Same signed storage as the serial number: uint.MaxValue is stored as -1 and read back as
        /// uint.MaxValue.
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
        /// <summary>
        /// Shares field and flag with LastSyncVersion and is not a DataMember.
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
        [DataMember()]
        public virtual bool LastSyncVersion_IsDirty { get; private set; }
        /// <summary>
        /// Stored signed like LastSyncVersion, with CurrentVersionAsSigned as its signed view on
        /// the same field and flag.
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
        [DataMember()]
        public virtual bool CurrentVersion_IsDirty { get; private set; }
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
                // Only these fifteen flags decide the result; base.HasChanges is not consulted.
                return ((((((((((((((this.IsValid_IsDirty
                            || this.ModuleId_IsDirty)
                            || this.HWId_IsDirty)
                            || this.HWState_IsDirty)
                            || this.HWSerialNumber_IsDirty)
                            || this.DisplayName_IsDirty)
                            || this.IPAddress_IsDirty)
                            || this.SoftwarePort_IsDirty)
                            || this.Password_IsDirty)
                            || this.URL_IsDirty)
                            || this.Notes_IsDirty)
                            || this.ConfigPadding_IsDirty)
                            || this.LastSyncVersion_IsDirty)
                            || this.CurrentVersion_IsDirty)
                            || this.SyncState_IsDirty);
            }
        }
        public BaseTexecomClient()
                : base()
        {
            // Defaults go through the setters, so each one that differs from the type default
            // marks its field dirty. ModuleId, HWId, HWSerialNumber, DisplayName, Password, URL,
            // Notes and ConfigPadding keep their type defaults: empty Guid, zero or null.
            this.IsValid = IsValidDefaultValue;
            this.HWState = HWStateDefaultValue;
            this.IPAddress = IPAddressDefaultValue;
            this.SoftwarePort = SoftwarePortDefaultValue;
            this.LastSyncVersion = LastSyncVersionDefaultValue;
            this.CurrentVersion = CurrentVersionDefaultValue;
            this.SyncState = SyncStateDefaultValue;
            // This must come after the assignments above. Earlier, it would leave flags set for
            // every default that differs from the type default: with the current values, that is
            // IsValid, HWState, IPAddress and SoftwarePort, because the three zero defaults change
            // nothing. HasChanges would then be true on a new object.
            this.ResetState();
        }
        /// <summary>
        /// Runs the base reset first, then clears all fifteen flags and leaves the values as they
        /// are. Because the constructor calls it, any override in a subclass also runs during
        /// construction.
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
            this.Password_IsDirty = false;
            this.URL_IsDirty = false;
            this.Notes_IsDirty = false;
            this.ConfigPadding_IsDirty = false;
            this.LastSyncVersion_IsDirty = false;
            this.CurrentVersion_IsDirty = false;
            this.SyncState_IsDirty = false;
        }
        public override ushort GetHWEntityType()
        {
            // Fixed type code for this entity kind; the server counterpart returns 93.
            return 92;
        }
    }
}
