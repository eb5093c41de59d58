/*
 * Contract for entities that point to a related entity by its id.
 */
using System.ServiceModel;

namespace Dralelin.Core
{
    public interface IEntityRelatedEntity
    {
        System.Guid EntityId { get; set; }
    }
}
