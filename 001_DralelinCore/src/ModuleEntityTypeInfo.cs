/*
 * A concrete, serializable module entity-type record whose fields and change tracking all come
 * from BaseModuleEntityTypeInfo; it adds only the nested StateSyncEnum.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(ModuleEntityTypeInfo))]
    public class ModuleEntityTypeInfo : BaseModuleEntityTypeInfo, IHWBoundEntity, IModuleId
    {
        public enum StateSyncEnum
        {
            StateSyncNeverSynchronized = 0,
            StateSyncHasBeenSynchronized = 1,
            StateSyncUnunsed = 255
        }
    }
}
