/*
 * Holds the serializable state of one hardware module: product identity, parent linkage, network
 * endpoint, installed and pending firmware, build date, replacement bookkeeping, sync counters,
 * feature flags and event-polling state. Each stored value sits in a private field behind a
 * property whose setter raises a matching dirty flag when the incoming value differs; byte-array
 * setters also count a null on either side as a difference. The constructor copies the public
 * static default values in through those setters and then calls ResetState, so a fresh instance
 * holds its defaults with every flag of this class cleared. HasChanges ORs the flags together, and
 * ResetState is the one place that lowers them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// Abstract base for module entities; GetHWEntityType fixes one type code for the whole
    /// hierarchy unless a subclass overrides it. Field values hold the data, and each dirty flag
    /// records whether a different value was assigned since the last ResetState. The properties are
    /// virtual and the constructor assigns through them, so a subclass override of any setter runs
    /// during this constructor, before the subclass constructor body.
    /// </summary>
    [DataContract]
    public abstract class BaseModule : BaseEntity, ILabeledEntity
    {
        /// <summary>
        /// The DefaultValue statics are public, mutable and shared by every instance; the
        /// constructor reads them only while it runs, so changing one affects modules created
        /// afterwards, not existing ones. Properties without a matching constant (names, serial
        /// numbers, firmware parts, arrays and so on) are never assigned by the constructor and
        /// keep the runtime default of null or zero. With -1 here, a fresh module starts with
        /// HWIdInParent at -1 rather than the field's zero.
        /// </summary>
        [DataMember]
        public static int HWIdInParentDefaultValue = -1;

        [DataMember]
        public static System.String ExternalIPAddressDefaultValue = System.String.Empty;

        /// <summary>
        /// 10000 is below 32767, so after construction both ExternalPort and ExternalPortAsSigned
        /// read 10000; a default above 32767 would appear negative in the signed view.
        /// </summary>
        [DataMember]
        public static System.UInt16 ExternalPortDefaultValue = 10000;

        /// <summary>
        /// Byte defaults of 0 match the field's initial value, so assigning them in the constructor
        /// changes nothing and raises no flag.
        /// </summary>
        [DataMember]
        public static System.Byte ModuleReplacementStateDefaultValue = 0;

        [DataMember]
        public static System.Byte ModuleReplacementTypeDefaultValue = 0;

        [DataMember]
        public static System.Boolean IsAntiPassbackSupportedDefaultValue = false;

        [DataMember]
        public static System.Boolean IsInterlockSupportedDefaultValue = false;

        [DataMember]
        public static System.Boolean IsAlarmIntegrationDefaultValue = false;

        [DataMember]
        public static System.Boolean IsAlarmIntegrationSupportedDefaultValue = false;

        [DataMember]
        public static System.Boolean IsGatewayDefaultValue = false;

        [DataMember]
        public static System.Boolean IsGatewaySupportedDefaultValue = false;

        [DataMember]
        public static System.Boolean IsRoleSupportedDefaultValue = false;

        [DataMember]
        public static System.UInt32 RoleDefaultValue = 0;

        [DataMember]
        public static System.Int16 UnusedOptionsDefaultValue = 0;

        [DataMember]
        public static System.Int16 UnusedOptionEnableDefaultValue = 0;

        [DataMember]
        public static System.Int16 FactoryDefaultVersionDefaultValue = 0;

        [DataMember]
        public static System.Int16 LastFactoryDefaultVersionDefaultValue = 0;

        [DataMember]
        public static System.Boolean RestoredFromDatabaseDefaultValue = false;

        [DataMember]
        public static System.UInt32 LastSyncVersionDefaultValue = 0;

        [DataMember]
        public static System.UInt32 CurrentVersionDefaultValue = 0;

        [DataMember]
        public static System.Byte SyncStateDefaultValue = 0;

        [DataMember]
        public static System.Boolean IsCNILDefaultValue = false;

        [DataMember]
        public static System.Boolean IsCNILSupportedDefaultValue = false;

        [DataMember]
        public static System.Boolean IsLicenseSupportedDefaultValue = false;

        [DataMember]
        public static System.Boolean IsSiteSettingSupportedDefaultValue = false;

        [DataMember]
        public static System.UInt32 ModeDefaultValue = 0;

        [DataMember]
        public static System.Boolean IsLockDownSupportedDefaultValue = false;

        [DataMember]
        public static System.Boolean IsGlobalAccessLevelSupportedDefaultValue = false;

        [DataMember]
        public static System.Boolean IsGlobalAccessLevelEnabledDefaultValue = false;

        /// <summary>
        /// The only non-zero byte default, so the constructor's assignment really moves m_HWState
        /// from 0 to 1 and raises HWState_IsDirty, which the ResetState call at the end of the
        /// constructor then clears.
        /// </summary>
        [DataMember]
        public static System.Byte HWStateDefaultValue = 1;

        [DataMember]
        public static System.Byte FirmwareCufSyncStateDefaultValue = 0;

        [DataMember]
        public static System.Byte FirmwarePckSyncStateDefaultValue = 0;

        [DataMember]
        public static System.Byte FirmwareInstallModeDefaultValue = 0;

        /// <summary>
        /// The only Boolean default set to true; every other Boolean default is false, and
        /// assigning false over a field that is already false leaves its flag untouched.
        /// </summary>
        [DataMember]
        public static System.Boolean IsAlarmOptionsSupportedDefaultValue = true;

        [DataMember]
        public static System.Boolean UnlockIfArmedDefaultValue = false;

        [DataMember]
        public static System.Boolean DontShowArmingStatusDefaultValue = false;

        [DataMember]
        public static System.Byte NumberOfLanguageDefaultValue = 0;

        [DataMember]
        public static System.UInt32 LastGlobalSyncCounterDefaultValue = 0;

        [DataMember]
        public static System.UInt32 CurrentGlobalSyncCounterDefaultValue = 0;

        [DataMember]
        public static System.Boolean IsGlobalSyncCounterSupportedDefaultValue = false;

        /// <summary>
        /// Applied through SupportedFeatures, which keeps it in an Int16 field; 0 is 0 in both the
        /// unsigned and the signed view.
        /// </summary>
        [DataMember]
        public static System.UInt16 SupportedFeaturesDefaultValue = 0;

        [DataMember]
        public static System.Byte InterfaceIdDefaultValue = 0;


        /// <summary>
        /// Backing store for DisplayName; it starts as null because the constructor assigns no
        /// display name.
        /// </summary>
        private System.String m_DisplayName;

        /// <summary>
        /// Pattern for the plain value properties below: the getter returns the field, and the
        /// setter stores and flags only on a change. Assigning the current value does nothing, so
        /// callers can copy values across unconditionally without creating spurious changes.
        /// </summary>
        [DataMember]
        public virtual System.String DisplayName
        {
            get
            {
                return m_DisplayName;
            }
            set
            {
                // String inequality compares contents ordinally, not references, and treats null
                // as different from every non-null string; changing only the letter case of a name
                // counts as a change.
                if (m_DisplayName != value)
                {
                    m_DisplayName = value;
                    DisplayName_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Raised by the setter and never lowered by it: changing a value and then restoring the
        /// original still leaves the flag true until ResetState runs. The setter is private, so
        /// code outside this class can clear it only through ResetState; as a data member it is
        /// part of the serialized form.
        /// </summary>
        [DataMember]
        public virtual System.Boolean DisplayName_IsDirty { get; private set; }


        /// <summary>
        /// Same string rule as DisplayName; starts null and has its own flag, so changing the
        /// display name never marks the product name.
        /// </summary>
        private System.String m_ProductName;

        [DataMember]
        public virtual System.String ProductName
        {
            get
            {
                return m_ProductName;
            }
            set
            {
                if (m_ProductName != value)
                {
                    m_ProductName = value;
                    ProductName_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ProductName_IsDirty { get; private set; }


        /// <summary>
        /// Another independent string with the same ordinal comparison; no link to ProductName or
        /// ProductFamily is checked here.
        /// </summary>
        private System.String m_ProductCode;

        [DataMember]
        public virtual System.String ProductCode
        {
            get
            {
                return m_ProductCode;
            }
            set
            {
                if (m_ProductCode != value)
                {
                    m_ProductCode = value;
                    ProductCode_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ProductCode_IsDirty { get; private set; }


        /// <summary>
        /// Unsigned values are kept in a signed field of the same width that both ProductFamily and
        /// ProductFamilyAsSigned read and write; the two properties are views of one value, not
        /// separate storage.
        /// </summary>
        private System.Int16 m_ProductFamily;
        /// <summary>
        /// Only this unsigned view is a data member, so the serialized form carries the value once;
        /// the signed view is derived from the same field.
        /// </summary>
        [DataMember]
        public virtual System.UInt16 ProductFamily
        {
            get
            {
                // Reinterprets the bits: a stored -1 reads back as 65535, and a stored 12 reads
                // back as 12.
                return (System.UInt16)m_ProductFamily;
            }
            set
            {
                // The incoming value is converted to the signed width before comparing, so the
                // check happens in the field's own form; in the default unchecked context 65535
                // becomes -1, equals a stored -1, and leaves the flag untouched.
                if (m_ProductFamily != (System.Int16)value)
                {
                    m_ProductFamily = (System.Int16)value;
                    ProductFamily_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// Raw access to the stored Int16 without conversion; writing here raises the same
        /// ProductFamily_IsDirty flag as the unsigned setter, so either path counts as one change.
        /// </summary>
        public virtual System.Int16 ProductFamilyAsSigned
        {
            get
            {
                return m_ProductFamily;
            }
            set
            {
                if (m_ProductFamily != value)
                {
                    m_ProductFamily = value;
                    ProductFamily_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// One flag covers both views, so HasChanges and ResetState need a single entry for the
        /// pair.
        /// </summary>
        [DataMember]
        public virtual System.Boolean ProductFamily_IsDirty { get; private set; }


        private System.Int16 m_ProductId;
        /// <summary>
        /// Same signed-storage, unsigned-view arrangement as ProductFamily; setting ProductId to
        /// 40000 stores -25536, which ProductIdAsSigned returns while ProductId returns 40000
        /// again.
        /// </summary>
        [DataMember]
        public virtual System.UInt16 ProductId
        {
            get
            {
                return (System.UInt16)m_ProductId;
            }
            set
            {
                if (m_ProductId != (System.Int16)value)
                {
                    m_ProductId = (System.Int16)value;
                    ProductId_IsDirty = true;
                }
            }
        }
        public virtual System.Int16 ProductIdAsSigned
        {
            get
            {
                return m_ProductId;
            }
            set
            {
                if (m_ProductId != value)
                {
                    m_ProductId = value;
                    ProductId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ProductId_IsDirty { get; private set; }


        /// <summary>
        /// Nullable signed storage behind an unsigned serial number; null stays null through both
        /// views, and only a present value is converted.
        /// </summary>
        private System.Int32? m_HWSerialNumber;
        [DataMember]
        public virtual System.UInt32? HWSerialNumber
        {
            get
            {
                System.Int32? value = m_HWSerialNumber;
                // Null passes straight through; a stored -1 becomes 4294967295, and a stored 500
                // reads as 500.
                return value.HasValue ? new System.UInt32?((System.UInt32)value.GetValueOrDefault()) : null;
            }
            set
            {
                System.Int32? value2 = m_HWSerialNumber;
                // Converts the incoming unsigned value to the stored signed form first, so the
                // comparison and the stored value use the same representation.
                System.Int32? nullable = value.HasValue ? new System.Int32?((System.Int32)value.GetValueOrDefault()) : null;
                // Two nullables count as equal only when both are null, or both hold the same
                // value. GetValueOrDefault alone would treat null as 0, so the HasValue term is
                // what makes a change from null to 0 register as a change.
                if (!(value2.GetValueOrDefault() == nullable.GetValueOrDefault() && value2.HasValue == nullable.HasValue))
                {
                    // Recomputes the same conversion as the temporary above; the stored result is
                    // identical to that temporary.
                    m_HWSerialNumber = value.HasValue ? new System.Int32?((System.Int32)value.GetValueOrDefault()) : null;
                    HWSerialNumber_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// Signed view with the same nullable comparison; setting HWSerialNumberAsSigned to -1 and
        /// then HWSerialNumber to 4294967295 records no second change, because both denote the same
        /// stored value.
        /// </summary>
        public virtual System.Int32? HWSerialNumberAsSigned
        {
            get
            {
                return m_HWSerialNumber;
            }
            set
            {
                System.Int32? hWSerialNumber = m_HWSerialNumber;
                System.Int32? hWSerialNumber2 = value;
                if (!(hWSerialNumber.GetValueOrDefault() == hWSerialNumber2.GetValueOrDefault() && hWSerialNumber.HasValue == hWSerialNumber2.HasValue))
                {
                    m_HWSerialNumber = value;
                    HWSerialNumber_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean HWSerialNumber_IsDirty { get; private set; }


        private System.Guid? m_ParentModuleId;

        /// <summary>
        /// Nullable Guid pointing at a parent module; null and any Guid differ, and two Guids are
        /// compared by value.
        /// </summary>
        [DataMember]
        public virtual System.Guid? ParentModuleId
        {
            get
            {
                return m_ParentModuleId;
            }
            set
            {
                System.Guid? parentModuleId = m_ParentModuleId;
                System.Guid? nullable = value;
                // Written differently from the integer setters but with the same meaning: a change
                // is a difference in presence (one null, the other not) or, when both are present,
                // a difference in the Guid itself. Null over null and equal Guids leave the flag
                // alone.
                if (!parentModuleId.HasValue != !nullable.HasValue || (parentModuleId.HasValue && nullable.HasValue && parentModuleId.GetValueOrDefault() != nullable.GetValueOrDefault()))
                {
                    m_ParentModuleId = value;
                    ParentModuleId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ParentModuleId_IsDirty { get; private set; }


        /// <summary>
        /// The constructor sets this to -1, so on a fresh instance assigning 0 is a real change
        /// that raises the flag.
        /// </summary>
        private System.Int32 m_HWIdInParent;

        [DataMember]
        public virtual System.Int32 HWIdInParent
        {
            get
            {
                return m_HWIdInParent;
            }
            set
            {
                if (m_HWIdInParent != value)
                {
                    m_HWIdInParent = value;
                    HWIdInParent_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean HWIdInParent_IsDirty { get; private set; }


        /// <summary>
        /// Starts from ExternalIPAddressDefaultValue; any later assignment of a different string,
        /// null included, raises the flag. No address format is checked here.
        /// </summary>
        private System.String m_ExternalIPAddress;

        [DataMember]
        public virtual System.String ExternalIPAddress
        {
            get
            {
                return m_ExternalIPAddress;
            }
            set
            {
                if (m_ExternalIPAddress != value)
                {
                    m_ExternalIPAddress = value;
                    ExternalIPAddress_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ExternalIPAddress_IsDirty { get; private set; }


        private System.Int16 m_ExternalPort;
        /// <summary>
        /// Ports above 32767 are held as negative Int16 values: 40000 is stored as -25536, read
        /// back here as 40000 and through ExternalPortAsSigned as -25536.
        /// </summary>
        [DataMember]
        public virtual System.UInt16 ExternalPort
        {
            get
            {
                return (System.UInt16)m_ExternalPort;
            }
            set
            {
                if (m_ExternalPort != (System.Int16)value)
                {
                    m_ExternalPort = (System.Int16)value;
                    ExternalPort_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// Callers using the raw Int16 must convert it themselves; a negative value in this view is
        /// how a port above 32767 appears.
        /// </summary>
        public virtual System.Int16 ExternalPortAsSigned
        {
            get
            {
                return m_ExternalPort;
            }
            set
            {
                if (m_ExternalPort != value)
                {
                    m_ExternalPort = value;
                    ExternalPort_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ExternalPort_IsDirty { get; private set; }


        /// <summary>
        /// The array reference is stored as given, not copied, so later edits to the caller's array
        /// change this property's contents without touching its dirty flag.
        /// </summary>
        private System.Byte[] m_ConnectionKey;

        [DataMember]
        public virtual System.Byte[] ConnectionKey
        {
            get
            {
                return m_ConnectionKey;
            }
            set
            {
                // A null on either side counts as a change, null replaced by null included, so
                // assigning null to an unset key still raises the flag.
                if (m_ConnectionKey == null || value == null)
                {
                    ConnectionKey_IsDirty = true;
                }
                else if (m_ConnectionKey.Length == value.Length)
                {
                    // Runs only when the lengths match, scanning from the last element down. For
                    // stored {1,2,3} and incoming {1,2,4} the first step, index 2, differs and the
                    // loop stops; for two empty arrays the body never runs and no change is
                    // recorded.
                    for (int i = value.Length - 1; i >= 0; i--)
                    {
                        if (m_ConnectionKey[i] != value[i])
                        {
                            ConnectionKey_IsDirty = true;
                            // One difference is enough to mark the change, so the remaining
                            // elements are not inspected.
                            break;
                        }
                    }
                }
                else
                    ConnectionKey_IsDirty = true;

                // Runs on every call whether or not anything differed; equal contents still
                // replace the stored reference with the caller's array, just without raising the
                // flag.
                m_ConnectionKey = value;
            }
        }
        /// <summary>
        /// Unlike the scalar flags, this one can be raised by assigning null over null, so
        /// HasChanges can become true with no visible change in value.
        /// </summary>
        [DataMember]
        public virtual System.Boolean ConnectionKey_IsDirty { get; private set; }


        private System.String m_ConnectionName;

        [DataMember]
        public virtual System.String ConnectionName
        {
            get
            {
                return m_ConnectionName;
            }
            set
            {
                if (m_ConnectionName != value)
                {
                    m_ConnectionName = value;
                    ConnectionName_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ConnectionName_IsDirty { get; private set; }


        /// <summary>
        /// Nullable byte, where null is distinct from 0; it starts null because the constructor
        /// assigns no firmware version.
        /// </summary>
        private System.Byte? m_FirmwareVersion;

        [DataMember]
        public virtual System.Byte? FirmwareVersion
        {
            get
            {
                return m_FirmwareVersion;
            }
            set
            {
                System.Byte? firmwareVersion = m_FirmwareVersion;
                // Widens the stored byte to a nullable int before comparing; the outcome matches
                // comparing the two bytes directly, with null kept apart from 0.
                int? item = firmwareVersion.HasValue ? (int)firmwareVersion.GetValueOrDefault() : (int?)null;
                firmwareVersion = value;
                System.Int32? item2 = firmwareVersion.HasValue ? (int)firmwareVersion.GetValueOrDefault() : (int?)null;
                // A change is a different value or exactly one side null; from null to 0 both
                // defaults are 0, but the HasValue mismatch still marks the change.
                if (item.GetValueOrDefault() != item2.GetValueOrDefault() || item.HasValue != item2.HasValue)
                {
                    m_FirmwareVersion = value;
                    FirmwareVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean FirmwareVersion_IsDirty { get; private set; }


        private System.Byte? m_FirmwareRevision;

        /// <summary>
        /// Same nullable-byte comparison as FirmwareVersion, with its own flag.
        /// </summary>
        [DataMember]
        public virtual System.Byte? FirmwareRevision
        {
            get
            {
                return m_FirmwareRevision;
            }
            set
            {
                System.Byte? firmwareRevision = m_FirmwareRevision;
                int? item = firmwareRevision.HasValue ? (int)firmwareRevision.GetValueOrDefault() : (int?)null;
                firmwareRevision = value;
                System.Int32? item2 = firmwareRevision.HasValue ? (int)firmwareRevision.GetValueOrDefault() : (int?)null;
                if (item.GetValueOrDefault() != item2.GetValueOrDefault() || item.HasValue != item2.HasValue)
                {
                    m_FirmwareRevision = value;
                    FirmwareRevision_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean FirmwareRevision_IsDirty { get; private set; }


        private System.Int32? m_FirmwareBuild;
        /// <summary>
        /// Unsigned nullable build number over signed storage, as with HWSerialNumber; build
        /// 3000000000 is stored as -1294967296 and read back here unchanged.
        /// </summary>
        [DataMember]
        public virtual System.UInt32? FirmwareBuild
        {
            get
            {
                System.Int32? value = m_FirmwareBuild;
                return value.HasValue ? new System.UInt32?((System.UInt32)value.GetValueOrDefault()) : null;
            }
            set
            {
                System.Int32? value2 = m_FirmwareBuild;
                System.Int32? nullable = value.HasValue ? new System.Int32?((System.Int32)value.GetValueOrDefault()) : null;
                if (!(value2.GetValueOrDefault() == nullable.GetValueOrDefault() && value2.HasValue == nullable.HasValue))
                {
                    m_FirmwareBuild = value.HasValue ? new System.Int32?((System.Int32)value.GetValueOrDefault()) : null;
                    FirmwareBuild_IsDirty = true;
                }
            }
        }
        public virtual System.Int32? FirmwareBuildAsSigned
        {
            get
            {
                return m_FirmwareBuild;
            }
            set
            {
                System.Int32? firmwareBuild = m_FirmwareBuild;
                System.Int32? firmwareBuild2 = value;
                if (!(firmwareBuild.GetValueOrDefault() == firmwareBuild2.GetValueOrDefault() && firmwareBuild.HasValue == firmwareBuild2.HasValue))
                {
                    m_FirmwareBuild = value;
                    FirmwareBuild_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean FirmwareBuild_IsDirty { get; private set; }


        private System.Byte? m_BuildDay;

        /// <summary>
        /// The build date is kept as three separate nullable parts; nothing here checks that they
        /// form a real date, so day 31 with month 2 is stored as given.
        /// </summary>
        [DataMember]
        public virtual System.Byte? BuildDay
        {
            get
            {
                return m_BuildDay;
            }
            set
            {
                System.Byte? buildDay = m_BuildDay;
                int? item = buildDay.HasValue ? (int)buildDay.GetValueOrDefault() : (int?)null;
                buildDay = value;
                System.Int32? item2 = buildDay.HasValue ? (int)buildDay.GetValueOrDefault() : (int?)null;
                if (item.GetValueOrDefault() != item2.GetValueOrDefault() || item.HasValue != item2.HasValue)
                {
                    m_BuildDay = value;
                    BuildDay_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean BuildDay_IsDirty { get; private set; }


        private System.Byte? m_BuildMonth;

        [DataMember]
        public virtual System.Byte? BuildMonth
        {
            get
            {
                return m_BuildMonth;
            }
            set
            {
                System.Byte? buildMonth = m_BuildMonth;
                int? item = buildMonth.HasValue ? (int)buildMonth.GetValueOrDefault() : (int?)null;
                buildMonth = value;
                System.Int32? item2 = buildMonth.HasValue ? (int)buildMonth.GetValueOrDefault() : (int?)null;
                if (item.GetValueOrDefault() != item2.GetValueOrDefault() || item.HasValue != item2.HasValue)
                {
                    m_BuildMonth = value;
                    BuildMonth_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean BuildMonth_IsDirty { get; private set; }


        private System.Int16? m_BuildYear;
        /// <summary>
        /// Year in a nullable Int16; years up to 32767 read identically through both views.
        /// </summary>
        [DataMember]
        public virtual System.UInt16? BuildYear
        {
            get
            {
                System.Int16? value = m_BuildYear;
                return value.HasValue ? new System.UInt16?((System.UInt16)value.GetValueOrDefault()) : null;
            }
            set
            {
                // The stored Int16? is widened to Int32? for comparison; the incoming unsigned
                // value is narrowed to Int16 and then widened, so both sides are compared in the
                // same signed form.
                System.Int32? value2 = m_BuildYear;
                System.UInt16? value3 = value;
                // In an unchecked context 40000 narrows to -25536 here, the same value that would
                // be stored, so assigning 40000 twice compares equal the second time.
                System.Int32? nullable = value3.HasValue ? new int?((System.Int16)value3.GetValueOrDefault()) : null;
                if (!(value2.GetValueOrDefault() == nullable.GetValueOrDefault() && value2.HasValue == nullable.HasValue))
                {
                    // Stores the narrowed value; null stays null.
                    m_BuildYear = value3.HasValue ? new System.Int16?((System.Int16)value3.GetValueOrDefault()) : null;
                    BuildYear_IsDirty = true;
                }
            }
        }
        public virtual System.Int16? BuildYearAsSigned
        {
            get
            {
                return m_BuildYear;
            }
            set
            {
                // Every Int16 fits in Int32, so widening the stored side keeps the comparison
                // exact.
                System.Int32? buildYear = m_BuildYear;
                System.Int16? buildYear2 = value;
                if (!(buildYear.GetValueOrDefault() == buildYear2.GetValueOrDefault() && buildYear.HasValue == buildYear2.HasValue))
                {
                    m_BuildYear = value;
                    BuildYear_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean BuildYear_IsDirty { get; private set; }


        private System.Byte m_ModuleReplacementState;

        /// <summary>
        /// Byte states take any value from 0 to 255 without a range check; assigning the default 0
        /// to a fresh instance changes nothing, since the field is already 0.
        /// </summary>
        [DataMember]
        public virtual System.Byte ModuleReplacementState
        {
            get
            {
                return m_ModuleReplacementState;
            }
            set
            {
                if (m_ModuleReplacementState != value)
                {
                    m_ModuleReplacementState = value;
                    ModuleReplacementState_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ModuleReplacementState_IsDirty { get; private set; }


        private System.Byte m_ModuleReplacementType;

        [DataMember]
        public virtual System.Byte ModuleReplacementType
        {
            get
            {
                return m_ModuleReplacementType;
            }
            set
            {
                if (m_ModuleReplacementType != value)
                {
                    m_ModuleReplacementType = value;
                    ModuleReplacementType_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ModuleReplacementType_IsDirty { get; private set; }


        private System.Boolean m_IsAntiPassbackSupported;

        /// <summary>
        /// Boolean flags follow the same store-on-change rule; changing false to true and back to
        /// false still leaves the dirty flag raised.
        /// </summary>
        [DataMember]
        public virtual System.Boolean IsAntiPassbackSupported
        {
            get
            {
                return m_IsAntiPassbackSupported;
            }
            set
            {
                if (m_IsAntiPassbackSupported != value)
                {
                    m_IsAntiPassbackSupported = value;
                    IsAntiPassbackSupported_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsAntiPassbackSupported_IsDirty { get; private set; }


        private System.Boolean m_IsInterlockSupported;

        [DataMember]
        public virtual System.Boolean IsInterlockSupported
        {
            get
            {
                return m_IsInterlockSupported;
            }
            set
            {
                if (m_IsInterlockSupported != value)
                {
                    m_IsInterlockSupported = value;
                    IsInterlockSupported_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsInterlockSupported_IsDirty { get; private set; }


        private System.Boolean m_IsAlarmIntegration;

        [DataMember]
        public virtual System.Boolean IsAlarmIntegration
        {
            get
            {
                return m_IsAlarmIntegration;
            }
            set
            {
                if (m_IsAlarmIntegration != value)
                {
                    m_IsAlarmIntegration = value;
                    IsAlarmIntegration_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsAlarmIntegration_IsDirty { get; private set; }


        private System.Boolean m_IsAlarmIntegrationSupported;

        [DataMember]
        public virtual System.Boolean IsAlarmIntegrationSupported
        {
            get
            {
                return m_IsAlarmIntegrationSupported;
            }
            set
            {
                if (m_IsAlarmIntegrationSupported != value)
                {
                    m_IsAlarmIntegrationSupported = value;
                    IsAlarmIntegrationSupported_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsAlarmIntegrationSupported_IsDirty { get; private set; }


        private System.Boolean m_IsGateway;

        [DataMember]
        public virtual System.Boolean IsGateway
        {
            get
            {
                return m_IsGateway;
            }
            set
            {
                if (m_IsGateway != value)
                {
                    m_IsGateway = value;
                    IsGateway_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsGateway_IsDirty { get; private set; }


        private System.Boolean m_IsGatewaySupported;

        [DataMember]
        public virtual System.Boolean IsGatewaySupported
        {
            get
            {
                return m_IsGatewaySupported;
            }
            set
            {
                if (m_IsGatewaySupported != value)
                {
                    m_IsGatewaySupported = value;
                    IsGatewaySupported_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsGatewaySupported_IsDirty { get; private set; }


        private System.Int32? m_GlobalHWSerialNumber;
        /// <summary>
        /// Another unsigned nullable serial over signed storage; it is independent of
        /// HWSerialNumber, and setting one never touches the other's flag.
        /// </summary>
        [DataMember]
        public virtual System.UInt32? GlobalHWSerialNumber
        {
            get
            {
                System.Int32? value = m_GlobalHWSerialNumber;
                return value.HasValue ? new System.UInt32?((System.UInt32)value.GetValueOrDefault()) : null;
            }
            set
            {
                System.Int32? value2 = m_GlobalHWSerialNumber;
                System.Int32? nullable = value.HasValue ? new System.Int32?((System.Int32)value.GetValueOrDefault()) : null;
                if (!(value2.GetValueOrDefault() == nullable.GetValueOrDefault() && value2.HasValue == nullable.HasValue))
                {
                    m_GlobalHWSerialNumber = value.HasValue ? new System.Int32?((System.Int32)value.GetValueOrDefault()) : null;
                    GlobalHWSerialNumber_IsDirty = true;
                }
            }
        }
        public virtual System.Int32? GlobalHWSerialNumberAsSigned
        {
            get
            {
                return m_GlobalHWSerialNumber;
            }
            set
            {
                System.Int32? globalHWSerialNumber = m_GlobalHWSerialNumber;
                System.Int32? globalHWSerialNumber2 = value;
                if (!(globalHWSerialNumber.GetValueOrDefault() == globalHWSerialNumber2.GetValueOrDefault() && globalHWSerialNumber.HasValue == globalHWSerialNumber2.HasValue))
                {
                    m_GlobalHWSerialNumber = value;
                    GlobalHWSerialNumber_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean GlobalHWSerialNumber_IsDirty { get; private set; }


        private System.Boolean m_IsRoleSupported;

        [DataMember]
        public virtual System.Boolean IsRoleSupported
        {
            get
            {
                return m_IsRoleSupported;
            }
            set
            {
                if (m_IsRoleSupported != value)
                {
                    m_IsRoleSupported = value;
                    IsRoleSupported_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsRoleSupported_IsDirty { get; private set; }


        private System.Int32 m_Role;
        /// <summary>
        /// Role 4294967295 is stored as -1 and RoleAsSigned returns -1; Role 5 reads 5 in both
        /// views.
        /// </summary>
        [DataMember]
        public virtual System.UInt32 Role
        {
            get
            {
                return (System.UInt32)m_Role;
            }
            set
            {
                if (m_Role != (System.Int32)value)
                {
                    m_Role = (System.Int32)value;
                    Role_IsDirty = true;
                }
            }
        }
        public virtual System.Int32 RoleAsSigned
        {
            get
            {
                return m_Role;
            }
            set
            {
                if (m_Role != value)
                {
                    m_Role = value;
                    Role_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean Role_IsDirty { get; private set; }


        private System.Int16 m_UnusedOptions;

        /// <summary>
        /// Plain Int16 with no unsigned view, so negative values pass straight through.
        /// </summary>
        [DataMember]
        public virtual System.Int16 UnusedOptions
        {
            get
            {
                return m_UnusedOptions;
            }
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
        public virtual System.Boolean UnusedOptions_IsDirty { get; private set; }


        private System.Int16 m_UnusedOptionEnable;

        [DataMember]
        public virtual System.Int16 UnusedOptionEnable
        {
            get
            {
                return m_UnusedOptionEnable;
            }
            set
            {
                if (m_UnusedOptionEnable != value)
                {
                    m_UnusedOptionEnable = value;
                    UnusedOptionEnable_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean UnusedOptionEnable_IsDirty { get; private set; }


        private System.Byte[] m_ConfigPadding;

        /// <summary>
        /// Same element-by-element comparison as ConnectionKey, and likewise stores the caller's
        /// array reference as given.
        /// </summary>
        [DataMember]
        public virtual System.Byte[] ConfigPadding
        {
            get
            {
                return m_ConfigPadding;
            }
            set
            {
                if (m_ConfigPadding == null || value == null)
                {
                    ConfigPadding_IsDirty = true;
                }
                else if (m_ConfigPadding.Length == value.Length)
                {
                    for (int i = value.Length - 1; i >= 0; i--)
                    {
                        if (m_ConfigPadding[i] != value[i])
                        {
                            ConfigPadding_IsDirty = true;
                            break;
                        }
                    }
                }
                else
                    ConfigPadding_IsDirty = true;

                m_ConfigPadding = value;
            }
        }
        [DataMember]
        public virtual System.Boolean ConfigPadding_IsDirty { get; private set; }


        private System.Int32? m_ModuleReplacementPreviousHWSerialNumber;

        /// <summary>
        /// Unlike HWSerialNumber, this serial has only a signed nullable view, so a serial above
        /// 2147483647 must be converted by the caller before it is stored here.
        /// </summary>
        [DataMember]
        public virtual System.Int32? ModuleReplacementPreviousHWSerialNumber
        {
            get
            {
                return m_ModuleReplacementPreviousHWSerialNumber;
            }
            set
            {
                System.Int32? moduleReplacementPreviousHWSerialNumber = m_ModuleReplacementPreviousHWSerialNumber;
                System.Int32? moduleReplacementPreviousHWSerialNumber2 = value;
                // Same presence-and-value test as the other nullable integers; null to 0 counts as
                // a change.
                if (!(moduleReplacementPreviousHWSerialNumber.GetValueOrDefault() == moduleReplacementPreviousHWSerialNumber2.GetValueOrDefault() && moduleReplacementPreviousHWSerialNumber.HasValue == moduleReplacementPreviousHWSerialNumber2.HasValue))
                {
                    m_ModuleReplacementPreviousHWSerialNumber = value;
                    ModuleReplacementPreviousHWSerialNumber_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ModuleReplacementPreviousHWSerialNumber_IsDirty { get; private set; }


        private System.Guid? m_ModuleReplacementUserId;

        /// <summary>
        /// Same Guid? comparison as ParentModuleId.
        /// </summary>
        [DataMember]
        public virtual System.Guid? ModuleReplacementUserId
        {
            get
            {
                return m_ModuleReplacementUserId;
            }
            set
            {
                System.Guid? moduleReplacementUserId = m_ModuleReplacementUserId;
                System.Guid? nullable = value;
                if (!moduleReplacementUserId.HasValue != !nullable.HasValue || (moduleReplacementUserId.HasValue && nullable.HasValue && moduleReplacementUserId.GetValueOrDefault() != nullable.GetValueOrDefault()))
                {
                    m_ModuleReplacementUserId = value;
                    ModuleReplacementUserId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ModuleReplacementUserId_IsDirty { get; private set; }


        private System.Int32? m_ModuleReplacementHWIdInParent;

        /// <summary>
        /// Nullable with no constructor default, so it starts null, unlike HWIdInParent, which
        /// starts at -1.
        /// </summary>
        [DataMember]
        public virtual System.Int32? ModuleReplacementHWIdInParent
        {
            get
            {
                return m_ModuleReplacementHWIdInParent;
            }
            set
            {
                System.Int32? moduleReplacementHWIdInParent = m_ModuleReplacementHWIdInParent;
                System.Int32? moduleReplacementHWIdInParent2 = value;
                if (!(moduleReplacementHWIdInParent.GetValueOrDefault() == moduleReplacementHWIdInParent2.GetValueOrDefault() && moduleReplacementHWIdInParent.HasValue == moduleReplacementHWIdInParent2.HasValue))
                {
                    m_ModuleReplacementHWIdInParent = value;
                    ModuleReplacementHWIdInParent_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ModuleReplacementHWIdInParent_IsDirty { get; private set; }


        private System.Int16 m_FactoryDefaultVersion;

        /// <summary>
        /// Int16 version numbers stored directly; FactoryDefaultVersion and
        /// LastFactoryDefaultVersion are independent fields, and nothing here keeps them in any
        /// order.
        /// </summary>
        [DataMember]
        public virtual System.Int16 FactoryDefaultVersion
        {
            get
            {
                return m_FactoryDefaultVersion;
            }
            set
            {
                if (m_FactoryDefaultVersion != value)
                {
                    m_FactoryDefaultVersion = value;
                    FactoryDefaultVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean FactoryDefaultVersion_IsDirty { get; private set; }


        private System.Int16 m_LastFactoryDefaultVersion;

        [DataMember]
        public virtual System.Int16 LastFactoryDefaultVersion
        {
            get
            {
                return m_LastFactoryDefaultVersion;
            }
            set
            {
                if (m_LastFactoryDefaultVersion != value)
                {
                    m_LastFactoryDefaultVersion = value;
                    LastFactoryDefaultVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean LastFactoryDefaultVersion_IsDirty { get; private set; }


        private System.Boolean m_RestoredFromDatabase;

        /// <summary>
        /// Starts false through the constructor; like every other flag it is raised only by a
        /// different value.
        /// </summary>
        [DataMember]
        public virtual System.Boolean RestoredFromDatabase
        {
            get
            {
                return m_RestoredFromDatabase;
            }
            set
            {
                if (m_RestoredFromDatabase != value)
                {
                    m_RestoredFromDatabase = value;
                    RestoredFromDatabase_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean RestoredFromDatabase_IsDirty { get; private set; }


        private System.Int32 m_LastSyncVersion;
        /// <summary>
        /// LastSyncVersion and CurrentVersion both use signed Int32 storage with unsigned views;
        /// 2147483648 is stored as -2147483648, so for values past that point the signed views
        /// order differently from the unsigned ones.
        /// </summary>
        [DataMember]
        public virtual System.UInt32 LastSyncVersion
        {
            get
            {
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
        public virtual System.Int32 LastSyncVersionAsSigned
        {
            get
            {
                return m_LastSyncVersion;
            }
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
        public virtual System.Boolean LastSyncVersion_IsDirty { get; private set; }


        private System.Int32 m_CurrentVersion;
        /// <summary>
        /// Independent of LastSyncVersion; setting one never updates the other or its flag.
        /// </summary>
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
        public virtual System.Int32 CurrentVersionAsSigned
        {
            get
            {
                return m_CurrentVersion;
            }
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
        public virtual System.Boolean CurrentVersion_IsDirty { get; private set; }


        private System.Byte m_SyncState;

        /// <summary>
        /// Raw byte state starting at SyncStateDefaultValue; any byte value is accepted.
        /// </summary>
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


        private System.Boolean m_IsCNIL;

        /// <summary>
        /// Starts false via IsCNILDefaultValue; its value and IsCNILSupported are separate, and
        /// nothing here requires support before the flag is set.
        /// </summary>
        [DataMember]
        public virtual System.Boolean IsCNIL
        {
            get
            {
                return m_IsCNIL;
            }
            set
            {
                if (m_IsCNIL != value)
                {
                    m_IsCNIL = value;
                    IsCNIL_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsCNIL_IsDirty { get; private set; }


        private System.Boolean m_IsCNILSupported;

        [DataMember]
        public virtual System.Boolean IsCNILSupported
        {
            get
            {
                return m_IsCNILSupported;
            }
            set
            {
                if (m_IsCNILSupported != value)
                {
                    m_IsCNILSupported = value;
                    IsCNILSupported_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsCNILSupported_IsDirty { get; private set; }


        private System.Boolean m_IsLicenseSupported;

        [DataMember]
        public virtual System.Boolean IsLicenseSupported
        {
            get
            {
                return m_IsLicenseSupported;
            }
            set
            {
                if (m_IsLicenseSupported != value)
                {
                    m_IsLicenseSupported = value;
                    IsLicenseSupported_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsLicenseSupported_IsDirty { get; private set; }


        private System.Boolean m_IsSiteSettingSupported;

        [DataMember]
        public virtual System.Boolean IsSiteSettingSupported
        {
            get
            {
                return m_IsSiteSettingSupported;
            }
            set
            {
                if (m_IsSiteSettingSupported != value)
                {
                    m_IsSiteSettingSupported = value;
                    IsSiteSettingSupported_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsSiteSettingSupported_IsDirty { get; private set; }


        private System.Int32 m_Mode;
        /// <summary>
        /// Mode is an unsigned 32-bit value in signed storage; 2147483648 reads as 2147483648 here
        /// and as -2147483648 through ModeAsSigned.
        /// </summary>
        [DataMember]
        public virtual System.UInt32 Mode
        {
            get
            {
                return (System.UInt32)m_Mode;
            }
            set
            {
                if (m_Mode != (System.Int32)value)
                {
                    m_Mode = (System.Int32)value;
                    Mode_IsDirty = true;
                }
            }
        }
        public virtual System.Int32 ModeAsSigned
        {
            get
            {
                return m_Mode;
            }
            set
            {
                if (m_Mode != value)
                {
                    m_Mode = value;
                    Mode_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean Mode_IsDirty { get; private set; }


        private System.Boolean m_IsLockDownSupported;

        [DataMember]
        public virtual System.Boolean IsLockDownSupported
        {
            get
            {
                return m_IsLockDownSupported;
            }
            set
            {
                if (m_IsLockDownSupported != value)
                {
                    m_IsLockDownSupported = value;
                    IsLockDownSupported_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsLockDownSupported_IsDirty { get; private set; }


        private System.Boolean m_IsGlobalAccessLevelSupported;

        [DataMember]
        public virtual System.Boolean IsGlobalAccessLevelSupported
        {
            get
            {
                return m_IsGlobalAccessLevelSupported;
            }
            set
            {
                if (m_IsGlobalAccessLevelSupported != value)
                {
                    m_IsGlobalAccessLevelSupported = value;
                    IsGlobalAccessLevelSupported_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsGlobalAccessLevelSupported_IsDirty { get; private set; }


        private System.Boolean m_IsGlobalAccessLevelEnabled;

        [DataMember]
        public virtual System.Boolean IsGlobalAccessLevelEnabled
        {
            get
            {
                return m_IsGlobalAccessLevelEnabled;
            }
            set
            {
                if (m_IsGlobalAccessLevelEnabled != value)
                {
                    m_IsGlobalAccessLevelEnabled = value;
                    IsGlobalAccessLevelEnabled_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsGlobalAccessLevelEnabled_IsDirty { get; private set; }


        private System.Byte m_HWState;

        /// <summary>
        /// The constructor sets this to 1, so a fresh module reports HWState 1 with its flag
        /// already cleared.
        /// </summary>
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


        private System.Byte m_FirmwareCufSyncState;

        /// <summary>
        /// Byte sync state starting at its default; it is separate from FirmwarePckSyncState and
        /// has its own flag.
        /// </summary>
        [DataMember]
        public virtual System.Byte FirmwareCufSyncState
        {
            get
            {
                return m_FirmwareCufSyncState;
            }
            set
            {
                if (m_FirmwareCufSyncState != value)
                {
                    m_FirmwareCufSyncState = value;
                    FirmwareCufSyncState_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean FirmwareCufSyncState_IsDirty { get; private set; }


        private System.Byte m_FirmwarePckSyncState;

        [DataMember]
        public virtual System.Byte FirmwarePckSyncState
        {
            get
            {
                return m_FirmwarePckSyncState;
            }
            set
            {
                if (m_FirmwarePckSyncState != value)
                {
                    m_FirmwarePckSyncState = value;
                    FirmwarePckSyncState_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean FirmwarePckSyncState_IsDirty { get; private set; }


        private System.Byte m_FirmwareInstallMode;

        [DataMember]
        public virtual System.Byte FirmwareInstallMode
        {
            get
            {
                return m_FirmwareInstallMode;
            }
            set
            {
                if (m_FirmwareInstallMode != value)
                {
                    m_FirmwareInstallMode = value;
                    FirmwareInstallMode_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean FirmwareInstallMode_IsDirty { get; private set; }


        private System.Byte? m_FirmwareVersionToInstall;

        /// <summary>
        /// Target firmware parts are kept apart from the installed ones, so setting these never
        /// marks FirmwareVersion or its neighbours as changed.
        /// </summary>
        [DataMember]
        public virtual System.Byte? FirmwareVersionToInstall
        {
            get
            {
                return m_FirmwareVersionToInstall;
            }
            set
            {
                System.Byte? firmwareVersionToInstall = m_FirmwareVersionToInstall;
                int? item = firmwareVersionToInstall.HasValue ? (int)firmwareVersionToInstall.GetValueOrDefault() : (int?)null;
                firmwareVersionToInstall = value;
                System.Int32? item2 = firmwareVersionToInstall.HasValue ? (int)firmwareVersionToInstall.GetValueOrDefault() : (int?)null;
                if (item.GetValueOrDefault() != item2.GetValueOrDefault() || item.HasValue != item2.HasValue)
                {
                    m_FirmwareVersionToInstall = value;
                    FirmwareVersionToInstall_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean FirmwareVersionToInstall_IsDirty { get; private set; }


        private System.Byte? m_FirmwareRevisionToInstall;

        [DataMember]
        public virtual System.Byte? FirmwareRevisionToInstall
        {
            get
            {
                return m_FirmwareRevisionToInstall;
            }
            set
            {
                System.Byte? firmwareRevisionToInstall = m_FirmwareRevisionToInstall;
                int? item = firmwareRevisionToInstall.HasValue ? (int)firmwareRevisionToInstall.GetValueOrDefault() : (int?)null;
                firmwareRevisionToInstall = value;
                System.Int32? item2 = firmwareRevisionToInstall.HasValue ? (int)firmwareRevisionToInstall.GetValueOrDefault() : (int?)null;
                if (item.GetValueOrDefault() != item2.GetValueOrDefault() || item.HasValue != item2.HasValue)
                {
                    m_FirmwareRevisionToInstall = value;
                    FirmwareRevisionToInstall_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean FirmwareRevisionToInstall_IsDirty { get; private set; }


        private System.Int32? m_FirmwareBuildToInstall;
        /// <summary>
        /// Same unsigned-over-signed nullable scheme as FirmwareBuild.
        /// </summary>
        [DataMember]
        public virtual System.UInt32? FirmwareBuildToInstall
        {
            get
            {
                System.Int32? value = m_FirmwareBuildToInstall;
                return value.HasValue ? new System.UInt32?((System.UInt32)value.GetValueOrDefault()) : null;
            }
            set
            {
                System.Int32? value2 = m_FirmwareBuildToInstall;
                System.Int32? nullable = value.HasValue ? new System.Int32?((System.Int32)value.GetValueOrDefault()) : null;
                if (!(value2.GetValueOrDefault() == nullable.GetValueOrDefault() && value2.HasValue == nullable.HasValue))
                {
                    m_FirmwareBuildToInstall = value.HasValue ? new System.Int32?((System.Int32)value.GetValueOrDefault()) : null;
                    FirmwareBuildToInstall_IsDirty = true;
                }
            }
        }
        public virtual System.Int32? FirmwareBuildToInstallAsSigned
        {
            get
            {
                return m_FirmwareBuildToInstall;
            }
            set
            {
                System.Int32? firmwareBuildToInstall = m_FirmwareBuildToInstall;
                System.Int32? firmwareBuildToInstall2 = value;
                if (!(firmwareBuildToInstall.GetValueOrDefault() == firmwareBuildToInstall2.GetValueOrDefault() && firmwareBuildToInstall.HasValue == firmwareBuildToInstall2.HasValue))
                {
                    m_FirmwareBuildToInstall = value;
                    FirmwareBuildToInstall_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean FirmwareBuildToInstall_IsDirty { get; private set; }


        private System.String m_FirmwareProductNameToInstall;

        /// <summary>
        /// Same string comparison as DisplayName; starts null.
        /// </summary>
        [DataMember]
        public virtual System.String FirmwareProductNameToInstall
        {
            get
            {
                return m_FirmwareProductNameToInstall;
            }
            set
            {
                if (m_FirmwareProductNameToInstall != value)
                {
                    m_FirmwareProductNameToInstall = value;
                    FirmwareProductNameToInstall_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean FirmwareProductNameToInstall_IsDirty { get; private set; }


        private System.DateTime? m_FirmwareUpdateStartTime;

        /// <summary>
        /// Nullable timestamp, null until set.
        /// </summary>
        [DataMember]
        public virtual System.DateTime? FirmwareUpdateStartTime
        {
            get
            {
                return m_FirmwareUpdateStartTime;
            }
            set
            {
                System.DateTime? firmwareUpdateStartTime = m_FirmwareUpdateStartTime;
                System.DateTime? nullable = value;
                // DateTime inequality compares ticks only and ignores Kind, so assigning a value
                // with the same ticks and a different Kind counts as no change, and the old value,
                // with its old Kind, is kept.
                if (!firmwareUpdateStartTime.HasValue != !nullable.HasValue || (firmwareUpdateStartTime.HasValue && nullable.HasValue && firmwareUpdateStartTime.GetValueOrDefault() != nullable.GetValueOrDefault()))
                {
                    m_FirmwareUpdateStartTime = value;
                    FirmwareUpdateStartTime_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean FirmwareUpdateStartTime_IsDirty { get; private set; }


        private System.Boolean m_IsAlarmOptionsSupported;

        [DataMember]
        public virtual System.Boolean IsAlarmOptionsSupported
        {
            get
            {
                return m_IsAlarmOptionsSupported;
            }
            set
            {
                if (m_IsAlarmOptionsSupported != value)
                {
                    m_IsAlarmOptionsSupported = value;
                    IsAlarmOptionsSupported_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsAlarmOptionsSupported_IsDirty { get; private set; }


        private System.Boolean m_UnlockIfArmed;

        [DataMember]
        public virtual System.Boolean UnlockIfArmed
        {
            get
            {
                return m_UnlockIfArmed;
            }
            set
            {
                if (m_UnlockIfArmed != value)
                {
                    m_UnlockIfArmed = value;
                    UnlockIfArmed_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean UnlockIfArmed_IsDirty { get; private set; }


        private System.Boolean m_DontShowArmingStatus;

        [DataMember]
        public virtual System.Boolean DontShowArmingStatus
        {
            get
            {
                return m_DontShowArmingStatus;
            }
            set
            {
                if (m_DontShowArmingStatus != value)
                {
                    m_DontShowArmingStatus = value;
                    DontShowArmingStatus_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean DontShowArmingStatus_IsDirty { get; private set; }


        private System.Byte m_NumberOfLanguage;

        /// <summary>
        /// A count held independently of SupportedLanguages; nothing here keeps it equal to that
        /// array's length.
        /// </summary>
        [DataMember]
        public virtual System.Byte NumberOfLanguage
        {
            get
            {
                return m_NumberOfLanguage;
            }
            set
            {
                if (m_NumberOfLanguage != value)
                {
                    m_NumberOfLanguage = value;
                    NumberOfLanguage_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean NumberOfLanguage_IsDirty { get; private set; }


        private System.Byte[] m_SupportedLanguages;

        /// <summary>
        /// Same byte-array rule as ConnectionKey: a null on either side counts as a change,
        /// equal-length arrays are compared element by element, and the new reference is stored on
        /// every call.
        /// </summary>
        [DataMember]
        public virtual System.Byte[] SupportedLanguages
        {
            get
            {
                return m_SupportedLanguages;
            }
            set
            {
                if (m_SupportedLanguages == null || value == null)
                {
                    SupportedLanguages_IsDirty = true;
                }
                else if (m_SupportedLanguages.Length == value.Length)
                {
                    for (int i = value.Length - 1; i >= 0; i--)
                    {
                        if (m_SupportedLanguages[i] != value[i])
                        {
                            SupportedLanguages_IsDirty = true;
                            break;
                        }
                    }
                }
                else
                    SupportedLanguages_IsDirty = true;

                m_SupportedLanguages = value;
            }
        }
        [DataMember]
        public virtual System.Boolean SupportedLanguages_IsDirty { get; private set; }


        private System.Int32 m_LastGlobalSyncCounter;
        /// <summary>
        /// Counters with signed storage; raising the unsigned value past 2147483647 makes the
        /// signed view negative, so 2147483648 reads as -2147483648 through
        /// LastGlobalSyncCounterAsSigned.
        /// </summary>
        [DataMember]
        public virtual System.UInt32 LastGlobalSyncCounter
        {
            get
            {
                return (System.UInt32)m_LastGlobalSyncCounter;
            }
            set
            {
                if (m_LastGlobalSyncCounter != (System.Int32)value)
                {
                    m_LastGlobalSyncCounter = (System.Int32)value;
                    LastGlobalSyncCounter_IsDirty = true;
                }
            }
        }
        public virtual System.Int32 LastGlobalSyncCounterAsSigned
        {
            get
            {
                return m_LastGlobalSyncCounter;
            }
            set
            {
                if (m_LastGlobalSyncCounter != value)
                {
                    m_LastGlobalSyncCounter = value;
                    LastGlobalSyncCounter_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean LastGlobalSyncCounter_IsDirty { get; private set; }


        private System.Int32 m_CurrentGlobalSyncCounter;
        /// <summary>
        /// Independent of LastGlobalSyncCounter; no relation between the two is enforced here.
        /// </summary>
        [DataMember]
        public virtual System.UInt32 CurrentGlobalSyncCounter
        {
            get
            {
                return (System.UInt32)m_CurrentGlobalSyncCounter;
            }
            set
            {
                if (m_CurrentGlobalSyncCounter != (System.Int32)value)
                {
                    m_CurrentGlobalSyncCounter = (System.Int32)value;
                    CurrentGlobalSyncCounter_IsDirty = true;
                }
            }
        }
        public virtual System.Int32 CurrentGlobalSyncCounterAsSigned
        {
            get
            {
                return m_CurrentGlobalSyncCounter;
            }
            set
            {
                if (m_CurrentGlobalSyncCounter != value)
                {
                    m_CurrentGlobalSyncCounter = value;
                    CurrentGlobalSyncCounter_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean CurrentGlobalSyncCounter_IsDirty { get; private set; }


        private System.Boolean m_IsGlobalSyncCounterSupported;

        [DataMember]
        public virtual System.Boolean IsGlobalSyncCounterSupported
        {
            get
            {
                return m_IsGlobalSyncCounterSupported;
            }
            set
            {
                if (m_IsGlobalSyncCounterSupported != value)
                {
                    m_IsGlobalSyncCounterSupported = value;
                    IsGlobalSyncCounterSupported_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean IsGlobalSyncCounterSupported_IsDirty { get; private set; }


        private System.Int32? m_LastEventNumber;
        /// <summary>
        /// Nullable event number; null means none is recorded and differs from 0. 4294967295 is
        /// stored as -1 and returned unchanged by this view.
        /// </summary>
        [DataMember]
        public virtual System.UInt32? LastEventNumber
        {
            get
            {
                System.Int32? value = m_LastEventNumber;
                return value.HasValue ? new System.UInt32?((System.UInt32)value.GetValueOrDefault()) : null;
            }
            set
            {
                System.Int32? value2 = m_LastEventNumber;
                System.Int32? nullable = value.HasValue ? new System.Int32?((System.Int32)value.GetValueOrDefault()) : null;
                if (!(value2.GetValueOrDefault() == nullable.GetValueOrDefault() && value2.HasValue == nullable.HasValue))
                {
                    m_LastEventNumber = value.HasValue ? new System.Int32?((System.Int32)value.GetValueOrDefault()) : null;
                    LastEventNumber_IsDirty = true;
                }
            }
        }
        public virtual System.Int32? LastEventNumberAsSigned
        {
            get
            {
                return m_LastEventNumber;
            }
            set
            {
                System.Int32? lastEventNumber = m_LastEventNumber;
                System.Int32? lastEventNumber2 = value;
                if (!(lastEventNumber.GetValueOrDefault() == lastEventNumber2.GetValueOrDefault() && lastEventNumber.HasValue == lastEventNumber2.HasValue))
                {
                    m_LastEventNumber = value;
                    LastEventNumber_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean LastEventNumber_IsDirty { get; private set; }


        private System.DateTime? m_LastEventPollingTime;

        /// <summary>
        /// Same DateTime? comparison as FirmwareUpdateStartTime, ticks only.
        /// </summary>
        [DataMember]
        public virtual System.DateTime? LastEventPollingTime
        {
            get
            {
                return m_LastEventPollingTime;
            }
            set
            {
                System.DateTime? lastEventPollingTime = m_LastEventPollingTime;
                System.DateTime? nullable = value;
                if (!lastEventPollingTime.HasValue != !nullable.HasValue || (lastEventPollingTime.HasValue && nullable.HasValue && lastEventPollingTime.GetValueOrDefault() != nullable.GetValueOrDefault()))
                {
                    m_LastEventPollingTime = value;
                    LastEventPollingTime_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean LastEventPollingTime_IsDirty { get; private set; }


        private System.Int16 m_SupportedFeatures;
        /// <summary>
        /// A 16-bit value; 32768 is stored as -32768 and reads as 32768 here and as -32768 through
        /// SupportedFeaturesAsSigned.
        /// </summary>
        [DataMember]
        public virtual System.UInt16 SupportedFeatures
        {
            get
            {
                return (System.UInt16)m_SupportedFeatures;
            }
            set
            {
                if (m_SupportedFeatures != (System.Int16)value)
                {
                    m_SupportedFeatures = (System.Int16)value;
                    SupportedFeatures_IsDirty = true;
                }
            }
        }
        public virtual System.Int16 SupportedFeaturesAsSigned
        {
            get
            {
                return m_SupportedFeatures;
            }
            set
            {
                if (m_SupportedFeatures != value)
                {
                    m_SupportedFeatures = value;
                    SupportedFeatures_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean SupportedFeatures_IsDirty { get; private set; }


        private System.Byte m_InterfaceId;

        /// <summary>
        /// Byte id starting at InterfaceIdDefaultValue.
        /// </summary>
        [DataMember]
        public virtual System.Byte InterfaceId
        {
            get
            {
                return m_InterfaceId;
            }
            set
            {
                if (m_InterfaceId != value)
                {
                    m_InterfaceId = value;
                    InterfaceId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean InterfaceId_IsDirty { get; private set; }


        private System.String m_ApplicationName;

        /// <summary>
        /// Starts null; same ordinal string comparison as the other text properties.
        /// </summary>
        [DataMember]
        public virtual System.String ApplicationName
        {
            get
            {
                return m_ApplicationName;
            }
            set
            {
                if (m_ApplicationName != value)
                {
                    m_ApplicationName = value;
                    ApplicationName_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean ApplicationName_IsDirty { get; private set; }


        private System.Byte? m_PCKFirmwareVersion;

        /// <summary>
        /// The PCKFirmware parts are separate from the Firmware parts, with their own flags; the
        /// nullable comparison is the same as FirmwareVersion's.
        /// </summary>
        [DataMember]
        public virtual System.Byte? PCKFirmwareVersion
        {
            get
            {
                return m_PCKFirmwareVersion;
            }
            set
            {
                System.Byte? pCKFirmwareVersion = m_PCKFirmwareVersion;
                int? item = pCKFirmwareVersion.HasValue ? (int)pCKFirmwareVersion.GetValueOrDefault() : (int?)null;
                pCKFirmwareVersion = value;
                System.Int32? item2 = pCKFirmwareVersion.HasValue ? (int)pCKFirmwareVersion.GetValueOrDefault() : (int?)null;
                if (item.GetValueOrDefault() != item2.GetValueOrDefault() || item.HasValue != item2.HasValue)
                {
                    m_PCKFirmwareVersion = value;
                    PCKFirmwareVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean PCKFirmwareVersion_IsDirty { get; private set; }


        private System.Byte? m_PCKFirmwareRevision;

        [DataMember]
        public virtual System.Byte? PCKFirmwareRevision
        {
            get
            {
                return m_PCKFirmwareRevision;
            }
            set
            {
                System.Byte? pCKFirmwareRevision = m_PCKFirmwareRevision;
                int? item = pCKFirmwareRevision.HasValue ? (int)pCKFirmwareRevision.GetValueOrDefault() : (int?)null;
                pCKFirmwareRevision = value;
                System.Int32? item2 = pCKFirmwareRevision.HasValue ? (int)pCKFirmwareRevision.GetValueOrDefault() : (int?)null;
                if (item.GetValueOrDefault() != item2.GetValueOrDefault() || item.HasValue != item2.HasValue)
                {
                    m_PCKFirmwareRevision = value;
                    PCKFirmwareRevision_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean PCKFirmwareRevision_IsDirty { get; private set; }


        private System.Int32? m_PCKFirmwareBuild;
        /// <summary>
        /// Same unsigned-over-signed nullable scheme as FirmwareBuild.
        /// </summary>
        [DataMember]
        public virtual System.UInt32? PCKFirmwareBuild
        {
            get
            {
                System.Int32? value = m_PCKFirmwareBuild;
                return value.HasValue ? new System.UInt32?((System.UInt32)value.GetValueOrDefault()) : null;
            }
            set
            {
                System.Int32? value2 = m_PCKFirmwareBuild;
                System.Int32? nullable = value.HasValue ? new System.Int32?((System.Int32)value.GetValueOrDefault()) : null;
                if (!(value2.GetValueOrDefault() == nullable.GetValueOrDefault() && value2.HasValue == nullable.HasValue))
                {
                    m_PCKFirmwareBuild = value.HasValue ? new System.Int32?((System.Int32)value.GetValueOrDefault()) : null;
                    PCKFirmwareBuild_IsDirty = true;
                }
            }
        }
        public virtual System.Int32? PCKFirmwareBuildAsSigned
        {
            get
            {
                return m_PCKFirmwareBuild;
            }
            set
            {
                System.Int32? pCKFirmwareBuild = m_PCKFirmwareBuild;
                System.Int32? pCKFirmwareBuild2 = value;
                if (!(pCKFirmwareBuild.GetValueOrDefault() == pCKFirmwareBuild2.GetValueOrDefault() && pCKFirmwareBuild.HasValue == pCKFirmwareBuild2.HasValue))
                {
                    m_PCKFirmwareBuild = value;
                    PCKFirmwareBuild_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual System.Boolean PCKFirmwareBuild_IsDirty { get; private set; }


        /// <summary>
        /// True when at least one flag of this class is raised. The expression reads only this
        /// class's flags and does not consult base.HasChanges. A new property's flag must be added
        /// here as well as in ResetState, or its changes go unreported.
        /// </summary>
        public override System.Boolean HasChanges
        {
            get
            {
                // Short-circuits on the first raised flag; the terms are plain reads, so their
                // order does not affect the result.
                return
                    DisplayName_IsDirty ||
                    ProductName_IsDirty ||
                    ProductCode_IsDirty ||
                    ProductFamily_IsDirty ||
                    ProductId_IsDirty ||
                    HWSerialNumber_IsDirty ||
                    ParentModuleId_IsDirty ||
                    HWIdInParent_IsDirty ||
                    ExternalIPAddress_IsDirty ||
                    ExternalPort_IsDirty ||
                    ConnectionKey_IsDirty ||
                    ConnectionName_IsDirty ||
                    FirmwareVersion_IsDirty ||
                    FirmwareRevision_IsDirty ||
                    FirmwareBuild_IsDirty ||
                    BuildDay_IsDirty ||
                    BuildMonth_IsDirty ||
                    BuildYear_IsDirty ||
                    ModuleReplacementState_IsDirty ||
                    ModuleReplacementType_IsDirty ||
                    IsAntiPassbackSupported_IsDirty ||
                    IsInterlockSupported_IsDirty ||
                    IsAlarmIntegration_IsDirty ||
                    IsAlarmIntegrationSupported_IsDirty ||
                    IsGateway_IsDirty ||
                    IsGatewaySupported_IsDirty ||
                    GlobalHWSerialNumber_IsDirty ||
                    IsRoleSupported_IsDirty ||
                    Role_IsDirty ||
                    UnusedOptions_IsDirty ||
                    UnusedOptionEnable_IsDirty ||
                    ConfigPadding_IsDirty ||
                    ModuleReplacementPreviousHWSerialNumber_IsDirty ||
                    ModuleReplacementUserId_IsDirty ||
                    ModuleReplacementHWIdInParent_IsDirty ||
                    FactoryDefaultVersion_IsDirty ||
                    LastFactoryDefaultVersion_IsDirty ||
                    RestoredFromDatabase_IsDirty ||
                    LastSyncVersion_IsDirty ||
                    CurrentVersion_IsDirty ||
                    SyncState_IsDirty ||
                    IsCNIL_IsDirty ||
                    IsCNILSupported_IsDirty ||
                    IsLicenseSupported_IsDirty ||
                    IsSiteSettingSupported_IsDirty ||
                    Mode_IsDirty ||
                    IsLockDownSupported_IsDirty ||
                    IsGlobalAccessLevelSupported_IsDirty ||
                    IsGlobalAccessLevelEnabled_IsDirty ||
                    HWState_IsDirty ||
                    FirmwareCufSyncState_IsDirty ||
                    FirmwarePckSyncState_IsDirty ||
                    FirmwareInstallMode_IsDirty ||
                    FirmwareVersionToInstall_IsDirty ||
                    FirmwareRevisionToInstall_IsDirty ||
                    FirmwareBuildToInstall_IsDirty ||
                    FirmwareProductNameToInstall_IsDirty ||
                    FirmwareUpdateStartTime_IsDirty ||
                    IsAlarmOptionsSupported_IsDirty ||
                    UnlockIfArmed_IsDirty ||
                    DontShowArmingStatus_IsDirty ||
                    NumberOfLanguage_IsDirty ||
                    SupportedLanguages_IsDirty ||
                    LastGlobalSyncCounter_IsDirty ||
                    CurrentGlobalSyncCounter_IsDirty ||
                    IsGlobalSyncCounterSupported_IsDirty ||
                    LastEventNumber_IsDirty ||
                    LastEventPollingTime_IsDirty ||
                    SupportedFeatures_IsDirty ||
                    InterfaceId_IsDirty ||
                    ApplicationName_IsDirty ||
                    PCKFirmwareVersion_IsDirty ||
                    PCKFirmwareRevision_IsDirty ||
                    PCKFirmwareBuild_IsDirty;
            }
        }

        /// <summary>
        /// Assigns the defaults through the virtual setters rather than the fields, so each
        /// assignment that differs from the field's zero or null raises its flag; the final
        /// ResetState clears them. Net result: defaults in place and HasChanges false.
        /// </summary>
        public BaseModule()
        {
            // -1 differs from the field's initial 0, so this is one of the assignments that raises
            // a flag before the reset.
            HWIdInParent = HWIdInParentDefaultValue;
            ExternalIPAddress = ExternalIPAddressDefaultValue;
            // 10000 passes through the unsigned setter and is stored unchanged as an Int16.
            ExternalPort = ExternalPortDefaultValue;
            ModuleReplacementState = ModuleReplacementStateDefaultValue;
            ModuleReplacementType = ModuleReplacementTypeDefaultValue;
            IsAntiPassbackSupported = IsAntiPassbackSupportedDefaultValue;
            IsInterlockSupported = IsInterlockSupportedDefaultValue;
            IsAlarmIntegration = IsAlarmIntegrationDefaultValue;
            IsAlarmIntegrationSupported = IsAlarmIntegrationSupportedDefaultValue;
            IsGateway = IsGatewayDefaultValue;
            IsGatewaySupported = IsGatewaySupportedDefaultValue;
            IsRoleSupported = IsRoleSupportedDefaultValue;
            Role = RoleDefaultValue;
            UnusedOptions = UnusedOptionsDefaultValue;
            UnusedOptionEnable = UnusedOptionEnableDefaultValue;
            FactoryDefaultVersion = FactoryDefaultVersionDefaultValue;
            LastFactoryDefaultVersion = LastFactoryDefaultVersionDefaultValue;
            RestoredFromDatabase = RestoredFromDatabaseDefaultValue;
            LastSyncVersion = LastSyncVersionDefaultValue;
            CurrentVersion = CurrentVersionDefaultValue;
            SyncState = SyncStateDefaultValue;
            IsCNIL = IsCNILDefaultValue;
            IsCNILSupported = IsCNILSupportedDefaultValue;
            IsLicenseSupported = IsLicenseSupportedDefaultValue;
            IsSiteSettingSupported = IsSiteSettingSupportedDefaultValue;
            Mode = ModeDefaultValue;
            IsLockDownSupported = IsLockDownSupportedDefaultValue;
            IsGlobalAccessLevelSupported = IsGlobalAccessLevelSupportedDefaultValue;
            IsGlobalAccessLevelEnabled = IsGlobalAccessLevelEnabledDefaultValue;
            // A real change from 0 to 1 that raises its flag until the reset below.
            HWState = HWStateDefaultValue;
            FirmwareCufSyncState = FirmwareCufSyncStateDefaultValue;
            FirmwarePckSyncState = FirmwarePckSyncStateDefaultValue;
            FirmwareInstallMode = FirmwareInstallModeDefaultValue;
            // Changes false to true, raising its flag until the reset below.
            IsAlarmOptionsSupported = IsAlarmOptionsSupportedDefaultValue;
            UnlockIfArmed = UnlockIfArmedDefaultValue;
            DontShowArmingStatus = DontShowArmingStatusDefaultValue;
            NumberOfLanguage = NumberOfLanguageDefaultValue;
            LastGlobalSyncCounter = LastGlobalSyncCounterDefaultValue;
            CurrentGlobalSyncCounter = CurrentGlobalSyncCounterDefaultValue;
            IsGlobalSyncCounterSupported = IsGlobalSyncCounterSupportedDefaultValue;
            SupportedFeatures = SupportedFeaturesDefaultValue;
            InterfaceId = InterfaceIdDefaultValue;
            // Must stay last: any default assigned after it would leave its flag raised on a new
            // instance. ResetState is virtual, so a subclass override runs here before the
            // subclass constructor body.
            ResetState();
        }

        /// <summary>
        /// Makes the current values the new baseline for change tracking by clearing each flag of
        /// this class after the base class resets its own state. Field values are left as they are.
        /// </summary>
        public override void ResetState()
        {
            // The base state is reset first; this override adds only its own flags, and that list
            // must match the one in HasChanges.
            base.ResetState();
            DisplayName_IsDirty = false;
            ProductName_IsDirty = false;
            ProductCode_IsDirty = false;
            ProductFamily_IsDirty = false;
            ProductId_IsDirty = false;
            HWSerialNumber_IsDirty = false;
            ParentModuleId_IsDirty = false;
            HWIdInParent_IsDirty = false;
            ExternalIPAddress_IsDirty = false;
            ExternalPort_IsDirty = false;
            ConnectionKey_IsDirty = false;
            ConnectionName_IsDirty = false;
            FirmwareVersion_IsDirty = false;
            FirmwareRevision_IsDirty = false;
            FirmwareBuild_IsDirty = false;
            BuildDay_IsDirty = false;
            BuildMonth_IsDirty = false;
            BuildYear_IsDirty = false;
            ModuleReplacementState_IsDirty = false;
            ModuleReplacementType_IsDirty = false;
            IsAntiPassbackSupported_IsDirty = false;
            IsInterlockSupported_IsDirty = false;
            IsAlarmIntegration_IsDirty = false;
            IsAlarmIntegrationSupported_IsDirty = false;
            IsGateway_IsDirty = false;
            IsGatewaySupported_IsDirty = false;
            GlobalHWSerialNumber_IsDirty = false;
            IsRoleSupported_IsDirty = false;
            Role_IsDirty = false;
            UnusedOptions_IsDirty = false;
            UnusedOptionEnable_IsDirty = false;
            ConfigPadding_IsDirty = false;
            ModuleReplacementPreviousHWSerialNumber_IsDirty = false;
            ModuleReplacementUserId_IsDirty = false;
            ModuleReplacementHWIdInParent_IsDirty = false;
            FactoryDefaultVersion_IsDirty = false;
            LastFactoryDefaultVersion_IsDirty = false;
            RestoredFromDatabase_IsDirty = false;
            LastSyncVersion_IsDirty = false;
            CurrentVersion_IsDirty = false;
            SyncState_IsDirty = false;
            IsCNIL_IsDirty = false;
            IsCNILSupported_IsDirty = false;
            IsLicenseSupported_IsDirty = false;
            IsSiteSettingSupported_IsDirty = false;
            Mode_IsDirty = false;
            IsLockDownSupported_IsDirty = false;
            IsGlobalAccessLevelSupported_IsDirty = false;
            IsGlobalAccessLevelEnabled_IsDirty = false;
            HWState_IsDirty = false;
            FirmwareCufSyncState_IsDirty = false;
            FirmwarePckSyncState_IsDirty = false;
            FirmwareInstallMode_IsDirty = false;
            FirmwareVersionToInstall_IsDirty = false;
            FirmwareRevisionToInstall_IsDirty = false;
            FirmwareBuildToInstall_IsDirty = false;
            FirmwareProductNameToInstall_IsDirty = false;
            FirmwareUpdateStartTime_IsDirty = false;
            IsAlarmOptionsSupported_IsDirty = false;
            UnlockIfArmed_IsDirty = false;
            DontShowArmingStatus_IsDirty = false;
            NumberOfLanguage_IsDirty = false;
            SupportedLanguages_IsDirty = false;
            LastGlobalSyncCounter_IsDirty = false;
            CurrentGlobalSyncCounter_IsDirty = false;
            IsGlobalSyncCounterSupported_IsDirty = false;
            LastEventNumber_IsDirty = false;
            LastEventPollingTime_IsDirty = false;
            SupportedFeatures_IsDirty = false;
            InterfaceId_IsDirty = false;
            ApplicationName_IsDirty = false;
            PCKFirmwareVersion_IsDirty = false;
            PCKFirmwareRevision_IsDirty = false;
            PCKFirmwareBuild_IsDirty = false;
        }

        /// <summary>
        /// Returns the constant 40 for every module in this hierarchy unless a subclass overrides
        /// it; no stored property affects the result.
        /// </summary>
        public override System.UInt16 GetHWEntityType()
        {
            return 40;
        }
	}
}
