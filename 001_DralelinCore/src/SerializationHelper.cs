using System;
using System.Net;
using System.Text;

namespace Dralelin.Core
{
    /// <summary>
    /// Byte order, time and string conversions for the records exchanged with modules. Network
    /// order is big-endian; strings are zero-padded into fixed-size byte arrays.
    /// </summary>
    public static class SerializationHelper
    {
        public static int ToNetworkOrder(int aValue) { return IPAddress.HostToNetworkOrder(aValue); }
        public static uint ToNetworkOrder(uint aValue) { return (uint)IPAddress.HostToNetworkOrder((int)aValue); }
        public static ulong ToNetworkOrder(ulong aValue) { return (ulong)IPAddress.HostToNetworkOrder((long)aValue); }

        public static int ToHostOrder(int aValue) { return IPAddress.NetworkToHostOrder(aValue); }
        public static uint ToHostOrder(uint aValue) { return (uint)IPAddress.NetworkToHostOrder((int)aValue); }
        public static ulong ToHostOrder(ulong aValue) { return (ulong)IPAddress.NetworkToHostOrder((long)aValue); }

        /// <summary>
        /// Seconds since 1970-01-01 of the date taken as it stands; no date gives 0. With
        /// aNetworkOrder the value is returned in network order.
        /// </summary>
        public static uint ConvertDateTimeToUnixTime(DateTime? aDate, bool aNetworkOrder)
        {
            uint seconds = 0;
            if (aDate.HasValue)
            {
                seconds = (uint)(aDate.Value - DateTime.UnixEpoch).TotalSeconds;
            }
            return aNetworkOrder ? ToNetworkOrder(seconds) : seconds;
        }

        /// <summary>The reverse of ConvertDateTimeToUnixTime: 0 gives no date.</summary>
        public static DateTime? ConvertUnixTimeToDateTime(uint aUnixTime, bool aNetworkOrder)
        {
            uint seconds = aNetworkOrder ? ToHostOrder(aUnixTime) : aUnixTime;
            if (seconds == 0)
            {
                return null;
            }
            return DateTime.UnixEpoch.AddSeconds(seconds);
        }

        /// <summary>
        /// An IPv4 address as the uint whose bytes in memory are the address in network order.
        /// </summary>
        public static uint SerializeIPAddress(string aIPAddress)
        {
            return BitConverter.ToUInt32(IPAddress.Parse(aIPAddress).GetAddressBytes(), 0);
        }

        /// <summary>UTF-16 text in exactly aLength bytes, cut or zero-padded; null gives zeros.</summary>
        public static byte[] SerializeStringUnicode(string aText, int aLength)
        {
            return SerializeString(Encoding.Unicode, aText, aLength);
        }

        public static byte[] SerializeStringASCII(string aText, int aLength)
        {
            return SerializeString(Encoding.ASCII, aText, aLength);
        }

        private static byte[] SerializeString(Encoding aEncoding, string aText, int aLength)
        {
            byte[] result = new byte[aLength];
            if (aText != null)
            {
                byte[] bytes = aEncoding.GetBytes(aText);
                Array.Copy(bytes, result, Math.Min(bytes.Length, aLength));
            }
            return result;
        }

        /// <summary>ASCII text up to the first zero byte.</summary>
        public static string UnserializeToStringASCII(byte[] aData)
        {
            int length = Array.IndexOf(aData, (byte)0);
            return Encoding.ASCII.GetString(aData, 0, length < 0 ? aData.Length : length);
        }

        /// <summary>UTF-16 text up to the first zero character.</summary>
        public static string UnserializeToStringUnicode(byte[] aData)
        {
            string text = Encoding.Unicode.GetString(aData, 0, aData.Length & ~1);
            int end = text.IndexOf('\0');
            return end < 0 ? text : text.Substring(0, end);
        }
    }
}
