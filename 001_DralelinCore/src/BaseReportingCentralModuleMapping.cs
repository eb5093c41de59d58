using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
  /// <summary>
  ///  <para>Serialized entity base class. Provides a strongly typed container for the data of ReportingCentralModuleMapping.</para>
  /// </summary>
  [DataContract]
  public abstract class BaseReportingCentralModuleMapping : BaseEntity, IHWBoundEntity, IModuleId, IEntityModuleMapping
  {
    /// <summary>
    /// ModuleId, EntityId and HWId get no defaults in the constructor, so they start as Guid.Empty,
    /// null and 0.
    /// </summary>
    private System.Guid m_ModuleId;
    /// <summary>
    /// Gets/sets the GUID for the module that the ReportingCentralModuleMapping belongs to. This GUID must match a valid MODULE EntityId.
    /// </summary>
    [DataMember]
    virtual public System.Guid ModuleId
    {
      get { return m_ModuleId; }
      set {
        if(m_ModuleId != value)
        {
          m_ModuleId = value;
          ModuleId_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the ModuleId property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool ModuleId_IsDirty { get; private set; }
    private System.Guid? m_EntityId;
    /// <summary>
    /// Gets or sets the Entity associated with the mapping.
    /// </summary>
    [DataMember]
    virtual public System.Guid? EntityId
    {
      get { return m_EntityId; }
      set {
        if(m_EntityId != value)
        {
          m_EntityId = value;
          EntityId_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the EntityId property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool EntityId_IsDirty { get; private set; }
    private int m_HWId;
    /// <summary>
    /// Gets/sets the hardware ID of the ReportingCentralModuleMapping. 
    /// </summary>
    [DataMember]
    virtual public int HWId
    {
      get { return m_HWId; }
      set {
        if(m_HWId != value)
        {
          m_HWId = value;
          HWId_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the HWId property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool HWId_IsDirty { get; private set; }
    private byte m_HWState;
    /// <summary>
    /// Gets/sets the state of the ReportingCentralModuleMapping. 0 = Unknown, 1 = Valid. 
    /// <br />Default Value: <c>1</c>
    /// </summary>
    [DataMember]
    virtual public byte HWState
    {
      get { return m_HWState; }
      set {
        if(m_HWState != value)
        {
          m_HWState = value;
          HWState_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the HWState property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool HWState_IsDirty { get; private set; }
    /// <summary>
    /// ReportingCentralModuleMapping HWState Default Value; <c>1</c>
    /// </summary>
    [DataMember] public static byte HWStateDefaultValue = 1;
    /// <summary>
    /// Stored as int but exposed as uint by bit reinterpretation: uint 4294967295 is stored as -1
    /// and read back unchanged. LastSyncVersion and LastSyncVersionAsSigned share this field and
    /// this dirty flag.
    /// </summary>
    private int m_LastSyncVersion;
    /// <summary>
    /// Gets/sets read-only the last known sync version of the ReportingCentralModuleMapping from the Hardware. This value is auto-set when loading static records from the module. 
    /// <br />Default Value: <c>0</c>
    /// </summary>
    [DataMember]
    virtual public uint LastSyncVersion
    {
      // unchecked keeps the cast from throwing in a checked build when the high bit is set.
      get { return unchecked((uint)m_LastSyncVersion); }
      set {
        if(m_LastSyncVersion != unchecked((int)value))
        {
          m_LastSyncVersion = unchecked((int)value);
          LastSyncVersion_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets the read-only the last known sync version of the ReportingCentralModuleMapping from the Hardware as a signed int. 
    /// </summary>
    virtual public int LastSyncVersionAsSigned
    {
      get { return m_LastSyncVersion; }
      set {
        if(m_LastSyncVersion != value)
        {
          m_LastSyncVersion = value;
          LastSyncVersion_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the LastSyncVersion property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool LastSyncVersion_IsDirty { get; private set; }
    /// <summary>
    /// ReportingCentralModuleMapping LastSyncVersion Default Value; <c>0</c>
    /// </summary>
    [DataMember] public static uint LastSyncVersionDefaultValue = 0;
    /// <summary>
    /// Same signed storage as LastSyncVersion: uint 2147483648 is held as int -2147483648.
    /// </summary>
    private int m_CurrentVersion;
    /// <summary>
    /// Gets/sets read-only the current version of the ReportingCentralModuleMapping static values saved in Dralelin. Hardware updates this value on every MAP ENTITY load. This value is auto-set when saving static records to the module. 
    /// <br />Default Value: <c>0</c>
    /// </summary>
    [DataMember]
    virtual public uint CurrentVersion
    {
      get { return unchecked((uint)m_CurrentVersion); }
      set {
        if(m_CurrentVersion != unchecked((int)value))
        {
          m_CurrentVersion = unchecked((int)value);
          CurrentVersion_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets the read-only the current version of the ReportingCentralModuleMapping static values saved in Dralelin as a signed int. 
    /// </summary>
    virtual public int CurrentVersionAsSigned
    {
      get { return m_CurrentVersion; }
      set {
        if(m_CurrentVersion != value)
        {
          m_CurrentVersion = value;
          CurrentVersion_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the CurrentVersion property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool CurrentVersion_IsDirty { get; private set; }
    /// <summary>
    /// ReportingCentralModuleMapping CurrentVersion Default Value; <c>0</c>
    /// </summary>
    [DataMember] public static uint CurrentVersionDefaultValue = 0;
    private byte m_SyncState;
    /// <summary>
    /// Gets/sets read-only the current sync state of the ReportingCentralModuleMapping record. This value is auto-set as the ReportingCentralModuleMapping syncs. 
    /// <br />Default Value: <c>0</c>
    /// </summary>
    [DataMember]
    virtual public byte SyncState
    {
      get { return m_SyncState; }
      set {
        if(m_SyncState != value)
        {
          m_SyncState = value;
          SyncState_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the SyncState property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool SyncState_IsDirty { get; private set; }
    /// <summary>
    /// ReportingCentralModuleMapping SyncState Default Value; <c>0</c>
    /// </summary>
    [DataMember] public static byte SyncStateDefaultValue = 0;
    /// <summary>
    /// Retrieves whether or not the ReportingCentralModuleMapping has any cached changes
    /// </summary>
    public override bool HasChanges
    {
      get
      {
        // Must list every dirty flag, as ResetState clears them.
        return ModuleId_IsDirty || EntityId_IsDirty || HWId_IsDirty || HWState_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || SyncState_IsDirty;
      }
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="BaseReportingCentralModuleMapping" /> class.
    /// </summary>
    public BaseReportingCentralModuleMapping() : base()
    {
      HWState = HWStateDefaultValue;
      LastSyncVersion = LastSyncVersionDefaultValue;
      CurrentVersion = CurrentVersionDefaultValue;
      SyncState = SyncStateDefaultValue;
      // Clears the flags raised by the default assignments above; must come after them.
      ResetState();
    }
    /// <summary>
    /// Resets the cache of changes on the ReportingCentralModuleMapping.
    /// </summary>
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
  } /* End class BaseReportingCentralModuleMapping */
} /* End namespace Dralelin.Core */
