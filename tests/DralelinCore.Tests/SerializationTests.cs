/*
 * Pins down the serialization helper's conversions. These cover byte-order swaps for 32- and
 * 64-bit values, Unix time both ways with null passing through, and fixed-length Unicode and ASCII
 * strings that truncate or zero-fill. Dotted IPv4 text turned into a uint is checked too. It also
 * checks the SerialNumber value type and the custom default records, whose SetValues packs signed
 * 32-bit values big-endian into Data at fixed offsets and whose getters read them back.
 */
using System;
using Dralelin.Core;
using Xunit;

namespace DralelinCore.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void ByteOrderUnixTimeAndStringsRoundTrip()
        {
            // ToNetworkOrder reverses the bytes, 12 34 56 78 becoming 78 56 34 12, and ToHostOrder
            // restores the value.
            Assert.Equal(0x78563412u, SerializationHelper.ToNetworkOrder(0x12345678u));
            Assert.Equal(0x12345678u, SerializationHelper.ToHostOrder(SerializationHelper.ToNetworkOrder(0x12345678u)));

            DateTime date = new DateTime(2024, 5, 6, 7, 8, 9);
            Assert.Equal(date, SerializationHelper.ConvertUnixTimeToDateTime(SerializationHelper.ConvertDateTimeToUnixTime(date, true), true));
            // A null DateTime converts to a value that converts back to null.
            Assert.Null(SerializationHelper.ConvertUnixTimeToDateTime(SerializationHelper.ConvertDateTimeToUnixTime(null, true), true));

            byte[] label = SerializationHelper.SerializeStringUnicode("Front door", 64);
            Assert.Equal(64, label.Length);
            Assert.Equal("Front door", SerializationHelper.UnserializeToStringUnicode(label));
            // The returned uint's bytes, as BitConverter lays them out, appear in the dotted order
            // 192, 168, 1, 20.
            Assert.Equal(new byte[] { 192, 168, 1, 20 }, BitConverter.GetBytes(SerializationHelper.SerializeIPAddress("192.168.1.20")));

            Assert.Equal(0x0807060504030201ul, SerializationHelper.ToNetworkOrder(0x0102030405060708ul));
            // One day after the epoch is 86400 seconds.
            Assert.Equal(86400u, SerializationHelper.ConvertDateTimeToUnixTime(new DateTime(1970, 1, 2), false));
            // The length is a byte count: four ASCII bytes keep "Entr", five Unicode bytes hold
            // only two two-byte characters so "Gate" becomes "Ga", and null gives zero bytes of
            // the given length.
            Assert.Equal("Entr", SerializationHelper.UnserializeToStringASCII(SerializationHelper.SerializeStringASCII("Entrance", 4)));
            Assert.Equal("Ga", SerializationHelper.UnserializeToStringUnicode(SerializationHelper.SerializeStringUnicode("Gate", 5)));
            Assert.Equal(new byte[3], SerializationHelper.SerializeStringASCII(null, 3));
        }

        [Fact]
        public void SerialNumberFormatsAndConverts()
        {
            // Converts implicitly from uint; ToString pads to eight uppercase hex digits, so
            // 0xAB12 prints as 0000AB12.
            SerialNumber serial = 0x00AB12u;
            Assert.Equal("0000AB12", serial.ToString());
            Assert.Equal("0000AB12", SerialNumber.ToString(0xAB12u));
            Assert.Equal(0xAB12u, (uint)serial);
            Assert.Equal(new SerialNumber(0xAB12), serial);
            Assert.False(serial.IsEmpty);
            // A null uint? converts to the shared SerialNumber.Empty instance.
            SerialNumber missing = (uint?)null;
            Assert.True(missing.IsEmpty);
            Assert.Same(SerialNumber.Empty, missing);

            // CreateNew sets the state to IsNew and stores the serial in HWSerialNumber;
            // SerialNumber follows that field, so clearing it empties SerialNumber.
            Module module = Module.CreateNew(serial);
            Assert.Equal(EntityStateEnum.IsNew, module.State);
            Assert.Equal(0xAB12u, module.HWSerialNumber);
            Assert.Equal(serial, module.SerialNumber);
            module.HWSerialNumber = null;
            Assert.True(module.SerialNumber.IsEmpty);
        }

        [Fact]
        public void CustomDefaultRecordsPackBigEndianAndReadBack()
        {
            var power = new PrimaryPowerCustomDefault();
            Assert.Equal(0, power.Get_m_Value());
            // m = -5 packs as FF FF FF FB, big-endian two's complement, followed by b, eight bytes
            // in all for entity type 44.
            power.SetValues(-5, 0x01020304);
            Assert.Equal(44, power.EntityType);
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFB, 1, 2, 3, 4 }, power.Data);
            Assert.Equal((-5, 0x01020304), (power.Get_m_Value(), power.Get_b_Value()));

            var battery = new BatteryCustomDefault();
            // Adjust takes only the first byte and four 32-bit values follow, 1 + 4×4 = 17 bytes,
            // so the last value sits at 13..17.
            battery.SetValues(7, 1, -2, 3, 0x0A0B0C0D);
            Assert.Equal((42, 17, 7), (battery.EntityType, battery.DataLength, battery.Data[0]));
            Assert.Equal(new byte[] { 0x0A, 0x0B, 0x0C, 0x0D }, battery.Data[13..17]);
            Assert.Equal((7, 1, -2, 3, 0x0A0B0C0D), (battery.Get_Adjust_Value(), battery.Get_AC_m_Value(), battery.Get_AC_b_Value(),
                battery.Get_Current_m_Value(), battery.Get_Current_b_Value()));

            var doorLock = new DoorLockCustomDefault();
            // Five 32-bit values fill bytes 0 to 19, and the 21st byte stays zero after the last
            // one.
            doorLock.SetValues(1, -2, 3, 4, 0x05060708);
            Assert.Equal((37, 21), (doorLock.EntityType, doorLock.DataLength));
            Assert.Equal(new byte[] { 5, 6, 7, 8, 0 }, doorLock.Data[16..21]);
            Assert.Equal((1, -2, 3, 4, 0x05060708), (doorLock.Get_Battery_m_Value(), doorLock.Get_Battery_n_Value(), doorLock.Get_Battery_c_Value(),
                doorLock.Get_AC_m_Value(), doorLock.Get_AC_b_Value()));

            var supply = new SmartSupplyOutputCustomDefault();
            // Five 32-bit values fill exactly 20 bytes, the last at 16..20.
            supply.SetValues(10, 20, -30, 40, 0x11223344);
            Assert.Equal((43, 20), (supply.EntityType, supply.DataLength));
            Assert.Equal(new byte[] { 0x11, 0x22, 0x33, 0x44 }, supply.Data[16..20]);
            Assert.Equal((10, 20, -30, 40, 0x11223344), (supply.Get_Battery_m_Value(), supply.Get_Battery_n_Value(), supply.Get_Battery_c_Value(),
                supply.Get_AC_m_Value(), supply.Get_AC_b_Value()));

            var hardware = new HardwareCustomDefault();
            // Two 32-bit values: the 12 V adjust at 0..4, the 5 V adjust at 4..8.
            hardware.SetValues(-12, 0x00000105);
            Assert.Equal(((ushort)EntityTypeEnum.Hardware, 8), (hardware.EntityType, hardware.DataLength));
            Assert.Equal(new byte[] { 0, 0, 1, 5 }, hardware.Data[4..8]);
            Assert.Equal((-12, 0x105), (hardware.GetAdjust_12V_Value(), hardware.GetAdjust_5V_Value()));

            var timeZone = new TimeZoneConfigCustomDefault();
            // A single control byte; SetValues marks the record as changed.
            timeZone.SetValues(0x5A);
            Assert.Equal((18, 1, 0x5A), (timeZone.EntityType, timeZone.DataLength, timeZone.Get_Control_Value()));
            Assert.True(timeZone.HasChanges);
        }
    }
}
