/*
 * Tracks the editable settings of an elevator button entity: each data-contract property has a
 * backing field and a flag that its setter raises only when the value actually changes. HasChanges
 * ORs the flags, and ResetState clears them. The constructor applies the static defaults through
 * the setters and then calls ResetState, so a new object starts with no pending changes. FloorID,
 * RelayID and InputID are nullable Guid references that start null. The two version counters each
 * store a signed int behind unsigned and signed views that share one flag.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
  /// <summary>
  /// Abstract; ElevatorButton is the concrete type built on it.
  /// </summary>
  [DataContract]
  public abstract class BaseElevatorButton : BaseEntity, IHWBoundEntity, IModuleId, ILabeledEntity
  {
    
    /// <summary>
    /// Static and shared: changing it alters the starting IsValid of buttons created afterward, not
    /// of existing ones.
    /// </summary>
    [DataMember]
    public static bool IsValidDefaultValue = true;

    private bool m_IsValid;
    [DataMember]
    public virtual bool IsValid
    {
      get { return m_IsValid; }
      set
      {
        // Equal values are skipped, and the flag stays true even if the earlier value is set back;
        // only ResetState clears it.
        if (m_IsValid != value)
        {
          m_IsValid = value;
          IsValid_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool IsValid_IsDirty { get; private set; }
    
    [DataMember]
    public virtual string DisplayName
    {
      get { return m_DisplayName; }
      set
      {
        if (m_DisplayName != value)
        {
          m_DisplayName = value;
          DisplayName_IsDirty = true;
        }
      }
    }
    
    private string m_DisplayName;

    [DataMember]
    public virtual bool DisplayName_IsDirty { get; private set; }
    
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
    
    private string m_Notes;

    [DataMember]
    public virtual bool Notes_IsDirty { get; private set; }
    
    [DataMember]
    public virtual System.Guid ModuleId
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
    
    private System.Guid m_ModuleId;

    [DataMember]
    public virtual bool ModuleId_IsDirty { get; private set; }
    
    [DataMember]
    public static int HWIdDefaultValue = 0;

    private int m_HWId;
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

    [DataMember]
    public virtual bool HWId_IsDirty { get; private set; }
    
    /// <summary>
    /// Default 1 differs from the byte field's zero, so the constructor raises HWState_IsDirty,
    /// which its later ResetState call clears.
    /// </summary>
    [DataMember]
    public static byte HWStateDefaultValue = 1;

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

    [DataMember]
    public virtual bool HWState_IsDirty { get; private set; }
    
    [DataMember]
    public virtual Guid? FloorID
    {
      get { return m_FloorID; }
      set
      {
        // Lifted nullable comparison: null against a Guid, in either direction, marks a change,
        // and null against null does not.
        if (m_FloorID != value)
        {
          m_FloorID = value;
          FloorID_IsDirty = true;
        }
      }
    }
    
    private System.Guid? m_FloorID;

    [DataMember]
    public virtual bool FloorID_IsDirty { get; private set; }
    
    [DataMember]
    public virtual Guid? RelayID
    {
      get { return m_RelayID; }
      set
      {
        if (m_RelayID != value)
        {
          m_RelayID = value;
          RelayID_IsDirty = true;
        }
      }
    }
    
    private System.Guid? m_RelayID;

    [DataMember]
    public virtual bool RelayID_IsDirty { get; private set; }
    
    [DataMember]
    public virtual Guid? InputID
    {
      get { return m_InputID; }
      set
      {
        if (m_InputID != value)
        {
          m_InputID = value;
          InputID_IsDirty = true;
        }
      }
    }
    
    private System.Guid? m_InputID;

    [DataMember]
    public virtual bool InputID_IsDirty { get; private set; }
    
    [DataMember]
    public static uint LastSyncVersionDefaultValue = 0;

    private int m_LastSyncVersion;
    [DataMember]
    public virtual uint LastSyncVersion
    {
      // Unchecked cast under C#'s default: 4294967295 set here reads back as -1 from
      // LastSyncVersionAsSigned, through the same field and flag.
      get { return (uint)m_LastSyncVersion; }
      set
      {
        if (m_LastSyncVersion != (int)value)
        {
          m_LastSyncVersion = (int)value;
          LastSyncVersion_IsDirty = true;
        }
      }
    }
    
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

    [DataMember]
    public virtual bool LastSyncVersion_IsDirty { get; private set; }

    [DataMember]
    public static uint CurrentVersionDefaultValue = 0;

    private int m_CurrentVersion;
    [DataMember]
    public virtual uint CurrentVersion
    {
      get { return (uint)m_CurrentVersion; }
      set
      {
        if (m_CurrentVersion != (int)value)
        {
          m_CurrentVersion = (int)value;
          CurrentVersion_IsDirty = true;
        }
      }
    }

    /// <summary>
    /// Not serialized; writes through it raise CurrentVersion_IsDirty just as the unsigned setter
    /// does.
    /// </summary>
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
    public virtual bool CurrentVersion_IsDirty { get; private set; }
    
    [DataMember]
    public static byte SyncStateDefaultValue = 0;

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
    public virtual bool SyncState_IsDirty { get; private set; }

    /// <summary>
    /// Covers only the twelve flags declared in this class.
    /// </summary>
    public override bool HasChanges
    {
      get
      {
        return IsValid_IsDirty || DisplayName_IsDirty || Notes_IsDirty || ModuleId_IsDirty || HWId_IsDirty || HWState_IsDirty || FloorID_IsDirty || RelayID_IsDirty || InputID_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || SyncState_IsDirty;
      }
    }

    /// <summary>
    /// DisplayName, Notes, ModuleId and the three nullable ids get no default and keep null or
    /// Guid.Empty.
    /// </summary>
    public BaseElevatorButton()
    {
      IsValid = IsValidDefaultValue;
      HWId = HWIdDefaultValue;
      HWState = HWStateDefaultValue;
      LastSyncVersion = LastSyncVersionDefaultValue;
      CurrentVersion = CurrentVersionDefaultValue;
      SyncState = SyncStateDefaultValue;
      // Clears the flags raised by the assignments above. As a virtual call, it also runs any
      // derived override, before the derived constructor body.
      ResetState();
    }
    
    /// <summary>
    /// Base state first, then every flag here; values are kept and become the new baseline.
    /// </summary>
    public override void ResetState()
    {
      base.ResetState();
      IsValid_IsDirty = false;
      DisplayName_IsDirty = false;
      Notes_IsDirty = false;
      ModuleId_IsDirty = false;
      HWId_IsDirty = false;
      HWState_IsDirty = false;
      FloorID_IsDirty = false;
      RelayID_IsDirty = false;
      InputID_IsDirty = false;
      LastSyncVersion_IsDirty = false;
      CurrentVersion_IsDirty = false;
      SyncState_IsDirty = false;
    }

    /// <summary>
    /// Constant for every instance, distinct from the one BaseElevator returns.
    /// </summary>
    public override ushort GetHWEntityType()
    {
      return 2052;
    }
  }
}
