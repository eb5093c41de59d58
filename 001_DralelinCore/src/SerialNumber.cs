using System;

namespace Dralelin.Core
{
    /// <summary>
    /// A module's hardware serial number. Zero is the empty serial number.
    /// </summary>
    public class SerialNumber
    {
        public static readonly SerialNumber Empty = new SerialNumber(0);

        private readonly uint mValue;

        public SerialNumber(uint aValue)
        {
            mValue = aValue;
        }

        public bool IsEmpty
        {
            get { return mValue == 0; }
        }

        /// <summary>The text form of a serial number: eight hexadecimal digits.</summary>
        public static string ToString(uint aValue)
        {
            return aValue.ToString("X8");
        }

        public string ToString(string aFormat)
        {
            return mValue.ToString(aFormat);
        }

        public override string ToString()
        {
            return ToString(mValue);
        }

        public override bool Equals(object obj)
        {
            SerialNumber other = obj as SerialNumber;
            return other != null && other.mValue == mValue;
        }

        public override int GetHashCode()
        {
            return mValue.GetHashCode();
        }

        /// <summary>A missing serial number gives Empty.</summary>
        public static implicit operator SerialNumber(uint? aValue)
        {
            return aValue.HasValue ? new SerialNumber(aValue.Value) : Empty;
        }

        public static implicit operator uint(SerialNumber aSerialNumber)
        {
            return aSerialNumber.mValue;
        }
    }
}
