/*
 * Holds the editable settings of an elevator entity as data-contract properties, each paired with
 * a flag that records whether it changed. Every setter compares the incoming value with its
 * backing field and raises that property's flag only on a real change. HasChanges ORs all the
 * flags together, and ResetState clears them without touching the values. The constructor loads
 * each value that has a static default through its setter and then calls ResetState, so a new
 * object starts with its defaults in place and no pending changes. Three counters keep a signed
 * int field behind both an unsigned and a signed view, and the two views share one flag.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
  /// <summary>
  /// Abstract, so instances come only from derived types, which inherit the change tracking and
  /// defaults defined here.
  /// </summary>
  [DataContract]
  public abstract class BaseElevator : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
  {
    
    /// <summary>
    /// Static defaults like this one are shared by all instances and read only by the constructor,
    /// so changing one alters the starting value of objects built afterward but not of existing
    /// ones.
    /// </summary>
    [DataMember]
    public static bool IsValidDefaultValue = true;

    /// <summary>
    /// Starts false, so the constructor's assignment of the true default counts as a change until
    /// its closing ResetState call clears it.
    /// </summary>
    private bool m_IsValid;
    [DataMember]
    public virtual bool IsValid
    {
      get { return m_IsValid; }
      set
      {
        // Equal values are ignored, so assigning the current value again leaves the flag as it
        // was.
        if (m_IsValid != value)
        {
          m_IsValid = value;
          // The flag is never lowered here: setting the earlier value back keeps it true, and only
          // ResetState clears it.
          IsValid_IsDirty = true;
        }
      }
    }

    /// <summary>
    /// Readable and serialized, but settable only inside this class; the setter above raises it and
    /// ResetState lowers it.
    /// </summary>
    [DataMember]
    public virtual bool IsValid_IsDirty { get; private set; }
    
    [DataMember]
    public virtual string DisplayName
    {
      get { return m_DisplayName; }
      set
      {
        // String inequality compares contents, so an equal string in a separate instance is not a
        // change, while null against any non-null string is.
        if (m_DisplayName != value)
        {
          m_DisplayName = value;
          DisplayName_IsDirty = true;
        }
      }
    }
    
    /// <summary>
    /// The constructor gives this no default, so it starts null; Notes below does the same.
    /// </summary>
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
        // Guid comparison is by value; the constructor never assigns ModuleId, so it starts as
        // Guid.Empty.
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
    
    /// <summary>
    /// Zero equals the int field's own default, so the constructor's assignment never raises
    /// HWId_IsDirty.
    /// </summary>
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
    /// which ResetState then lowers.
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
    
    /// <summary>
    /// False defaults like this one match the bool field's starting value, so their constructor
    /// assignments raise no flag at all.
    /// </summary>
    [DataMember]
    public static bool DRMDefaultValue = false;

    private bool m_DRM;
    [DataMember]
    public virtual bool DRM
    {
      get { return m_DRM; }
      set
      {
        if (m_DRM != value)
        {
          m_DRM = value;
          DRM_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool DRM_IsDirty { get; private set; }
    
    /// <summary>
    /// A true default, so like IsValid its constructor assignment raises a flag that ResetState
    /// clears.
    /// </summary>
    [DataMember]
    public static bool UnlocksOnCardDefaultValue = true;

    private bool m_UnlocksOnCard;
    [DataMember]
    public virtual bool UnlocksOnCard
    {
      get { return m_UnlocksOnCard; }
      set
      {
        if (m_UnlocksOnCard != value)
        {
          m_UnlocksOnCard = value;
          UnlocksOnCard_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool UnlocksOnCard_IsDirty { get; private set; }
    
    [DataMember]
    public static bool CardRequiresUserCodeDefaultValue = false;

    private bool m_CardRequiresUserCode;
    [DataMember]
    public virtual bool CardRequiresUserCode
    {
      get { return m_CardRequiresUserCode; }
      set
      {
        if (m_CardRequiresUserCode != value)
        {
          m_CardRequiresUserCode = value;
          CardRequiresUserCode_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool CardRequiresUserCode_IsDirty { get; private set; }
    
    [DataMember]
    public static bool UnlocksOnPINDefaultValue = false;

    private bool m_UnlocksOnPIN;
    [DataMember]
    public virtual bool UnlocksOnPIN
    {
      get { return m_UnlocksOnPIN; }
      set
      {
        if (m_UnlocksOnPIN != value)
        {
          m_UnlocksOnPIN = value;
          UnlocksOnPIN_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool UnlocksOnPIN_IsDirty { get; private set; }
    
    [DataMember]
    public static bool UnlocksOnCardAndPinDefaultValue = false;

    private bool m_UnlocksOnCardAndPin;
    [DataMember]
    public virtual bool UnlocksOnCardAndPin
    {
      get { return m_UnlocksOnCardAndPin; }
      set
      {
        if (m_UnlocksOnCardAndPin != value)
        {
          m_UnlocksOnCardAndPin = value;
          UnlocksOnCardAndPin_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool UnlocksOnCardAndPin_IsDirty { get; private set; }
    
    [DataMember]
    public static bool DualDefaultValue = false;

    private bool m_Dual;
    [DataMember]
    public virtual bool Dual
    {
      get { return m_Dual; }
      set
      {
        if (m_Dual != value)
        {
          m_Dual = value;
          Dual_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool Dual_IsDirty { get; private set; }
    
    [DataMember]
    public static bool BiometricDefaultValue = false;

    private bool m_Biometric;
    [DataMember]
    public virtual bool Biometric
    {
      get { return m_Biometric; }
      set
      {
        if (m_Biometric != value)
        {
          m_Biometric = value;
          Biometric_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool Biometric_IsDirty { get; private set; }
    
    [DataMember]
    public static bool DualUserNeedSupDefaultValue = false;

    private bool m_DualUserNeedSup;
    [DataMember]
    public virtual bool DualUserNeedSup
    {
      get { return m_DualUserNeedSup; }
      set
      {
        if (m_DualUserNeedSup != value)
        {
          m_DualUserNeedSup = value;
          DualUserNeedSup_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool DualUserNeedSup_IsDirty { get; private set; }
    
    [DataMember]
    public static bool DualSupNeedSupDefaultValue = false;

    private bool m_DualSupNeedSup;
    [DataMember]
    public virtual bool DualSupNeedSup
    {
      get { return m_DualSupNeedSup; }
      set
      {
        if (m_DualSupNeedSup != value)
        {
          m_DualSupNeedSup = value;
          DualSupNeedSup_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool DualSupNeedSup_IsDirty { get; private set; }
    
    [DataMember]
    public static bool DualBothToAccessDefaultValue = false;

    private bool m_DualBothToAccess;
    [DataMember]
    public virtual bool DualBothToAccess
    {
      get { return m_DualBothToAccess; }
      set
      {
        if (m_DualBothToAccess != value)
        {
          m_DualBothToAccess = value;
          DualBothToAccess_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool DualBothToAccess_IsDirty { get; private set; }
    
    [DataMember]
    public static bool DualDisableWhenSupInDefaultValue = false;

    private bool m_DualDisableWhenSupIn;
    [DataMember]
    public virtual bool DualDisableWhenSupIn
    {
      get { return m_DualDisableWhenSupIn; }
      set
      {
        if (m_DualDisableWhenSupIn != value)
        {
          m_DualDisableWhenSupIn = value;
          DualDisableWhenSupIn_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool DualDisableWhenSupIn_IsDirty { get; private set; }
    
    /// <summary>
    /// The constructor sets this to 5; as a byte it holds only 0 through 255.
    /// </summary>
    [DataMember]
    public static byte RelayActivationTimeDefaultValue = 5;

    private byte m_RelayActivationTime;
    [DataMember]
    public virtual byte RelayActivationTime
    {
      get { return m_RelayActivationTime; }
      set
      {
        if (m_RelayActivationTime != value)
        {
          m_RelayActivationTime = value;
          RelayActivationTime_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool RelayActivationTime_IsDirty { get; private set; }
    
    [DataMember]
    public virtual Guid? ReaderID
    {
      get { return m_ReaderID; }
      set
      {
        // Lifted nullable comparison: null against any Guid counts as a change, and two nulls do
        // not. The constructor assigns neither ReaderID nor PartitionID, so both start null.
        if (m_ReaderID != value)
        {
          m_ReaderID = value;
          ReaderID_IsDirty = true;
        }
      }
    }
    
    private System.Guid? m_ReaderID;

    [DataMember]
    public virtual bool ReaderID_IsDirty { get; private set; }
    
    [DataMember]
    public virtual Guid? PartitionID
    {
      get { return m_PartitionID; }
      set
      {
        if (m_PartitionID != value)
        {
          m_PartitionID = value;
          PartitionID_IsDirty = true;
        }
      }
    }
    
    private System.Guid? m_PartitionID;

    [DataMember]
    public virtual bool PartitionID_IsDirty { get; private set; }
    
    /// <summary>
    /// These three byte values default to zero, matching the field, so their constructor
    /// assignments never raise a flag.
    /// </summary>
    [DataMember]
    public static byte UnusedEntityFlagsDefaultValue = 0;

    private byte m_UnusedEntityFlags;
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

    [DataMember]
    public virtual bool UnusedEntityFlags_IsDirty { get; private set; }
    
    [DataMember]
    public static byte UnusedOptionsDefaultValue = 0;

    private byte m_UnusedOptions;
    [DataMember]
    public virtual byte UnusedOptions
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

    [DataMember]
    public virtual bool UnusedOptions_IsDirty { get; private set; }
    
    [DataMember]
    public static byte UnusedSecurityOptionsDefaultValue = 0;

    private byte m_UnusedSecurityOptions;
    [DataMember]
    public virtual byte UnusedSecurityOptions
    {
      get { return m_UnusedSecurityOptions; }
      set
      {
        if (m_UnusedSecurityOptions != value)
        {
          m_UnusedSecurityOptions = value;
          UnusedSecurityOptions_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool UnusedSecurityOptions_IsDirty { get; private set; }

    /// <summary>
    /// No default is assigned in the constructor, so this starts null.
    /// </summary>
    private byte[] m_ConfigPadding;
    [DataMember]
    public virtual byte[] ConfigPadding {
      get { return m_ConfigPadding; }
      set
      {
        // Example: assigning null while the field is already null still raises
        // ConfigPadding_IsDirty, unlike the other properties, which compare first.
        if (m_ConfigPadding == null || value == null)
        {
          // If either one is null then they are not the same...and if we set this to null then we need to know that it needs to be updated to be null
          ConfigPadding_IsDirty = true;
        }
        else if (m_ConfigPadding.Length == value.Length)
        {
          // Equal lengths: bytes are compared from the last index down, stopping at the first
          // difference; identical contents, including the same array passed again, leave the flag
          // unchanged.
          for (int i = value.Length - 1; i >= 0; i--)
          {
            if (m_ConfigPadding[i] != value[i])
            {
              // Check to see if this already got set to be dirty
              if (!ConfigPadding_IsDirty)
              {
                ConfigPadding_IsDirty = true;
              }
              break;
            }
          }
        }
        else
        {
          // A length difference counts as a change without looking at any byte.
          ConfigPadding_IsDirty = true;
        }

        // Runs on every path and keeps the caller's array reference, so later in-place edits to
        // those bytes go unseen by this setter and raise no flag.
        m_ConfigPadding = value;
      }
    }

    [DataMember]
    public virtual bool ConfigPadding_IsDirty { get; private set; }
    
    [DataMember]
    public static uint LastSyncVersionDefaultValue = 0;

    /// <summary>
    /// One signed field backs both LastSyncVersion and LastSyncVersionAsSigned, and both setters
    /// raise the same flag.
    /// </summary>
    private int m_LastSyncVersion;
    [DataMember]
    public virtual uint LastSyncVersion
    {
      // The casts reinterpret the bits under C#'s default unchecked conversion: setting
      // LastSyncVersion to 4294967295 stores -1, which LastSyncVersionAsSigned returns, and
      // reading LastSyncVersion gives 4294967295 back.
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
    
    /// <summary>
    /// Not a DataMember, so only the unsigned view is serialized; writes here still raise
    /// LastSyncVersion_IsDirty.
    /// </summary>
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

    /// <summary>
    /// Same arrangement as LastSyncVersion: one int field, an unsigned serialized view and the
    /// signed CurrentVersionAsSigned view sharing CurrentVersion_IsDirty.
    /// </summary>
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
    /// True default, so the constructor raises LockDownEnabled_IsDirty before ResetState lowers it.
    /// </summary>
    [DataMember]
    public static bool LockDownEnabledDefaultValue = true;

    private bool m_LockDownEnabled;
    [DataMember]
    public virtual bool LockDownEnabled
    {
      get { return m_LockDownEnabled; }
      set
      {
        if (m_LockDownEnabled != value)
        {
          m_LockDownEnabled = value;
          LockDownEnabled_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool LockDownEnabled_IsDirty { get; private set; }
    
    [DataMember]
    public static bool DecrementCardPinCounterDefaultValue = false;

    private bool m_DecrementCardPinCounter;
    [DataMember]
    public virtual bool DecrementCardPinCounter
    {
      get { return m_DecrementCardPinCounter; }
      set
      {
        if (m_DecrementCardPinCounter != value)
        {
          m_DecrementCardPinCounter = value;
          DecrementCardPinCounter_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool DecrementCardPinCounter_IsDirty { get; private set; }
    
    [DataMember]
    public static uint CounterDecDefaultValue = 0;

    /// <summary>
    /// Same signed-field arrangement again, with CounterDecAsSigned as the int view and one shared
    /// flag.
    /// </summary>
    private int m_CounterDec;
    [DataMember]
    public virtual uint CounterDec
    {
      get { return (uint)m_CounterDec; }
      set
      {
        if (m_CounterDec != (int)value)
        {
          m_CounterDec = (int)value;
          CounterDec_IsDirty = true;
        }
      }
    }
    
    public virtual int CounterDecAsSigned
    {
      get { return m_CounterDec; }
      set
      {
        if (m_CounterDec != value)
        {
          m_CounterDec = value;
          CounterDec_IsDirty = true;
        }
      }
    }

    [DataMember]
    public virtual bool CounterDec_IsDirty { get; private set; }

    /// <summary>
    /// True when any flag declared in this class is set; the base class's HasChanges is not
    /// consulted here.
    /// </summary>
    public override bool HasChanges
    {
      get
      {
        return IsValid_IsDirty || DisplayName_IsDirty || Notes_IsDirty || ModuleId_IsDirty || HWId_IsDirty || HWState_IsDirty || DRM_IsDirty || UnlocksOnCard_IsDirty || CardRequiresUserCode_IsDirty || UnlocksOnPIN_IsDirty || UnlocksOnCardAndPin_IsDirty || Dual_IsDirty || Biometric_IsDirty || DualUserNeedSup_IsDirty || DualSupNeedSup_IsDirty || DualBothToAccess_IsDirty || DualDisableWhenSupIn_IsDirty || RelayActivationTime_IsDirty || ReaderID_IsDirty || PartitionID_IsDirty || UnusedEntityFlags_IsDirty || UnusedOptions_IsDirty || UnusedSecurityOptions_IsDirty || ConfigPadding_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || SyncState_IsDirty || LockDownEnabled_IsDirty || DecrementCardPinCounter_IsDirty || CounterDec_IsDirty;
      }
    }

    /// <summary>
    /// Only properties with a static default are assigned; DisplayName, Notes, ModuleId, ReaderID,
    /// PartitionID and ConfigPadding keep their field defaults of null or Guid.Empty.
    /// </summary>
    public BaseElevator()
    {
      IsValid = IsValidDefaultValue;
      HWId = HWIdDefaultValue;
      HWState = HWStateDefaultValue;
      DRM = DRMDefaultValue;
      UnlocksOnCard = UnlocksOnCardDefaultValue;
      CardRequiresUserCode = CardRequiresUserCodeDefaultValue;
      UnlocksOnPIN = UnlocksOnPINDefaultValue;
      UnlocksOnCardAndPin = UnlocksOnCardAndPinDefaultValue;
      Dual = DualDefaultValue;
      Biometric = BiometricDefaultValue;
      DualUserNeedSup = DualUserNeedSupDefaultValue;
      DualSupNeedSup = DualSupNeedSupDefaultValue;
      DualBothToAccess = DualBothToAccessDefaultValue;
      DualDisableWhenSupIn = DualDisableWhenSupInDefaultValue;
      RelayActivationTime = RelayActivationTimeDefaultValue;
      UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
      UnusedOptions = UnusedOptionsDefaultValue;
      UnusedSecurityOptions = UnusedSecurityOptionsDefaultValue;
      LastSyncVersion = LastSyncVersionDefaultValue;
      CurrentVersion = CurrentVersionDefaultValue;
      SyncState = SyncStateDefaultValue;
      LockDownEnabled = LockDownEnabledDefaultValue;
      DecrementCardPinCounter = DecrementCardPinCounterDefaultValue;
      CounterDec = CounterDecDefaultValue;
      // Must come last so that every flag raised by the assignments above is cleared. As a virtual
      // call, it also runs any derived override, before that type's constructor body.
      ResetState();
    }
    
    /// <summary>
    /// Calls the base version first, then clears each flag of this class; values stay as they are,
    /// so they become the new unchanged baseline.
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
      DRM_IsDirty = false;
      UnlocksOnCard_IsDirty = false;
      CardRequiresUserCode_IsDirty = false;
      UnlocksOnPIN_IsDirty = false;
      UnlocksOnCardAndPin_IsDirty = false;
      Dual_IsDirty = false;
      Biometric_IsDirty = false;
      DualUserNeedSup_IsDirty = false;
      DualSupNeedSup_IsDirty = false;
      DualBothToAccess_IsDirty = false;
      DualDisableWhenSupIn_IsDirty = false;
      RelayActivationTime_IsDirty = false;
      ReaderID_IsDirty = false;
      PartitionID_IsDirty = false;
      UnusedEntityFlags_IsDirty = false;
      UnusedOptions_IsDirty = false;
      UnusedSecurityOptions_IsDirty = false;
      ConfigPadding_IsDirty = false;
      LastSyncVersion_IsDirty = false;
      CurrentVersion_IsDirty = false;
      SyncState_IsDirty = false;
      LockDownEnabled_IsDirty = false;
      DecrementCardPinCounter_IsDirty = false;
      CounterDec_IsDirty = false;
    }

    /// <summary>
    /// Returns a constant that is the same for every instance; BaseElevatorButton returns a
    /// different constant.
    /// </summary>
    public override ushort GetHWEntityType()
    {
      return 81;
    }
  }
}
