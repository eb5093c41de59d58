/*
 * Reads either a size or a set of entity record infos from a pointer and byte count.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IInfoSerializer : IServiceInterface
    {
        UInt32 UnserializeSize(IntPtr aPointer, UInt32 aDataSize);
        EntityRecordInfos UnserializeInfo(IntPtr aPointer, UInt32 aDataSize);
    }
}
