using System.Runtime.Serialization;

namespace Dralelin.Core
{
  /// <summary>
  /// The mapping type is tied to ReportingCentral through the value 27 returned by
  /// HWEntityTypeMappingFor.
  /// </summary>
  [DataContract]
  [KnownType(typeof(ReportingCentralModuleMapping))]
  public class ReportingCentralModuleMapping : BaseReportingCentralModuleMapping, IEntityModuleMappingFor
  {
    /// <summary>
    /// Retrieves what the ReportingCentralModuleMapping maps to by HWEntityType_Mapping_ReportingCentral.
    /// </summary>
    virtual public ushort HWEntityTypeMappingFor
    {
      // Must equal BaseReportingCentral.GetHWEntityType, which returns 27.
      get { return 27; }
    }

    //############  ReportingCentralModuleMapping INITIALIZER METHODS  ##############//
    /// <summary>
    /// Initializes a new instance of the <see cref="ReportingCentralModuleMapping" /> class.
    /// </summary>
    public ReportingCentralModuleMapping() : base()
    {          
    } /* End Initializer ReportingCentralModuleMapping() */

  } /* End class ReportingCentralModuleMapping : BaseReportingCentralModuleMapping */
  
} /* End namespace Dralelin.Core */
