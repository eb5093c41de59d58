/*
 * Describes an entity tied to a module through IModuleId. It carries a hardware id, a hardware
 * state and a sync state, and two version counters.
 */
using System;

namespace Dralelin.Core
{
    public interface IHWBoundEntity : IModuleId
    {
        Int32 HWId { get; set; }
        Byte HWState { get; set; }
        Byte SyncState { get; set; }
        UInt32 LastSyncVersion { get; set; }
        UInt32 CurrentVersion { get; set; }
        EntityStateEnum State { get; set; }
        UInt16 GetHWEntityType();
    }
}
