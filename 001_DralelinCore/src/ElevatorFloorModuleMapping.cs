/*
 * Module-mapping type over BaseElevatorFloorModuleMapping whose only addition is a fixed
 * HWEntityTypeMappingFor value.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(Dralelin.Core.ElevatorFloorModuleMapping))]
    public class ElevatorFloorModuleMapping : BaseElevatorFloorModuleMapping, IEntityModuleMappingFor, IEntityModuleMapping, IHWBoundEntity, IModuleId
    {
        /// <summary>
        /// Always 83 whatever the instance holds, one less than the floor-group mapping's 84, which
        /// keeps the two apart.
        /// </summary>
        public virtual ushort HWEntityTypeMappingFor
        {
            get
            {
                return (83);
            }
        }

        public ElevatorFloorModuleMapping() : base()
        {
            // no op, default ctor used for deserialization
        }
    }
}
