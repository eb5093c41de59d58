/*
 * User serializer covering configuration, location, status and commands. Input is read from
 * pointer-and-size buffers, and output is written as byte arrays.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;

namespace Dralelin.Core
{
    public interface IUserSerializer : IHWMappedEntitySerializer<User>
    {
        byte[]               SerializeLocationCommand(UserCommand aCommand);
        /// <summary>
        /// Besides filling aUser, this returns the access level and floor level Guid lists through
        /// out parameters, so the caller receives them separately.
        /// </summary>
        HWEntityStateEnum    UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, User aUser, out List<System.Guid> aAccessLevelIdList, out List<System.Guid> aFloorLevelIdList, Guid aModuleId);
        void                 UnserializeUserLocation(IntPtr aPointer, UInt32 aDataSize, UserLocation aLocation);
        void                 UnserializeStatus(IntPtr aPointer, UInt32 aDataSize, UserStatus aEntity);
        byte[]               SerializeCommand(UserCommand aCommand);

        UInt32               UserLocationLength();
    }
}
