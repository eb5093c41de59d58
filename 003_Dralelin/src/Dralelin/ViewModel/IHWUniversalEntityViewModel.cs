/*
 * Minimal view-model contract exposing an entity id and hardware id.
 */
using System;

namespace Dralelin.ViewModel
{
    public interface IHWUniversalEntityViewModel : IViewModel
    {
        System.Guid Id { get; }
        int HWId { get; }
    }
}
