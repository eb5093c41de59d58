/*
 * Fills a SchlagePIM's config, returning its hardware state, or its status or trouble object from
 * a pointer and byte count, and serializes its commands to bytes.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ISchlagePIMSerializer : IBaseEntitySerializer<SchlagePIM>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, SchlagePIM aEntity);
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, SchlagePIMStatus aEntity);
        void UnserializeTrouble(IntPtr aPointer, UInt32 aDataSize, SchlagePIMTrouble aEntity);
        Byte[] SerializeCommand(SchlagePIMCommand aCommand);
    }
}
