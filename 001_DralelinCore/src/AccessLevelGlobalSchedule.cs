using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(AccessLevelGlobalSchedule))]
    public partial class AccessLevelGlobalSchedule:BaseAccessLevelGlobalSchedule
    {
    }
}
