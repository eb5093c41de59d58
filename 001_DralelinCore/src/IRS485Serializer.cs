/*
 * Serializes RS485 commands to bytes on top of the base entity serializer.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    public interface IRS485Serializer : IBaseEntitySerializer<RS485>
    {
        Byte[] SerializeCommand(RS485Command aCommand); 
    }
}
