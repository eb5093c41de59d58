/*
 * Adds reading a VoltageLockStatus from a raw buffer to the base VoltageLock serializer.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IVoltageLockSerializer : IBaseEntitySerializer<VoltageLock>
    {
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, VoltageLockStatus aEntity);
    }
}
