using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
    /// <summary>
    /// DralelinFinder class
    /// </summary>
    [DataContract]
    [KnownType(typeof(DralelinFinder))]
    public partial class DralelinFinder : BaseDralelinFinder, IHWBoundEntity, IModuleId
    {
    }
}
