/*
 * Holds one record of defaults: validity and read-only switches, a label, hardware ids and state,
 * four 16-bit codes, and a byte payload with a separate length field. It also holds a flag byte, a
 * module Guid, and sync counters and state. Every setter compares the incoming value with the
 * stored one and raises that property's _IsDirty flag only on a difference; the payload is
 * compared byte by byte. HasChanges ORs all seventeen flags and ResetState clears them. The
 * constructor applies the static defaults through the setters and then resets, so a new object
 * starts unchanged. GetHWEntityType gives every instance the same fixed code.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    #region BaseCustomDefault Class
    /// <summary>
    /// Abstract, so only derived types are created; they inherit the dirty tracking, the defaults
    /// and the fixed entity code.
    /// </summary>
    [DataContract]
    public abstract class BaseCustomDefault : BaseEntity, IHWBoundEntity, IModuleId, ILabeledEntity
    {
        #region GenericDefaultValuesClass

        /// <summary>
        /// These defaults are public, static and writable: one set is shared by all instances and
        /// derived types. They are read only while the constructor runs, so changing one affects
        /// objects built afterwards and leaves existing ones untouched.
        /// </summary>
        [DataMember]
        public static Boolean IsValidDefaultValue = true;
        [DataMember]
        public static Boolean IsReadOnlyDefaultValue = false;
        [DataMember]
        public static Byte HWStateDefaultValue = 1;
        /// <summary>
        /// HWId, CustomDefaultHWId and UnusedEntityFlags default to 0, matching their fields'
        /// initial value, so applying them raises no flag even before ResetState runs.
        /// </summary>
        [DataMember]
        public static Int32 HWIdDefaultValue = 0;
        [DataMember]
        public static Int32 CustomDefaultHWIdDefaultValue = 0;
        [DataMember]
        public static Byte UnusedEntityFlagsDefaultValue = 0;
        [DataMember]
        public static UInt32 LastSyncVersionDefaultValue = 0;
        [DataMember]
        public static UInt32 CurrentVersionDefaultValue = 0;
        [DataMember]
        public static Byte SyncStateDefaultValue = 0;
        #endregion

        #region Properties & Member-Variables

        /// <summary>
        /// IsValid defaults to true while this field starts false. The constructor's assignment
        /// therefore raises IsValid_IsDirty, and the later ResetState call is what clears it.
        /// </summary>
        private System.Boolean m_IsValid;
        [DataMember]
        public virtual System.Boolean IsValid {
            get {
                return m_IsValid;
            }
            set {
                if ((m_IsValid != value)) {
                    m_IsValid = value;
                    IsValid_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The setter is private, so only the IsValid setter and ResetState change this flag. After
        /// true, then false, then true again, the flag stays set until ResetState, because no
        /// setter clears it.
        /// </summary>
        [DataMember]
        public virtual bool IsValid_IsDirty {
            get;
            private set;
        }
        private System.Boolean m_IsReadOnly;
        [DataMember]
        public virtual System.Boolean IsReadOnly {
            get {
                return m_IsReadOnly;
            }
            set {
                if ((m_IsReadOnly != value)) {
                    m_IsReadOnly = value;
                    IsReadOnly_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool IsReadOnly_IsDirty {
            get;
            private set;
        }
        private System.String m_DisplayName;
        [DataMember]
        public virtual System.String DisplayName {
            get {
                return m_DisplayName;
            }
            set {
                // String != compares contents, so an equal string from another instance leaves the
                // flag unraised, while null and an empty string count as different.
                if ((m_DisplayName != value)) {
                    m_DisplayName = value;
                    DisplayName_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool DisplayName_IsDirty {
            get;
            private set;
        }
        private System.Byte m_HWState;
        [DataMember]
        public virtual System.Byte HWState {
            get {
                return m_HWState;
            }
            set {
                if ((m_HWState != value)) {
                    m_HWState = value;
                    HWState_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool HWState_IsDirty {
            get;
            private set;
        }
        private System.Int32 m_HWId;
        [DataMember]
        public virtual System.Int32 HWId {
            get {
                return m_HWId;
            }
            set {
                if ((m_HWId != value)) {
                    m_HWId = value;
                    HWId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool HWId_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// Stored and flagged independently of HWId; nothing here relates the two values.
        /// </summary>
        private System.Int32 m_CustomDefaultHWId;
        [DataMember]
        public virtual System.Int32 CustomDefaultHWId {
            get {
                return m_CustomDefaultHWId;
            }
            set {
                if ((m_CustomDefaultHWId != value)) {
                    m_CustomDefaultHWId = value;
                    CustomDefaultHWId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool CustomDefaultHWId_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// A single 16-bit signed field sits behind both EntityType and EntityTypeAsSigned. The
        /// unchecked casts reinterpret the bits, so 65535 is stored as -1, and -1 written through
        /// the signed view reads back as 65535.
        /// </summary>
        private Int16 m_EntityType;
        [DataMember]
        public virtual UInt16 EntityType {
            get {
                return unchecked((UInt16)m_EntityType);
            }
            set {
                // The comparison is made in the unsigned view, so writing the number already
                // stored, through either property, leaves the flag untouched.
                if ((unchecked((UInt16)m_EntityType) != value)) {
                    m_EntityType = unchecked((Int16)value);
                    EntityType_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// Has no DataMember, so serialization carries only the unsigned form; it shares both
        /// storage and dirty flag with EntityType.
        /// </summary>
        public virtual Int16 EntityTypeAsSigned {
            get {
                return m_EntityType;
            }
            set {
                if ((m_EntityType != value)) {
                    m_EntityType = value;
                    EntityType_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool EntityType_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// RecordType, ObjSdkTagId, ObjSdkSubTagId and DataLength repeat this shared signed-storage
        /// pattern, each with its own flag.
        /// </summary>
        private Int16 m_RecordType;
        [DataMember]
        public virtual UInt16 RecordType {
            get {
                return unchecked((UInt16)m_RecordType);
            }
            set {
                if ((unchecked((UInt16)m_RecordType) != value)) {
                    m_RecordType = unchecked((Int16)value);
                    RecordType_IsDirty = true;
                }
            }
        }
        public virtual Int16 RecordTypeAsSigned {
            get {
                return m_RecordType;
            }
            set {
                if ((m_RecordType != value)) {
                    m_RecordType = value;
                    RecordType_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool RecordType_IsDirty {
            get;
            private set;
        }
        private Int16 m_ObjSdkTagId;
        [DataMember]
        public virtual UInt16 ObjSdkTagId {
            get {
                return unchecked((UInt16)m_ObjSdkTagId);
            }
            set {
                if ((unchecked((UInt16)m_ObjSdkTagId) != value)) {
                    m_ObjSdkTagId = unchecked((Int16)value);
                    ObjSdkTagId_IsDirty = true;
                }
            }
        }
        public virtual Int16 ObjSdkTagIdAsSigned {
            get {
                return m_ObjSdkTagId;
            }
            set {
                if ((m_ObjSdkTagId != value)) {
                    m_ObjSdkTagId = value;
                    ObjSdkTagId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool ObjSdkTagId_IsDirty {
            get;
            private set;
        }
        private Int16 m_ObjSdkSubTagId;
        [DataMember]
        public virtual UInt16 ObjSdkSubTagId {
            get {
                return unchecked((UInt16)m_ObjSdkSubTagId);
            }
            set {
                if ((unchecked((UInt16)m_ObjSdkSubTagId) != value)) {
                    m_ObjSdkSubTagId = unchecked((Int16)value);
                    ObjSdkSubTagId_IsDirty = true;
                }
            }
        }
        public virtual Int16 ObjSdkSubTagIdAsSigned {
            get {
                return m_ObjSdkSubTagId;
            }
            set {
                if ((m_ObjSdkSubTagId != value)) {
                    m_ObjSdkSubTagId = value;
                    ObjSdkSubTagId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool ObjSdkSubTagId_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// DataLength is stored separately from Data. Assigning Data does not update it, and
        /// nothing here checks it against Data.Length.
        /// </summary>
        private Int16 m_DataLength;
        [DataMember]
        public virtual UInt16 DataLength {
            get {
                return unchecked((UInt16)m_DataLength);
            }
            set {
                if ((unchecked((UInt16)m_DataLength) != value)) {
                    m_DataLength = unchecked((Int16)value);
                    DataLength_IsDirty = true;
                }
            }
        }
        public virtual Int16 DataLengthAsSigned {
            get {
                return m_DataLength;
            }
            set {
                if ((m_DataLength != value)) {
                    m_DataLength = value;
                    DataLength_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool DataLength_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// Has no default in the constructor, so it stays null until first assigned.
        /// </summary>
        private System.Byte[] m_Data;
        [DataMember]
        public virtual System.Byte[] Data {
            get {
                return m_Data;
            }
            set {
                // A null on either side counts as a change, including null replaced by null, so
                // assigning null always raises Data_IsDirty.
                if (((m_Data == null) 
                            || (value == null))) {
                    Data_IsDirty = true;
                }
                else {
                    // Arrays of equal length are compared from the last index down, stopping at
                    // the first differing byte; arrays of different lengths count as a change
                    // without their contents being read. For example, {1,2,3} to {1,2,4} differs
                    // at index 2 and raises the flag, while {1,2,3} to a new {1,2,3} does not.
                    if ((m_Data.Length == value.Length)) {
                        for (int collectionIndex = (value.Length - 1); (collectionIndex >= 0); collectionIndex--) {
                            if ((m_Data[collectionIndex] != value[collectionIndex])) {
                                Data_IsDirty = true;
                                break;
                            }
                        }
                    }
                    else {
                        Data_IsDirty = true;
                    }
                }
                // The reference is stored whatever the comparison found, so the object holds the
                // caller's own array. Later in-place edits to that array change Data without
                // touching the flag.
                m_Data = value;
            }
        }

        [DataMember]
        public virtual bool Data_IsDirty {
            get;
            private set;
        }
        private System.Byte m_UnusedEntityFlags;
        [DataMember]
        public virtual System.Byte UnusedEntityFlags {
            get {
                return m_UnusedEntityFlags;
            }
            set {
                if ((m_UnusedEntityFlags != value)) {
                    m_UnusedEntityFlags = value;
                    UnusedEntityFlags_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool UnusedEntityFlags_IsDirty {
            get;
            private set;
        }
        private System.Guid m_ModuleId;
        [DataMember]
        public virtual System.Guid ModuleId {
            get {
                return m_ModuleId;
            }
            set {
                if ((m_ModuleId != value)) {
                    m_ModuleId = value;
                    ModuleId_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool ModuleId_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// LastSyncVersion and CurrentVersion each use one 32-bit signed field reinterpreted by
        /// unchecked casts, so 4294967295 is stored as -1; each pair of views shares one flag.
        /// </summary>
        private System.Int32 m_LastSyncVersion;
        [DataMember]
        public virtual UInt32 LastSyncVersion {
            get {
                return unchecked((UInt32)m_LastSyncVersion);
            }
            set {
                if ((unchecked((UInt32)m_LastSyncVersion) != value)) {
                    m_LastSyncVersion = unchecked((Int32)value);
                    LastSyncVersion_IsDirty = true;
                }
            }
        }
        public virtual System.Int32 LastSyncVersionAsSigned {
            get {
                return m_LastSyncVersion;
            }
            set {
                if ((m_LastSyncVersion != value)) {
                    m_LastSyncVersion = value;
                    LastSyncVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool LastSyncVersion_IsDirty {
            get;
            private set;
        }
        private System.Int32 m_CurrentVersion;
        [DataMember]
        public virtual UInt32 CurrentVersion {
            get {
                return unchecked((UInt32)m_CurrentVersion);
            }
            set {
                if ((unchecked((UInt32)m_CurrentVersion) != value)) {
                    m_CurrentVersion = unchecked((Int32)value);
                    CurrentVersion_IsDirty = true;
                }
            }
        }
        public virtual System.Int32 CurrentVersionAsSigned {
            get {
                return m_CurrentVersion;
            }
            set {
                if ((m_CurrentVersion != value)) {
                    m_CurrentVersion = value;
                    CurrentVersion_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool CurrentVersion_IsDirty {
            get;
            private set;
        }
        private System.Byte m_SyncState;
        [DataMember]
        public virtual System.Byte SyncState {
            get {
                return m_SyncState;
            }
            set {
                if ((m_SyncState != value)) {
                    m_SyncState = value;
                    SyncState_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool SyncState_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// True when any of this class's seventeen flags is set; only these flags are read, not the
        /// base class's HasChanges.
        /// </summary>
        public override bool HasChanges {
            get {
                return (((((((((((((((((IsValid_IsDirty
                    || IsReadOnly_IsDirty)
                    || DisplayName_IsDirty)
                    || HWState_IsDirty)
                    || HWId_IsDirty)
                    || CustomDefaultHWId_IsDirty)
                    || EntityType_IsDirty)
                    || RecordType_IsDirty)
                    || ObjSdkTagId_IsDirty)
                    || ObjSdkSubTagId_IsDirty)
                    || DataLength_IsDirty)
                    || Data_IsDirty)
                    || UnusedEntityFlags_IsDirty)
                    || ModuleId_IsDirty)
                    || LastSyncVersion_IsDirty)
                    || CurrentVersion_IsDirty)
                    || SyncState_IsDirty));
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// DisplayName, the four 16-bit codes, DataLength, Data and ModuleId get no default here
        /// and keep their type defaults. ResetState must follow the assignments: the true default
        /// for IsValid and the 1 for HWState differ from the initial field values and raise flags
        /// that the reset then clears.
        /// </summary>
        public BaseCustomDefault() {
            this.IsValid = BaseCustomDefault.IsValidDefaultValue;
            this.IsReadOnly = BaseCustomDefault.IsReadOnlyDefaultValue;
            this.HWState = BaseCustomDefault.HWStateDefaultValue;
            this.HWId = BaseCustomDefault.HWIdDefaultValue;
            this.CustomDefaultHWId = BaseCustomDefault.CustomDefaultHWIdDefaultValue;
            this.UnusedEntityFlags = BaseCustomDefault.UnusedEntityFlagsDefaultValue;
            this.LastSyncVersion = BaseCustomDefault.LastSyncVersionDefaultValue;
            this.CurrentVersion = BaseCustomDefault.CurrentVersionDefaultValue;
            this.SyncState = BaseCustomDefault.SyncStateDefaultValue;
            ResetState();
        }
        #endregion

        #region Sql & Record-related Code

        /// <summary>
        /// The base reset runs first, then all seventeen flags are cleared; values, including the
        /// held Data array, are kept.
        /// </summary>
        public override void ResetState() {
            base.ResetState();
            IsValid_IsDirty = false;
            IsReadOnly_IsDirty = false;
            DisplayName_IsDirty = false;
            HWState_IsDirty = false;
            HWId_IsDirty = false;
            CustomDefaultHWId_IsDirty = false;
            EntityType_IsDirty = false;
            RecordType_IsDirty = false;
            ObjSdkTagId_IsDirty = false;
            ObjSdkSubTagId_IsDirty = false;
            DataLength_IsDirty = false;
            Data_IsDirty = false;
            UnusedEntityFlags_IsDirty = false;
            ModuleId_IsDirty = false;
            LastSyncVersion_IsDirty = false;
            CurrentVersion_IsDirty = false;
            SyncState_IsDirty = false;
        }
        /// <summary>
        /// Overrides the base method and returns the same constant for every instance; it is fixed
        /// in code and does not depend on any property.
        /// </summary>
        public override ushort GetHWEntityType() {
            return ((ushort)(94));
        }
        #endregion
    }
    #endregion
}
