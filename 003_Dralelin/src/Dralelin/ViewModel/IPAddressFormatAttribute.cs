using System;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// Ensures that the IPAddress is coherent
    /// </summary>
    public class IPAddressFormatAttribute : BaseValidationAttribute
    {
        /// <summary>
        /// Ensure that the field is of type string
        /// If it is null or empty, we don't validate it (mandatory should be achieved by usage of the MandatoryAttribute)
        /// if it represnets a valid IPaddress (v4) or host name, then we're good
        /// <param name="aValue"></param>
        /// <returns></returns>
        /// </summary>
        public override bool Validate(object aValue)
        {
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

            // Uri.CheckHostName only classifies the text and does not look anything up on the
            // network.
            UriHostNameType result = Uri.CheckHostName(stringValue);

            //If it matches the IPV4, host or basic format, then...
            if (result == UriHostNameType.IPv4 || result == UriHostNameType.Dns || result == UriHostNameType.Basic)
            {
                return true;
            }

            return false;
        }
    }
}
