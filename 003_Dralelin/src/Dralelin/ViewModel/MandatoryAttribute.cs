using System;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// Ensures that the field is not null or empty
    /// </summary>
    public class MandatoryAttribute : BaseValidationAttribute
    {
        /// <summary>
        /// Ensures that the value is not null and not an empty string.
        /// The value can have other forms in the future
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public override bool Validate(object aValue)
        {
            if (aValue == null)
            {
                return false;
            }

            // Ensure that GUID are valid
            if (aValue is Guid && (Guid)(aValue) == Guid.Empty)
            {
                return false;
            }

            //Ensure that Text are non empty
            if (aValue is String && (String)(aValue) == string.Empty)
            {
                return false;
            }

            // DateTime.MinValue and DateTime.MaxValue are both treated as unset sentinels.
            if (aValue is DateTime)
            {
                if ((DateTime)(aValue) == DateTime.MinValue || (DateTime)(aValue) == DateTime.MaxValue)
                {
                    return false;
                }
            }

            //Ensure that the default value is not set on the numerical fields (0 is ok)
            if (aValue is byte && (byte)(aValue) == byte.MaxValue)
            {
                return false;
            }
            if (aValue is short && (short)(aValue) == short.MaxValue)
            {
                return false;
            }
            if (aValue is ushort && (ushort)(aValue) == ushort.MaxValue)
            {
                return false;
            }
            if (aValue is int && (int)(aValue) == int.MaxValue)
            {
                return false;
            }
            if (aValue is uint && (uint)(aValue) == uint.MaxValue)
            {
                return false;
            }

            // Other types, including long, bool and whitespace-only strings such as " ", always
            // pass, because the string check only rejects exactly empty text.
            return true;
        }
    }
}
