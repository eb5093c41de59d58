/*
 * Contract for entities holding a nullable access level group identifier.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace Dralelin.Core
{
    public interface IAccessLevelGroupAssignedEntity
    {
        Guid? AccessLevelGroupId { get; set; }
    }
}
