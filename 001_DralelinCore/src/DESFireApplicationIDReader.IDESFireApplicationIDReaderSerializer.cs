using System;

namespace Dralelin.Core
{
    /// <summary>
    /// Converts DESFire reader entities to and from hardware buffers. Each unserializer reads
    /// aDataSize bytes at aPointer into an entity the caller creates.
    /// </summary>
    public interface IDESFireApplicationIDReaderSerializer : IBaseEntitySerializer<DESFireApplicationIDReader>
    {
        /// <summary>
        /// Command serializer
        /// </summary>
        byte[] SerializeCommand(DESFireApplicationIDReaderCommand aCommand);
     
        /// <summary>
        /// Fills the status-config entity from the raw buffer. aDataSize must not exceed the memory
        /// behind aPointer.
        /// </summary>
        void UnserializeStatusConfig(IntPtr aPointer, uint aDataSize, DESFireApplicationIDReaderStatusConfig aEntity);

        /// <summary>
        /// UnserializeStatus from HW 
        /// </summary>
        /// <param name="aPointer"></param>
        /// <param name="aDataSize"></param>
        /// <param name="aEntity"></param>
        byte UnserializeStatusLive(IntPtr aPointer, uint aDataSize, DESFireApplicationIDReaderStatusLive aEntity);

        /// <summary>
        /// UnserializeStatus from HW 
        /// </summary>
        /// <param name="aPointer"></param>
        /// <param name="aDataSize"></param>
        /// <param name="aEntity"></param>
        void UnserializeStatusSave(IntPtr aPointer, uint aDataSize, DESFireApplicationIDReaderStatusSave aEntity);
    }
}
