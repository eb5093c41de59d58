using System;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// Validates that the value is compliant with the IP Format
    /// Example any valid IPV4 address
    /// </summary>
    public class IPV4FormatAttribute : BaseValidationAttribute
    {
        /// <summary>
        /// Ensure that the field is of type string
        /// If it is null or empty, we don't validate it (mandatory should be achieved by usage of the MandatoryAttribute)
        /// If it is a valid IPV4 address, then it's ok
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

            if (!(aValue is String))
            {
                throw new ArgumentException(string.Format("The IPAddressFormatAttribute is only designed to be used on strings, type passed was : {0}", aValue.GetType().ToString()));
            }

            //We know that this is a string
            String stringValue = (String)aValue;

            //If it's empty, then it's ok since mandatory shouldn't be handled here
            if (String.IsNullOrEmpty(stringValue))
            {
                return true;
            }

            UriHostNameType result = Uri.CheckHostName(stringValue);

            //If it matches the IPV4 specifications, then...
            if (result == UriHostNameType.IPv4)
            {
                return true;
            }

            return false;
        }
    }
}
