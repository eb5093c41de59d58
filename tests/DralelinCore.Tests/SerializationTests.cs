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
            Assert.Equal(0x78563412u, SerializationHelper.ToNetworkOrder(0x12345678u));
            Assert.Equal(0x12345678u, SerializationHelper.ToHostOrder(SerializationHelper.ToNetworkOrder(0x12345678u)));

            DateTime date = new DateTime(2024, 5, 6, 7, 8, 9);
            Assert.Equal(date, SerializationHelper.ConvertUnixTimeToDateTime(SerializationHelper.ConvertDateTimeToUnixTime(date, true), true));
            Assert.Null(SerializationHelper.ConvertUnixTimeToDateTime(SerializationHelper.ConvertDateTimeToUnixTime(null, true), true));

            byte[] label = SerializationHelper.SerializeStringUnicode("Front door", 64);
            Assert.Equal(64, label.Length);
            Assert.Equal("Front door", SerializationHelper.UnserializeToStringUnicode(label));
            Assert.Equal(new byte[] { 192, 168, 1, 20 }, BitConverter.GetBytes(SerializationHelper.SerializeIPAddress("192.168.1.20")));
        }
    }
}
