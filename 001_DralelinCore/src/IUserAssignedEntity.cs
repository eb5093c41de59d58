/*
 * Entity that may be tied to a user; a null UserId means it has none.
 */
using System;

namespace Dralelin.Core
{
    public interface IUserAssignedEntity
    {
        Nullable<Guid> UserId {get;set;}
    }
}
