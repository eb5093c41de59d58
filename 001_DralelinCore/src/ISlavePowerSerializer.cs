/*
 * Fills SlavePower status or trouble objects, each a distinct type, from a pointer and byte count.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ISlavePowerSerializer : IBaseEntitySerializer<SlavePower>
    {
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, SlavePowerStatus aEntity);
        void UnserializeTrouble(IntPtr aPointer, UInt32 aDataSize, SlavePowerTrouble aEntity);
    }
}
