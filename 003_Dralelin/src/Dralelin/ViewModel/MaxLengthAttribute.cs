using System;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// Ensures that the field represents a value where the length in no greater than 'MaxLength'
    /// </summary>
    public class MaxLengthAttribute : BaseValidationAttribute
    {
        public UInt16 MaxLength { get; set; }

        public MaxLengthAttribute(UInt16 aMaxLength)
        {
            MaxLength = aMaxLength;
        }

        /// <summary>
        /// If it's an empty string, we just consider that it's ok since mandatory validation will handle this
        /// if it's not a string, we don't care
        /// If it's smaller or equal, it's ok else not
        /// <param name="aValue"></param>
        /// <returns></returns>
        /// </summary>
        public override bool Validate(object aValue)
        {
            // A non-string value becomes null through "as" and passes the next check.
            String stringValue = aValue as String;

            if (String.IsNullOrEmpty(stringValue))
            {
                return true;
            }

            // Length counts UTF-16 code units. With MaxLength 0, every non-empty string fails.
            if (stringValue.Length > MaxLength)
            {
                return false;
            }

            return true;
        }
    }
}
