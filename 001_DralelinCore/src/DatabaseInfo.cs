using System.Runtime.Serialization;
using System.ServiceModel;
namespace Dralelin.Core
{
    /// <summary>
    /// DatabaseInfo class
	/// </summary>
	[DataContract]
    [KnownType(typeof(DatabaseInfo))]
    public partial class DatabaseInfo : BaseDatabaseInfo, ISiteDatabaseEntity, ILabeledEntity
    {
    }
}
