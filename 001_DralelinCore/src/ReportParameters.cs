using System.Runtime.Serialization;

namespace Dralelin.Core
{
  /// <summary>
  /// A transient filter object: the overrides below return false for caching, saving and
  /// publishing.
  /// </summary>
  [DataContract]
  [KnownType(typeof(ReportParameters))]
  public class ReportParameters : BaseReportParameters
  {
   #region -------- Initializers --------
    /// <summary>
    /// Initializes a new instance of the <see cref="ReportParameters" /> class.
    /// </summary>
    public ReportParameters() : base()
    {
    }
    #endregion
    
    //--------  Properties  --------//
    /// <summary>
    /// true, if object must be cached or false if object is static
    /// </summary>
    [DataMember]
    public override bool MustCache
    {
      // Constant false, whatever the base class returns.
      get { return false; }
    }

    /// <summary>
    /// true, if object must be saved or false to remain in cache
    /// </summary>
    [DataMember]
    public override bool MustSave
    {
      get { return false; }
    }

    /// <summary>
    /// true, if object must be published or false to remain local
    /// </summary>
    [DataMember]
    public override bool MustPublish
    {
      get { return false; }
    }
    
  } /* End class ReportParameters : BaseReportParameters */
  
} /* End namespace Dralelin.Core */
