using System.Runtime.Serialization;

namespace Dralelin.Core
{
  /// <summary>
  ///  <para>Serialized entity base class. Provides a strongly typed container for the data of ReportingCentral.</para>
  /// </summary>
  [DataContract]
  public abstract class BaseReportingCentral : BaseEntity, IHWUniversalEntity, IStandardEntity, ILabeledEntity
  {
    /// <summary>
    /// Every setter in this class follows one pattern: the dirty flag is raised only when the new
    /// value differs from the stored one, so assigning the same value again leaves HasChanges
    /// untouched.
    /// </summary>
    private bool m_IsValid;
    /// <summary>
    /// Gets/sets whether or not the ReportingCentral is valid. 
    /// <br />Default Value: <c>true</c>
    /// </summary>
    [DataMember]
    virtual public bool IsValid
    {
      get { return m_IsValid; }
      set {
        if(m_IsValid != value)
        {
          m_IsValid = value;
          IsValid_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the IsValid property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool IsValid_IsDirty { get; private set; }
    /// <summary>
    /// ReportingCentral IsValid Default Value; <c>true</c>
    /// </summary>
    [DataMember] public static bool IsValidDefaultValue = true;
    private string m_DisplayName;
    /// <summary>
    /// Gets/sets the name of the ReportingCentral. 
    /// </summary>
    [DataMember]
    virtual public string DisplayName
    {
      get { return m_DisplayName; }
      set {
        if(m_DisplayName != value)
        {
          m_DisplayName = value;
          DisplayName_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the DisplayName property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool DisplayName_IsDirty { get; private set; }
    private string m_Notes;
    /// <summary>
    /// Gets/sets any additional notes related to the ReportingCentral. 
    /// </summary>
    [DataMember]
    virtual public string Notes
    {
      get { return m_Notes; }
      set {
        if(m_Notes != value)
        {
          m_Notes = value;
          Notes_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the Notes property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool Notes_IsDirty { get; private set; }
    private int m_HWId;
    /// <summary>
    /// Gets/sets the Hardware ID if the ReportingCentral is on Hardware. 
    /// <br />Default Value: <c>-1</c>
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
    /// ReportingCentral HWId Default Value; <c>-1</c>
    /// </summary>
    [DataMember] public static int HWIdDefaultValue = -1;
    private string m_NumberOrAddress;
    /// <summary>
    /// Gets/sets the phone number or address to send the reports to. 
    /// </summary>
    [DataMember]
    virtual public string NumberOrAddress
    {
      get { return m_NumberOrAddress; }
      set {
        if(m_NumberOrAddress != value)
        {
          m_NumberOrAddress = value;
          NumberOrAddress_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the NumberOrAddress property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool NumberOrAddress_IsDirty { get; private set; }
    private byte m_Media;
    /// <summary>
    /// Gets/sets the media transport type that the reports are sent through. Must be none, SMS, email, printer, direct WAN or WAN proxy. 
    /// <br />Default Value: <c>0</c>
    /// </summary>
    [DataMember]
    virtual public byte Media
    {
      get { return m_Media; }
      set {
        if(m_Media != value)
        {
          m_Media = value;
          Media_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the Media property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool Media_IsDirty { get; private set; }
    /// <summary>
    /// ReportingCentral Media Default Value; <c>0</c>
    /// </summary>
    [DataMember] public static byte MediaDefaultValue = 0;
    private byte m_Format;
    /// <summary>
    /// Gets/sets the report format to use when building and sending the report. Must be either plain text or XML. 
    /// <br />Default Value: <c>0</c>
    /// </summary>
    [DataMember]
    virtual public byte Format
    {
      get { return m_Format; }
      set {
        if(m_Format != value)
        {
          m_Format = value;
          Format_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the Format property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool Format_IsDirty { get; private set; }
    /// <summary>
    /// ReportingCentral Format Default Value; <c>0</c>
    /// </summary>
    [DataMember] public static byte FormatDefaultValue = 0;
    private bool m_ReportWhenAlarm;
    /// <summary>
    /// Gets/sets whether or not this central station should receive alarm notifications. 
    /// <br />Default Value: <c>true</c>
    /// </summary>
    [DataMember]
    virtual public bool ReportWhenAlarm
    {
      get { return m_ReportWhenAlarm; }
      set {
        if(m_ReportWhenAlarm != value)
        {
          m_ReportWhenAlarm = value;
          ReportWhenAlarm_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the ReportWhenAlarm property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool ReportWhenAlarm_IsDirty { get; private set; }
    /// <summary>
    /// ReportingCentral ReportWhenAlarm Default Value; <c>true</c>
    /// </summary>
    [DataMember] public static bool ReportWhenAlarmDefaultValue = true;
    private bool m_ReportWhenArming;
    /// <summary>
    /// Gets/sets whether or not this central station should receive arming and disarming notifications. 
    /// <br />Default Value: <c>true</c>
    /// </summary>
    [DataMember]
    virtual public bool ReportWhenArming
    {
      get { return m_ReportWhenArming; }
      set {
        if(m_ReportWhenArming != value)
        {
          m_ReportWhenArming = value;
          ReportWhenArming_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the ReportWhenArming property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool ReportWhenArming_IsDirty { get; private set; }
    /// <summary>
    /// ReportingCentral ReportWhenArming Default Value; <c>true</c>
    /// </summary>
    [DataMember] public static bool ReportWhenArmingDefaultValue = true;
    private bool m_ReportWhenTrouble;
    /// <summary>
    /// Gets/sets the report trouble when trouble. When enabled, the panel will report all troubles as long as there is no mask on any module. 
    /// <br />Default Value: <c>true</c>
    /// </summary>
    [DataMember]
    virtual public bool ReportWhenTrouble
    {
      get { return m_ReportWhenTrouble; }
      set {
        if(m_ReportWhenTrouble != value)
        {
          m_ReportWhenTrouble = value;
          ReportWhenTrouble_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the ReportWhenTrouble property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool ReportWhenTrouble_IsDirty { get; private set; }
    /// <summary>
    /// ReportingCentral ReportWhenTrouble Default Value; <c>true</c>
    /// </summary>
    [DataMember] public static bool ReportWhenTroubleDefaultValue = true;
    private byte m_UnusedEntityFlags;
    /// <summary>
    /// Gets/sets flags for future expansion. 
    /// <br />Default Value: <c>0</c>
    /// </summary>
    [DataMember]
    virtual public byte UnusedEntityFlags
    {
      get { return m_UnusedEntityFlags; }
      set {
        if(m_UnusedEntityFlags != value)
        {
          m_UnusedEntityFlags = value;
          UnusedEntityFlags_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the UnusedEntityFlags property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool UnusedEntityFlags_IsDirty { get; private set; }
    /// <summary>
    /// ReportingCentral UnusedEntityFlags Default Value; <c>0</c>
    /// </summary>
    [DataMember] public static byte UnusedEntityFlagsDefaultValue = 0;
    private byte m_UnusedOptions;
    /// <summary>
    /// Gets/sets a 3-bit segment for future expansion. 
    /// <br />Default Value: <c>0</c>
    /// </summary>
    [DataMember]
    virtual public byte UnusedOptions
    {
      get { return m_UnusedOptions; }
      set {
        if(m_UnusedOptions != value)
        {
          m_UnusedOptions = value;
          UnusedOptions_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the UnusedOptions property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool UnusedOptions_IsDirty { get; private set; }
    /// <summary>
    /// ReportingCentral UnusedOptions Default Value; <c>0</c>
    /// </summary>
    [DataMember] public static byte UnusedOptionsDefaultValue = 0;
    private byte[] m_ConfigPadding;
    /// <summary>
    /// Gets/sets the remaining 61 bytes of the ReportingCentral 
    /// </summary>
    [DataMember]
    virtual public byte[] ConfigPadding
    {
      get { return m_ConfigPadding; }
      set {
        // A null on either side counts as a change, even null replaced by null, so clearing an
        // already null ConfigPadding still marks it dirty.
        if(m_ConfigPadding == null || value == null)
        {
          ConfigPadding_IsDirty = true;
        }
        else if(m_ConfigPadding.Length == value.Length)
        {
          // Equal-length arrays are compared byte by byte and the first mismatch is enough; if
          // every byte matches, the flag keeps whatever value it already had.
          for(int i = value.Length - 1; i >= 0; --i)
          {
            if(m_ConfigPadding[i] != value[i])
            {
              ConfigPadding_IsDirty = true;
              break;
            }
          }
        }
        else
        {
          // A different length is always a change, with no byte comparison.
          ConfigPadding_IsDirty = true;
        }
        // The caller's array reference is stored as given, so editing that array later changes
        // this entity without raising ConfigPadding_IsDirty.
        m_ConfigPadding = value;
      }
    }
    /// <summary>
    /// Gets/sets whether or not the ConfigPadding property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool ConfigPadding_IsDirty { get; private set; }
    /// <summary>
    /// Retrieves whether or not the ReportingCentral has any cached changes
    /// </summary>
    public override bool HasChanges
    {
      get
      {
        // Every property's dirty flag must be listed here; a property left out would change
        // without HasChanges reporting it.
        return IsValid_IsDirty || DisplayName_IsDirty || Notes_IsDirty || HWId_IsDirty || 
               NumberOrAddress_IsDirty || Media_IsDirty || Format_IsDirty || 
               ReportWhenAlarm_IsDirty || ReportWhenArming_IsDirty || ReportWhenTrouble_IsDirty || 
               UnusedEntityFlags_IsDirty || UnusedOptions_IsDirty || ConfigPadding_IsDirty;
      }
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="BaseReportingCentral" /> class.
    /// </summary>
    public BaseReportingCentral() : base()
    {
      // Defaults go through the setters, which raise dirty flags; ResetState at the end clears
      // them so a fresh instance reports no changes. DisplayName, Notes, NumberOrAddress and
      // ConfigPadding are left null.
      IsValid = IsValidDefaultValue;
      HWId = HWIdDefaultValue;
      Media = MediaDefaultValue;
      Format = FormatDefaultValue;
      ReportWhenAlarm = ReportWhenAlarmDefaultValue;
      ReportWhenArming = ReportWhenArmingDefaultValue;
      ReportWhenTrouble = ReportWhenTroubleDefaultValue;
      UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
      UnusedOptions = UnusedOptionsDefaultValue;
      // Must stay last: any default assigned after this call would leave its dirty flag raised.
      ResetState();
    }
    /// <summary>
    /// Resets the cache of changes on the ReportingCentral.
    /// </summary>
    public override void ResetState()
    {
      // Base flags are cleared first, then this class's own; a newly added property needs its flag
      // cleared here as well.
      base.ResetState();
      IsValid_IsDirty = false;
      DisplayName_IsDirty = false;
      Notes_IsDirty = false;
      HWId_IsDirty = false;
      NumberOrAddress_IsDirty = false;
      Media_IsDirty = false;
      Format_IsDirty = false;
      ReportWhenAlarm_IsDirty = false;
      ReportWhenArming_IsDirty = false;
      ReportWhenTrouble_IsDirty = false;
      UnusedEntityFlags_IsDirty = false;
      UnusedOptions_IsDirty = false;
      ConfigPadding_IsDirty = false;
    }
    /// <summary>
    /// Gets the HWEntityType of ReportingCentral.
    /// </summary>
    /// <returns>The HWEntityType of ReportingCentral.</returns>
    public override ushort GetHWEntityType()
    {
      // Must agree with HWEntityTypeMappingFor in ReportingCentralModuleMapping, which also
      // returns 27.
      return 27;
    }
  } /* End class BaseReportingCentral */
} /* End namespace Dralelin.Core */
