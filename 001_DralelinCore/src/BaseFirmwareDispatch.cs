/*
 * Defines an abstract, data-contract entity that holds firmware dispatch details for a piece of
 * hardware: module and hardware ids, firmware version, revision and build, product codes, file
 * length and CRC values, a padding buffer and sync counters. Each value has a backing field, a
 * public property, and a dirty flag that the setter raises only when the stored value actually
 * changes. Unsigned values are kept in signed fields and also exposed through "AsSigned"
 * properties, and both views share one field and one flag. The constructor applies the static
 * defaults and then calls ResetState, so a new instance starts with every flag clear. HasChanges
 * ORs the flags together, and ResetState is the only member that clears them.
 */
namespace Dralelin.Core {
  using System;
  using System.ComponentModel;
  using System.Runtime.Serialization;
  using System.Runtime.InteropServices;
  
  [DataContract]
  public abstract class BaseFirmwareDispatch : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity {
    /// <summary>
    /// These defaults are public, mutable statics that the constructor reads, so changing one
    /// affects only instances built afterwards. DisplayName, Notes, BootApplicationName,
    /// ProductFamily, ProductId and ConfigPadding have no default here and keep their field
    /// defaults (null or zero).
    /// </summary>
    [DataMember]
    public static bool   IsValidDefaultValue          = true;
    [DataMember]
    public static bool   IsReadOnlyDefaultValue       = false;
    [DataMember]
    public static bool   IsProtectedDefaultValue      = false;
    [DataMember]
    public static Guid   ModuleIdDefaultValue         = Guid.Empty;
    [DataMember]
    public static int    HWIdDefaultValue             = 0;
    [DataMember]
    public static byte   HWStateDefaultValue          = 1;
    [DataMember]
    public static byte   FirmwareVersionDefaultValue  = 0;
    [DataMember]
    public static byte   FirmwareRevisionDefaultValue = 0;
    [DataMember]
    public static uint   FirmwareBuildDefaultValue    = 0;
    [DataMember]
    public static uint   FileLengthDefaultValue       = 0;
    [DataMember]
    public static uint   FileCRCDefaultValue          = 0;
    [DataMember]
    public static uint   ApplyFileLengthDefaultValue  = 0;
    [DataMember]
    public static uint   ApplyFileCRCDefaultValue     = 0;
    [DataMember]
    public static byte   UnusedEntityFlagsDefaultValue= 0;
    [DataMember]
    public static uint   LastSyncVersionDefaultValue  = 0;
    [DataMember]
    public static uint   CurrentVersionDefaultValue   = 0;
    [DataMember]
    public static byte   SyncStateDefaultValue        = 0;

    /// <summary>
    /// Each unsigned property below is stored in a signed field of the same width, so the stored
    /// bits are identical and only the interpretation differs.
    /// </summary>
    private bool   m_IsValid;
    private bool   m_IsReadOnly;
    private bool   m_IsProtected;
    private Guid   m_ModuleId;
    private int    m_HWId;
    private byte   m_HWState;
    private string m_DisplayName;
    private string m_Notes;
    private byte   m_FirmwareVersion;
    private byte   m_FirmwareRevision;
    private int    m_FirmwareBuild;
    private string m_BootApplicationName;
    private short  m_ProductFamily;
    private short  m_ProductId;
    private int    m_FileLength;
    private int    m_FileCRC;
    private int    m_ApplyFileLength;
    private int    m_ApplyFileCRC;
    private byte   m_UnusedEntityFlags;
    private byte[] m_ConfigPadding;
    private int    m_LastSyncVersion;
    private int    m_CurrentVersion;
    private byte   m_SyncState;

