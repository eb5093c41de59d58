/*
 * Adds reading email config and extended config from a native buffer, and writing extended config
 * to bytes.
 */
using System;

namespace Dralelin.Core
{
   public interface IEmailSerializer : IBaseEntitySerializer<Email>
   {
      void UnserializeConfig(IntPtr aPointer, uint aDataSize, Email aEntity, Guid aModuleId);
      void UnserializeExtendedConfig(IntPtr aPointer, uint aDataSize, Email aEntity);
      byte[] SerializeExtendedConfig(Email aEntity);
   }
}     
