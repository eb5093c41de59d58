/*
 * Publishes RoleChanging and RoleChanged events for subscribers that follow system role changes.
 */
using System;

namespace Dralelin.Core
{
    public interface ISystemRoleManager : IServiceInterface
    {
        event EventHandler RoleChanging;
        event EventHandler RoleChanged;
    }
}