    [DataMember]
    public virtual bool IsValid {
      get {
        return m_IsValid;
      }
      set {
        // The flag is raised only when the value differs from the stored one. Setting a value back
        // to its earlier state leaves the flag set, because only ResetState clears it.
        if(m_IsValid != value) {
          m_IsValid = value;
          IsValid_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool IsValid_IsDirty   { get; private set; }
    [DataMember]
    public virtual bool IsReadOnly {
      get {
        return m_IsReadOnly;
      }
      set {
        if(m_IsReadOnly != value) {
          m_IsReadOnly = value;
          IsReadOnly_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool IsReadOnly_IsDirty   { get; private set; }
    [DataMember]
    public virtual bool IsProtected {
      get {
        return m_IsProtected;
      }
      set {
        if(m_IsProtected != value) {
          m_IsProtected = value;
          IsProtected_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool IsProtected_IsDirty   { get; private set; }
    [DataMember]
    public virtual Guid ModuleId {
      get {
        return m_ModuleId;
      }
      set {
        if(m_ModuleId != value) {
          m_ModuleId = value;
          ModuleId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool ModuleId_IsDirty   { get; private set; }
    [DataMember]
    public virtual int HWId {
      get {
        return m_HWId;
      }
      set {
        if(m_HWId != value) {
          m_HWId = value;
          HWId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool HWId_IsDirty   { get; private set; }
    [DataMember]
    public virtual byte HWState {
      get {
        return m_HWState;
      }
      set {
        if(m_HWState != value) {
          m_HWState = value;
          HWState_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool HWState_IsDirty   { get; private set; }
    [DataMember]
    public virtual string DisplayName {
      get {
        return m_DisplayName;
      }
      set {
        // String != compares by value, so assigning an equal string does not mark the property
        // dirty, but switching between null and an empty string does.
        if(m_DisplayName != value) {
          m_DisplayName = value;
          DisplayName_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool DisplayName_IsDirty   { get; private set; }
    [DataMember]
    public virtual string Notes {
      get {
        return m_Notes;
      }
      set {
        if(m_Notes != value) {
          m_Notes = value;
          Notes_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool Notes_IsDirty   { get; private set; }
    [DataMember]
    public virtual byte FirmwareVersion {
      get {
        return m_FirmwareVersion;
      }
      set {
        if(m_FirmwareVersion != value) {
          m_FirmwareVersion = value;
          FirmwareVersion_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool FirmwareVersion_IsDirty   { get; private set; }
    [DataMember]
    public virtual byte FirmwareRevision {
      get {
        return m_FirmwareRevision;
      }
      set {
        if(m_FirmwareRevision != value) {
          m_FirmwareRevision = value;
          FirmwareRevision_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool FirmwareRevision_IsDirty   { get; private set; }
    [DataMember]
    public virtual uint FirmwareBuild {
      get {
        // The unchecked cast reinterprets the bits without an overflow check. For example, a
        // stored -1 reads back as 4294967295, and assigning 4294967295 stores -1.
        return unchecked((uint)m_FirmwareBuild);
      }
      set {
        if(m_FirmwareBuild != unchecked((int)value)) {
          m_FirmwareBuild = unchecked((int)value);
          FirmwareBuild_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Reads and writes the same field as FirmwareBuild and raises the same flag, so a change
    /// through either view counts as one change.
    /// </summary>
    public virtual int FirmwareBuildAsSigned {
      get {
        return m_FirmwareBuild;
      }
      set {
        if(m_FirmwareBuild != value) {
          m_FirmwareBuild = value;
          FirmwareBuild_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool FirmwareBuild_IsDirty   { get; private set; }
    [DataMember]
    public virtual string BootApplicationName {
      get {
        return m_BootApplicationName;
      }
      set {
        if(m_BootApplicationName != value) {
          m_BootApplicationName = value;
          BootApplicationName_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool BootApplicationName_IsDirty   { get; private set; }
    [DataMember]
    public virtual ushort ProductFamily {
      get {
        return unchecked((ushort)m_ProductFamily);
      }
      set {
        if(m_ProductFamily != unchecked((short)value)) {
          m_ProductFamily = unchecked((short)value);
          ProductFamily_IsDirty = true;
        }
      }
    }
    public virtual short ProductFamilyAsSigned {
      get {
        return m_ProductFamily;
      }
      set {
        if(m_ProductFamily != value) {
          m_ProductFamily = value;
          ProductFamily_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool ProductFamily_IsDirty   { get; private set; }
    [DataMember]
    public virtual ushort ProductId {
      get {
        return unchecked((ushort)m_ProductId);
      }
      set {
        if(m_ProductId != unchecked((short)value)) {
          m_ProductId = unchecked((short)value);
          ProductId_IsDirty = true;
        }
      }
    }
    public virtual short ProductIdAsSigned {
      get {
        return m_ProductId;
      }
      set {
        if(m_ProductId != value) {
          m_ProductId = value;
          ProductId_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool ProductId_IsDirty   { get; private set; }
    [DataMember]
    public virtual uint FileLength {
      get {
        return unchecked((uint)m_FileLength);
      }
      set {
        if(m_FileLength != unchecked((int)value)) {
          m_FileLength = unchecked((int)value);
          FileLength_IsDirty = true;
        }
      }
    }
    public virtual int FileLengthAsSigned {
      get {
        return m_FileLength;
      }
      set {
        if(m_FileLength != value) {
          m_FileLength = value;
          FileLength_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool FileLength_IsDirty   { get; private set; }
    [DataMember]
    public virtual uint FileCRC {
      get {
        return unchecked((uint)m_FileCRC);
      }
      set {
        if(m_FileCRC != unchecked((int)value)) {
          m_FileCRC = unchecked((int)value);
          FileCRC_IsDirty = true;
        }
      }
    }
    public virtual int FileCRCAsSigned {
      get {
        return m_FileCRC;
      }
      set {
        if(m_FileCRC != value) {
          m_FileCRC = value;
          FileCRC_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool FileCRC_IsDirty   { get; private set; }
    [DataMember]
    public virtual uint ApplyFileLength {
      get {
        return unchecked((uint)m_ApplyFileLength);
      }
      set {
        if(m_ApplyFileLength != unchecked((int)value)) {
          m_ApplyFileLength = unchecked((int)value);
          ApplyFileLength_IsDirty = true;
        }
      }
    }
    public virtual int ApplyFileLengthAsSigned {
      get {
        return m_ApplyFileLength;
      }
      set {
        if(m_ApplyFileLength != value) {
          m_ApplyFileLength = value;
          ApplyFileLength_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool ApplyFileLength_IsDirty   { get; private set; }
    [DataMember]
    public virtual uint ApplyFileCRC {
      get {
        return unchecked((uint)m_ApplyFileCRC);
      }
      set {
        if(m_ApplyFileCRC != unchecked((int)value)) {
          m_ApplyFileCRC = unchecked((int)value);
          ApplyFileCRC_IsDirty = true;
        }
      }
    }
    public virtual int ApplyFileCRCAsSigned {
      get {
        return m_ApplyFileCRC;
      }
      set {
        if(m_ApplyFileCRC != value) {
          m_ApplyFileCRC = value;
          ApplyFileCRC_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool ApplyFileCRC_IsDirty   { get; private set; }
    [DataMember]
    public virtual byte UnusedEntityFlags {
      get {
        return m_UnusedEntityFlags;
      }
      set {
        if(m_UnusedEntityFlags != value) {
          m_UnusedEntityFlags = value;
          UnusedEntityFlags_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool UnusedEntityFlags_IsDirty   { get; private set; }
    [DataMember]
    public virtual byte[] ConfigPadding {
      get {
        return m_ConfigPadding;
      }
      set {
        // Any assignment where the old or new value is null marks the property dirty, including
        // null over null.
        if(m_ConfigPadding == null || value == null) {
          ConfigPadding_IsDirty = true;
        }
        else if(m_ConfigPadding.Length == value.Length) {
          // Scans from the last byte down and stops at the first difference. An equal-length array
          // with identical bytes leaves the flag unchanged.
          for(int i= value.Length - 1; i >= 0 ; --i) {
            if(m_ConfigPadding[i] != value[i]) {
              ConfigPadding_IsDirty = true;
              break;
            }
          }
        }
        else {
          ConfigPadding_IsDirty = true;
        }
        // Stores the caller's array reference and does not copy it, so later edits made directly
        // to that array change this entity's data without raising the flag.
        m_ConfigPadding = value;
      }
    }
    [DataMember]
    public virtual bool ConfigPadding_IsDirty   { get; private set; }
    [DataMember]
    public virtual uint LastSyncVersion {
      get {
        return unchecked((uint)m_LastSyncVersion);
      }
      set {
        if(m_LastSyncVersion != unchecked((int)value)) {
          m_LastSyncVersion = unchecked((int)value);
          LastSyncVersion_IsDirty = true;
        }
      }
    }
    public virtual int LastSyncVersionAsSigned {
      get {
        return m_LastSyncVersion;
      }
      set {
        if(m_LastSyncVersion != value) {
          m_LastSyncVersion = value;
          LastSyncVersion_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool LastSyncVersion_IsDirty   { get; private set; }
    [DataMember]
    public virtual uint CurrentVersion {
      get {
        return unchecked((uint)m_CurrentVersion);
      }
      set {
        if(m_CurrentVersion != unchecked((int)value)) {
          m_CurrentVersion = unchecked((int)value);
          CurrentVersion_IsDirty = true;
        }
      }
    }
    public virtual int CurrentVersionAsSigned {
      get {
        return m_CurrentVersion;
      }
      set {
        if(m_CurrentVersion != value) {
          m_CurrentVersion = value;
          CurrentVersion_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool CurrentVersion_IsDirty   { get; private set; }
    [DataMember]
    public virtual byte SyncState {
      get {
        return m_SyncState;
      }
      set {
        if(m_SyncState != value) {
          m_SyncState = value;
          SyncState_IsDirty = true;
        }
      }
    }
    [DataMember]
    public virtual bool SyncState_IsDirty   { get; private set; }

    /// <summary>
    /// ORs only this class's dirty flags and does not consult the base's HasChanges. The result is
    /// true as soon as any single property has changed since the last ResetState.
    /// </summary>
    public override bool HasChanges {
      get {
        return IsValid_IsDirty
               || IsReadOnly_IsDirty
               || IsProtected_IsDirty
               || ModuleId_IsDirty
               || HWId_IsDirty
               || HWState_IsDirty
               || DisplayName_IsDirty
               || Notes_IsDirty
               || FirmwareVersion_IsDirty
               || FirmwareRevision_IsDirty
               || FirmwareBuild_IsDirty
               || BootApplicationName_IsDirty
               || ProductFamily_IsDirty
               || ProductId_IsDirty
               || FileLength_IsDirty
               || FileCRC_IsDirty
               || ApplyFileLength_IsDirty
               || ApplyFileCRC_IsDirty
               || UnusedEntityFlags_IsDirty
               || ConfigPadding_IsDirty
               || LastSyncVersion_IsDirty
               || CurrentVersion_IsDirty
               || SyncState_IsDirty;
      }
    }

    /// <summary>
    /// Assigns the defaults through the property setters, which raises flags for any default that
    /// differs from the zero-initialised field, such as IsValid (true) and HWState (1).
    /// </summary>
    public BaseFirmwareDispatch() {
      IsValid          = IsValidDefaultValue;
      IsReadOnly       = IsReadOnlyDefaultValue;
      IsProtected      = IsProtectedDefaultValue;
      ModuleId         = ModuleIdDefaultValue;
      HWId             = HWIdDefaultValue;
      HWState          = HWStateDefaultValue;
      FirmwareVersion  = FirmwareVersionDefaultValue;
      FirmwareRevision = FirmwareRevisionDefaultValue;
      FirmwareBuild    = FirmwareBuildDefaultValue;
      FileLength       = FileLengthDefaultValue;
      FileCRC          = FileCRCDefaultValue;
      ApplyFileLength  = ApplyFileLengthDefaultValue;
      ApplyFileCRC     = ApplyFileCRCDefaultValue;
      UnusedEntityFlags= UnusedEntityFlagsDefaultValue;
      LastSyncVersion  = LastSyncVersionDefaultValue;
      CurrentVersion   = CurrentVersionDefaultValue;
      SyncState        = SyncStateDefaultValue;
      // Runs last so that the flags raised by the default assignments are cleared, and a freshly
      // built entity reports HasChanges as false.
      ResetState();
    }

    /// <summary>
    /// Clears every dirty flag without touching the stored values. Call it after the current values
    /// have been accepted as the baseline.
    /// </summary>
    public override void ResetState() {
      // Lets the base class reset its own state before this class's flags are cleared.
      base.ResetState();
      IsValid_IsDirty = false;
      IsReadOnly_IsDirty = false;
      IsProtected_IsDirty = false;
      ModuleId_IsDirty = false;
      HWId_IsDirty = false;
      HWState_IsDirty = false;
      DisplayName_IsDirty = false;
      Notes_IsDirty = false;
      FirmwareVersion_IsDirty = false;
      FirmwareRevision_IsDirty = false;
      FirmwareBuild_IsDirty = false;
      BootApplicationName_IsDirty = false;
      ProductFamily_IsDirty = false;
      ProductId_IsDirty = false;
      FileLength_IsDirty = false;
      FileCRC_IsDirty = false;
      ApplyFileLength_IsDirty = false;
      ApplyFileCRC_IsDirty = false;
      UnusedEntityFlags_IsDirty = false;
      ConfigPadding_IsDirty = false;
      LastSyncVersion_IsDirty = false;
      CurrentVersion_IsDirty = false;
      SyncState_IsDirty = false;
    }
    /// <summary>
    /// Returns a fixed type code that is the same for every instance of this class.
    /// </summary>
    public override ushort GetHWEntityType() {
      return 102; // FirmwareDispatch
    }
  }
}
