/*
 * Adds to the base entity serializer reads of an entity's Guid and hardware state from a pointer
 * and byte count, plus data and status length queries.
 */
using System;
using System.Runtime.InteropServices;

namespace Dralelin.Core
{
    public interface IHWMappedEntitySerializer<ET> : IBaseEntitySerializer<ET>
       where ET : BaseEntity, new()
    {
        Guid UnserializeEntityId(IntPtr aPointer, UInt32 aDataSize);
        HWEntityStateEnum GetHWEntityState(IntPtr aPointer, UInt32 aDataSize);
        UInt32 EntityDataLength();
        UInt32 EntityStatusLength();
    }
}
