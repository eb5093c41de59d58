/*
 * Adds reading a server status object from a pointer-and-size buffer to the base server
 * serializer.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ITexecomServerSerializer : IBaseEntitySerializer<TexecomServer>
    {
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, TexecomServerStatus aEntity);
    }
}
