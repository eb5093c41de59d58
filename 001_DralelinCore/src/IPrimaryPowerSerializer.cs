/*
 * Fills four different PrimaryPower objects from a pointer and byte count: the config, which also
 * returns its hardware state, plus status, trouble and private data.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface IPrimaryPowerSerializer : IBaseEntitySerializer<PrimaryPower>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, PrimaryPower aEntity);
        void UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, PrimaryPowerStatus aEntity);
        void UnserializeTrouble(IntPtr aPointer, UInt32 aDataSize, PrimaryPowerTrouble aEntity);
        void UnserializePrivate(IntPtr aPointer, UInt32 aDataSize, PrimaryPowerPrivate aEntity);
    }
}
