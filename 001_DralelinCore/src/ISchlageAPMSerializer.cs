/*
 * Fills a SchlageAPM's config, returning its hardware state, or its status or trouble object, from
 * a pointer and byte count.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ISchlageAPMSerializer : IBaseEntitySerializer<SchlageAPM>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, SchlageAPM aEntity);
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, SchlageAPMStatus aEntity);
        void UnserializeTrouble(IntPtr aPointer, UInt32 aDataSize, SchlageAPMTrouble aEntity);
    }
}
