/*
 * Reads tamper switch configuration and trouble data from pointer-and-size buffers into objects
 * the caller supplies.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    [ServiceContract()]
    public interface ITamperSwitchSerializer : IBaseEntitySerializer<TamperSwitch>
    {
        /// <summary>
        /// Only the config reader returns a HWEntityStateEnum.
        /// </summary>
        HWEntityStateEnum    UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, TamperSwitch aEntity);
        void                 UnserializeTrouble(IntPtr aPointer, UInt32 aDataSize, TamperSwitchTrouble aEntity);
    }
}
