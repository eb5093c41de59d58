using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
  /// <summary>
  ///  <para>Serialized entity base class. Provides a strongly typed container for the data of ReportParameters.</para>
  /// </summary>
  [DataContract]
  public abstract class BaseReportParameters : BaseEntity
  {
    /// <summary>
    /// Each setter raises its dirty flag only when the value actually changes.
    /// </summary>
    private System.DateTime m_StartDateTime;
    /// <summary>
    /// Gets/sets the starting date and time range to get data from. 
    /// <br />Default Value: <c>new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0, 0)</c>
    /// </summary>
    [DataMember]
    virtual public System.DateTime StartDateTime
    {
      get { return m_StartDateTime; }
      set {
        if(m_StartDateTime != value)
        {
          m_StartDateTime = value;
          StartDateTime_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the StartDateTime property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool StartDateTime_IsDirty { get; private set; }
    /// <summary>
    /// ReportParameters StartDateTime Default Value; <c>new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0, 0)</c>
    /// </summary>
    [DataMember] public static System.DateTime StartDateTimeDefaultValue = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0, 0);
    /// <summary>
    /// The default is the last millisecond of the day on which the instance is created.
    /// </summary>
    private System.DateTime m_EndDateTime;
    /// <summary>
    /// Gets/sets the ending date and time range to get data from. 
    /// <br />Default Value: <c>new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 23, 59, 59, 999)</c>
    /// </summary>
    [DataMember]
    virtual public System.DateTime EndDateTime
    {
      get { return m_EndDateTime; }
      set {
        if(m_EndDateTime != value)
        {
          m_EndDateTime = value;
          EndDateTime_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the EndDateTime property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool EndDateTime_IsDirty { get; private set; }
    /// <summary>
    /// ReportParameters EndDateTime Default Value; <c>new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 23, 59, 59, 999)</c>
    /// </summary>
    [DataMember] public static System.DateTime EndDateTimeDefaultValue = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 23, 59, 59, 999);
    /// <summary>
    /// Stored as int and exposed as uint. Values above int.MaxValue read back as negative through
    /// MaxResultsAsSigned: 3000000000 reads as -1294967296.
    /// </summary>
    private int m_MaxResults;
    /// <summary>
    /// Gets/sets the maximum number of results to display/export on the report. If more records are found than the MaxResults, you will only see the most recent results that fit into the MaxResults. 
    /// <br />Default Value: <c>1000</c>
    /// </summary>
    [DataMember]
    virtual public uint MaxResults
    {
      get { return unchecked((uint)m_MaxResults); }
      set {
        if(m_MaxResults != unchecked((int)value))
        {
          m_MaxResults = unchecked((int)value);
          MaxResults_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets the maximum number of results to display/export on the report as a signed int. If more records are found than the MaxResults, you will only see the most recent results that fit into the MaxResults. 
    /// </summary>
    virtual public int MaxResultsAsSigned
    {
      get { return m_MaxResults; }
      set {
        if(m_MaxResults != value)
        {
          m_MaxResults = value;
          MaxResults_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the MaxResults property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool MaxResults_IsDirty { get; private set; }
    /// <summary>
    /// ReportParameters MaxResults Default Value; <c>1000</c>
    /// </summary>
    [DataMember] public static uint MaxResultsDefaultValue = 1000;
    /// <summary>
    /// DoorId, UserId and PartitionId are nullable and start as null; a change between null and a
    /// Guid raises the dirty flag.
    /// </summary>
    private System.Guid? m_DoorId;
    /// <summary>
    /// Gets/sets the door ID associated with the event to filter by. This can be null for no filtering. 
    /// </summary>
    [DataMember]
    virtual public System.Guid? DoorId
    {
      get { return m_DoorId; }
      set {
        if(m_DoorId != value)
        {
          m_DoorId = value;
          DoorId_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the DoorId property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool DoorId_IsDirty { get; private set; }
    private System.Guid? m_UserId;
    /// <summary>
    /// Gets/sets the user ID associated with the event to filter by. This can be null for no filtering. 
    /// </summary>
    [DataMember]
    virtual public System.Guid? UserId
    {
      get { return m_UserId; }
      set {
        if(m_UserId != value)
        {
          m_UserId = value;
          UserId_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the UserId property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool UserId_IsDirty { get; private set; }
    private System.Guid? m_PartitionId;
    /// <summary>
    /// Gets/sets the partition ID associated with the event to filter by. This can be null for no filtering. 
    /// </summary>
    [DataMember]
    virtual public System.Guid? PartitionId
    {
      get { return m_PartitionId; }
      set {
        if(m_PartitionId != value)
        {
          m_PartitionId = value;
          PartitionId_IsDirty = true;
        }
      }
    }
    /// <summary>
    /// Gets/sets whether or not the PartitionId property has un-cached changes.
    /// </summary>
    [DataMember]
    virtual public bool PartitionId_IsDirty { get; private set; }
    /// <summary>
    /// Retrieves whether or not the ReportParameters has any cached changes
    /// </summary>
    public override bool HasChanges
    {
      get
      {
        // Must list every dirty flag that ResetState clears.
        return StartDateTime_IsDirty || EndDateTime_IsDirty || MaxResults_IsDirty || DoorId_IsDirty || UserId_IsDirty || PartitionId_IsDirty;
      }
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="BaseReportParameters" /> class.
    /// </summary>
    public BaseReportParameters() : base()
    {
      // The date defaults are evaluated per instance, so a process that runs past midnight
      // gives new instances the current day's range.
      System.DateTime today = System.DateTime.Today;
      StartDateTime = new System.DateTime(today.Year, today.Month, today.Day, 0, 0, 0, 0);
      EndDateTime = new System.DateTime(today.Year, today.Month, today.Day, 23, 59, 59, 999);
      MaxResults = MaxResultsDefaultValue;
      // Clears the flags the default assignments raised, so a new instance reports no changes.
      ResetState();
    }
    /// <summary>
    /// Resets the cache of changes on the ReportParameters.
    /// </summary>
    public override void ResetState()
    {
      base.ResetState();
      StartDateTime_IsDirty = false;
      EndDateTime_IsDirty = false;
      MaxResults_IsDirty = false;
      DoorId_IsDirty = false;
      UserId_IsDirty = false;
      PartitionId_IsDirty = false;
    }
  } /* End class BaseReportParameters */
} /* End namespace Dralelin.Core */
