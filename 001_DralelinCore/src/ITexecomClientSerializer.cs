/*
 * Adds reading a client status object from a pointer-and-size buffer to the base client
 * serializer.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ITexecomClientSerializer : IBaseEntitySerializer<TexecomClient>
    {
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, TexecomClientStatus aEntity);
    }
}
