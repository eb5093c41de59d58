/*
 * Read-only view-model contract for a hardware-bound entity: its ids, owning module, and
 * module-qualified display name.
 */
using System;
using Dralelin.Core;

namespace Dralelin.ViewModel
{
    public interface IHWBoundEntityViewModel : IViewModel
    {
        System.Guid Id { get; }
        System.Guid ModuleId { get; }
        string ModuleSerialNumber { get; }
        int HWId { get; }
        string DisplayNameWithModule { get; }
    }
}
