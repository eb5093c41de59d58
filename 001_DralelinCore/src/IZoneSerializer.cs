/*
 * Zone serializer in which writing config takes a hardware serial number and reading it takes a
 * module Guid.
 */
using System;

namespace Dralelin.Core
{
    public interface IZoneSerializer : IBaseEntitySerializer<Zone>
	{
		byte[] SerializeConfig(Zone aEntity, uint aHWSerialNumber);
		HWEntityStateEnum UnserializeConfig(IntPtr aPointer, UInt32 aDataSize, Zone aEntity, Guid aModuleId);
	}
}
