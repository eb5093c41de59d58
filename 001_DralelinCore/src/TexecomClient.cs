/*
 * Concrete client entity; its fields, defaults and change tracking all come from the base class.
 */
namespace Dralelin.Core
{
    using System.Runtime.Serialization;

    [DataContract]
    [KnownType(typeof(TexecomClient))]
    public class TexecomClient : BaseTexecomClient, IHWBoundEntity, IModuleId, ILabeledEntity
    {
        public TexecomClient()
        {
        }
    }
}
