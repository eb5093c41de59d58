using System;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// Validates that the Url is compliant with one of either formats
    /// Example : http://host.com or http://www.host.com
    /// </summary>
    public class UrlFormatAttribute : BaseValidationAttribute
    {
        /// <summary>
        /// Ensure that the field is of type string
        /// If it is null or empty, we don't validate it (mandatory should be achieved by usage of the MandatoryAttribute)
        /// If it matches the regex, then it's ok
        /// Example : http://host.com or http://www.host.com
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
                throw new ArgumentException(string.Format("The Url is only designed to be used on strings, type passed was : {0}", aValue.GetType().ToString()));
            }

            //We know that this is a string
            string stringValue = aValue as string;

            //If it's empty, then it's ok since mandatory shouldn't be handled here
            if (string.IsNullOrEmpty(stringValue))
            {
                return true;
            }

            // A full URL is reduced to its host; otherwise the whole string is classified as a host name.
            Uri parsedUri;
            string hostName = Uri.TryCreate(stringValue, UriKind.Absolute, out parsedUri) ? parsedUri.Host : stringValue;
            UriHostNameType result = Uri.CheckHostName(hostName);

            //If it matches the IPV4, host or basic format, then...
            if (result == UriHostNameType.IPv4 || result == UriHostNameType.IPv6 || result == UriHostNameType.Dns || result == UriHostNameType.Basic)
            {
                return true;
            }

            return false;
        }
    }
}
