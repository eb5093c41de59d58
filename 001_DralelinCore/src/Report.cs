using System.Runtime.Serialization;

namespace Dralelin.Core
{
  /// <summary>
  /// Carries no data of its own; every member comes from BaseReport.
  /// </summary>
  [DataContract]
  [KnownType(typeof(Report))]
  public class Report : BaseReport
  { 
    /// <summary>
    /// Initializes a new instance of the <see cref="Report" /> class.
    /// </summary>
    public Report() : base()
    {
    }
  }
}
