/*
 * Reads an entity type from a pointer and byte count, or fills a ModuleEntityTypeInfo from one.
 */
using System;

namespace Dralelin.Core
{
    public interface IModuleEntityTypeInfoSerializer : IServiceInterface
    {
        EntityTypeEnum UnserializeEntityType(IntPtr aPointer, UInt32 aDataSize);
        void UnserializeInfo(IntPtr aPointer, UInt32 aDataSize, ModuleEntityTypeInfo aEntity);
    }
}
