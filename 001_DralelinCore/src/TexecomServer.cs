/*
 * Concrete server entity; its fields, defaults and change tracking all come from the base class.
 */
namespace Dralelin.Core
{
    using System.Runtime.Serialization;

    [DataContract]
    [KnownType(typeof(TexecomServer))]
    public class TexecomServer : BaseTexecomServer, IHWBoundEntity, IModuleId, ILabeledEntity
    {
        public TexecomServer()
        {
        }
    }
}
