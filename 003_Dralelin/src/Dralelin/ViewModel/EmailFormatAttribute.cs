using System;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// Validates that the Url is compliant with the Email Format
    /// Example : email@host.com
    /// </summary>
    public class EmailFormatAttribute : BaseValidationAttribute
    {
        /// <summary>
        /// Ensure that the field is of type string
        /// If it is null or empty, we don't validate it (mandatory should be achieved by usage of the MandatoryAttribute)
        /// If it matches the regex, then it's ok
        /// Example : email@host.com
        /// <param name="aValue"></param>
        /// <returns></returns>
        /// </summary>
        public override bool Validate(object aValue)
        {
            //If it's null, then it's ok since mandatory shouldn't be handled here
            if (aValue == null)
            {
                return true;
            }

            // A non-string value is treated as a usage error and throws. MaxLengthAttribute and
            // RegexAttribute instead let non-strings pass.
            if (!(aValue is String))
            {
                throw new ArgumentException(string.Format("The EmailFormatAttribute is only designed to be used on strings, type passed was : {0}", aValue.GetType().ToString()));
            }

            //We know that this is a string
            String stringValue = (String)aValue;

            //If it's empty, then it's ok since mandatory shouldn't be handled here
            if (String.IsNullOrEmpty(stringValue))
            {
                return true;
            }

            return System.Text.RegularExpressions.Regex.IsMatch(stringValue, @"^[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z0-9]$");
        }
    }
}
