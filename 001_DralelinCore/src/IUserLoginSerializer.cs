/*
 * Converts user logins between objects and raw buffers for configuration, and also reads status
 * and writes commands.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    public interface IUserLoginSerializer : IHWMappedEntitySerializer<UserLogin>
    {
        byte[]                          SerializeConfig(UserLogin aEntity, Guid aModuleId);
        /// <summary>
        /// UnserializeConfig returns the hardware state and, like SerializeConfig, takes a module
        /// Guid.
        /// </summary>
        HWEntityStateEnum               UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, UserLogin aEntity, Guid aModuleId);
        void                            UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, UserLoginStatus aEntity);
        byte[]                          SerializeCommand(UserLoginCommand aCommand);
    }
}
