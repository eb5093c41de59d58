/*
 * Exposes a settable Guid module id; IHWBoundEntity builds on it.
 */
using System;

namespace Dralelin.Core
{
    public interface IModuleId
    {
        Guid ModuleId { get; set; }
    }
}
