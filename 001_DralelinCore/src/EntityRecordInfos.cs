using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(Dralelin.Core.EntityRecordInfos))]
    public class EntityRecordInfos : BaseEntityRecordInfos
    {
        public EntityRecordInfos() : base()
        {
            // no op, default ctor used for deserialization
        }
    }
}
