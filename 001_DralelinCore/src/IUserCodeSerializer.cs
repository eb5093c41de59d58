/*
 * Converts user codes between objects and raw buffers. Config serialization in both directions
 * takes a module Guid.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    public interface IUserCodeSerializer : IHWMappedEntitySerializer<UserCode>
    {
		byte[]               SerializeConfig(UserCode aEntity, Guid aModuleId);
        HWEntityStateEnum    UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, UserCode aEntity, Guid aModuleId);
        void                 UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, UserCodeStatus aEntity);
        /// <summary>
        /// Commands only go out as byte arrays, and status is only read in.
        /// </summary>
        byte[]               SerializeCommand(UserCodeCommand aCommand);
    }
}
