using System;

namespace Dralelin.Core
{
    /// <summary>
    /// Door serializers need the owning Module because the byte layout depends on it. The same door
    /// may encode differently on different modules.
    /// </summary>
    public interface IDoorSerializer : IBaseEntitySerializer<Door>
    {
        /// <summary>
        /// Command serializer, formats a configuration to be uploaded to the HW.
        /// </summary>
        /// <returns>
        /// The config serialized into the byte arrays, ready to be sent to the HW as a stream starting at UpdateCommand.
        /// </returns>
        byte[] SerializeConfig(Door aEntity, Module aModule);

        /// <summary>
        /// Serialize extended configuration to upload to HW.
        /// </summary>
        byte[] SerializeExtendedConfig(Door aEntity, Module aModule);

        /// <summary>
        /// Configuration unserializer, read data from the HW and convert to the server representation.
        /// </summary>
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, uint aDataSize, Door aEntity, Module aModule);

        /// <summary>
        /// Unserialize extended configuration from EtherIO
        /// </summary>
        void UnserializeExtendedConfig(IntPtr aPointer, uint aDataSize, Door aEntity, Module aModule);

        /// <summary>
        /// Status unserializer, read data from the HW.
        /// </summary>
        void UnserializeStatus(IntPtr aPointer, uint aDataSize, DoorStatus aEntity);

        /// <summary>
        /// Command serializer, formats a command to be sent to the HW.
        /// </summary>
        /// <returns>
        /// The config serialized into the byte arrays, ready to be sent to the HW as a stream starting at UpdateCommand.
        /// </returns>
        byte[] SerializeCommand(DoorCommand aCommand);

        /// <summary>
        /// Special serializer for the ActivateLearnModeSetCard command.
        /// </summary>
        byte[] SerializeActivateLearnModeSetCardCommand(DoorCommand aCommand);
    }
}
