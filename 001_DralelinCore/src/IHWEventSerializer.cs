/*
 * Converts hardware events between byte arrays and objects. The unserializers fill a passed-in
 * entity or status, or hand back values through out parameters, and the serializers build byte
 * arrays from a user, a labeled entity or a query command.
 */
using System;

namespace Dralelin.Core
{
    public interface IHWEventSerializer : IBaseEntitySerializer<HWEvent>
    {
        void UnserializeEvent(byte[] aByteArray, HWEvent aEntity, bool aSwapData);
        void UnserializeDoorEventData(byte[] aByteArray, out UInt32 aTime);
        void UnserializeFirmwareEventData(byte[] aByteArray, FirmwareStatus aStatus);
        void UnserializeProgrammingChangedData(byte[] aByteArray, bool aUnserializeAsUser, out String aDisplayName);
        byte[] SerializeProgrammingChangedData(User aUserEntity);
        byte[] SerializeProgrammingChangedData(ILabeledEntity aLabelEntity);
        byte[] SerializeQueryCommand(HWEventCommand aCommand);
    }
}
