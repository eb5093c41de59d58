/*
 * Declares the concrete, data-contract-serializable zone entity, inheriting all state and behavior
 * from BaseZone.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dralelin.Core
{
    [DataContract()]
    [KnownType(typeof(Zone))]
    public class Zone : BaseZone, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
        public Zone() { }
    }
}
