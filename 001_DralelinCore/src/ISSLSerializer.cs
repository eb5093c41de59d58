/*
 * Fills an SSLStatus from a pointer and byte count and reports success as a Boolean.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    public interface ISSLSerializer : IBaseSerializer
    {
        Boolean UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, SSLStatus aStatus);
    }
}
