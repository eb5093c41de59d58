using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
  /// <summary>
  ///  <para>Serialized entity base class. Provides a strongly typed container for the data of RS485.</para>
  /// </summary>
  [DataContract]
  public abstract class BaseRS485 : BaseEntity, IHWBoundEntity, IModuleId
  {
    /// <summary>
    /// Property setters raise their dirty flag only when the value differs.
    /// </summary>
    private System.Guid m_ModuleId;
    /// <summary>
    /// Gets/sets the GUID for the module that the RS485 belongs to. This GUID must match a valid MODULE EntityId. 
    /// <br />Default Value: <c>System.Guid.Empty</c>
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
    /// <summary>
    /// RS485 ModuleId Default Value; <c>System.Guid.Empty</c>
    /// </summary>
    [DataMember] public static System.Guid ModuleIdDefaultValue = System.Guid.Empty;
    private int m_HWId;
    /// <summary>
    /// Gets/sets the hardware ID of the RS485. 
    /// <br />Default Value: <c>0</c>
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
    /// <summary>
    /// RS485 HWId Default Value; <c>0</c>
    /// </summary>
    [DataMember] public static int HWIdDefaultValue = 0;
    private byte m_HWState;
    /// <summary>
    /// Gets/sets the state of the RS485. 0 = Unknown, 1 = Valid. 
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
    /// RS485 HWState Default Value; <c>1</c>
    /// </summary>
    [DataMember] public static byte HWStateDefaultValue = 1;
    /// <summary>
    /// int storage behind a uint property; the signed and unsigned accessors share one field and
    /// one dirty flag.
    /// </summary>
    private int m_LastSyncVersion;
    /// <summary>
    /// Gets/sets read-only the last known sync version of the RS485 from the Hardware. This value is auto-set when loading static records from the module. 
    /// <br />Default Value: <c>0</c>
    /// </summary>
    [DataMember]
    virtual public uint LastSyncVersion
    {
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
    /// Gets/sets the read-only the last known sync version of the RS485 from the Hardware as a signed int. 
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
    /// RS485 LastSyncVersion Default Value; <c>0</c>
    /// </summary>
    [DataMember] public static uint LastSyncVersionDefaultValue = 0;
    /// <summary>
    /// Same reinterpretation: uint 4294967294 is held as -2.
    /// </summary>
    private int m_CurrentVersion;
    /// <summary>
    /// Gets/sets read-only the current version of the RS485 static values saved in Dralelin. Hardware updates this value on every MAP ENTITY load. This value is auto-set when saving static records to the module. 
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
    /// Gets/sets the read-only the current version of the RS485 static values saved in Dralelin as a signed int. 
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
    /// RS485 CurrentVersion Default Value; <c>0</c>
    /// </summary>
    [DataMember] public static uint CurrentVersionDefaultValue = 0;
    private byte m_SyncState;
    /// <summary>
    /// Gets/sets read-only the current sync state of the RS485 record. This value is auto-set as the RS485 syncs. 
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
    /// RS485 SyncState Default Value; <c>0</c>
    /// </summary>
    [DataMember] public static byte SyncStateDefaultValue = 0;
    /// <summary>
    /// Neither timestamp is given a default, so both start at DateTime.MinValue. DateTime equality
    /// ignores Kind, so changing only the Kind raises no dirty flag.
    /// </summary>
    private System.DateTime m_UTCTimeStamp;
    /// <summary>
    /// Gets/sets the UTCTimeStamp of the module at the time it was added to the system. This will be different (if the module is not in the GMT+0 timezone) than the LocalTimeStamp. 
    /// </summary>
    [DataMember]
    virtual public System.DateTime UTCTimeStamp
    {
      get { return m_UTCTimeStamp; }
      set {
        if(m_UTCTimeStamp != value)
        {
          m_UTCTimeStamp = value;
          UTCTimeStamp_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the UTCTimeStamp property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool UTCTimeStamp_IsDirty { get; private set; }
    private System.DateTime m_LocalTimeStamp;
    /// <summary>
    /// Gets/sets the LocalTimeStamp of the module. This is the same time value as the UTCTimeStamp, but is using the 
    /// </summary>
    [DataMember]
    virtual public System.DateTime LocalTimeStamp
    {
      get { return m_LocalTimeStamp; }
      set {
        if(m_LocalTimeStamp != value)
        {
          m_LocalTimeStamp = value;
          LocalTimeStamp_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the LocalTimeStamp property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool LocalTimeStamp_IsDirty { get; private set; }
    /// <summary>
    /// Retrieves whether or not the RS485 has any cached changes
    /// </summary>
    public override bool HasChanges
    {
      get
      {
        // Must list every dirty flag, including the two timestamps that have no defaults.
        return ModuleId_IsDirty || HWId_IsDirty || HWState_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || SyncState_IsDirty || UTCTimeStamp_IsDirty || LocalTimeStamp_IsDirty;
      }
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="BaseRS485" /> class.
    /// </summary>
    public BaseRS485() : base()
    {
      // Guid.Empty and 0 match the field defaults, so these two assignments raise no flags;
      // ResetState below still clears the rest.
      ModuleId = ModuleIdDefaultValue;
      HWId = HWIdDefaultValue;
      HWState = HWStateDefaultValue;
      LastSyncVersion = LastSyncVersionDefaultValue;
      CurrentVersion = CurrentVersionDefaultValue;
      SyncState = SyncStateDefaultValue;
      ResetState();
    }
    /// <summary>
    /// Resets the cache of changes on the RS485.
    /// </summary>
    public override void ResetState()
    {
      base.ResetState();
      ModuleId_IsDirty = false;
      HWId_IsDirty = false;
      HWState_IsDirty = false;
      LastSyncVersion_IsDirty = false;
      CurrentVersion_IsDirty = false;
      SyncState_IsDirty = false;
      UTCTimeStamp_IsDirty = false;
      LocalTimeStamp_IsDirty = false;
    }
    /// <summary>
    /// Gets the HWEntityType of RS485.
    /// </summary>
    /// <returns>The HWEntityType of RS485.</returns>
    public override ushort GetHWEntityType()
    {
      // Hardware entity type code for RS485.
      return 96;
    }
  } /* End class BaseRS485 */
} /* End namespace Dralelin.Core */
