/*
 * Module-mapping type over BaseElevatorFloorGroupModuleMapping whose only addition is a fixed
 * HWEntityTypeMappingFor value.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(Dralelin.Core.ElevatorFloorGroupModuleMapping))]
    public class ElevatorFloorGroupModuleMapping : BaseElevatorFloorGroupModuleMapping, IEntityModuleMappingFor, IEntityModuleMapping, IHWBoundEntity, IModuleId
    {
        /// <summary>
        /// Always 84, independent of instance data. ElevatorFloorModuleMapping returns 83, so the
        /// two mapping types report different values.
        /// </summary>
        public virtual ushort HWEntityTypeMappingFor
        {
            get
            {
                return (84);
            }
        }

        public ElevatorFloorGroupModuleMapping() : base()
        {
            // no op, default ctor used for deserialization
        }
    }
}
