/*
 * Minimal contract for commands, giving the target entity type and the owning module id.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    public interface IEntityCommand
    {
        EntityTypeEnum EntityType { get; }
        Guid ModuleId { get; }
    }
}
