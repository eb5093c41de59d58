using System.Runtime.Serialization;

namespace Dralelin.Core
{
  /// <summary>
  /// Adds nothing to BaseReportingCentral.
  /// </summary>
  [DataContract]
  [KnownType(typeof(ReportingCentral))]
  public class ReportingCentral : BaseReportingCentral
  {
    //############  ReportingCentral INITIALIZER METHODS  ##############//
    /// <summary>
    /// Initializes a new instance of the <see cref="ReportingCentral" /> class.
    /// </summary>
    public ReportingCentral() : base()
    {          
    } /* End Initializer ReportingCentral() */

  } /* End class ReportingCentral : BaseReportingCentral */
  
} /* End namespace Dralelin.Core */
