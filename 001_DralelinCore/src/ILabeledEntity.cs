/*
 * A read-only view of an entity's id, its state, its display name and whether that name is dirty.
 */
using System;

namespace Dralelin.Core
{
    public interface ILabeledEntity
    {
        Guid Id { get; }
        EntityStateEnum State { get; }
        string DisplayName { get; }
        bool DisplayName_IsDirty { get; }
        UInt16 GetHWEntityType();
    }
}
