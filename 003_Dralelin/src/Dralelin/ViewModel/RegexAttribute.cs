using System;
using System.Text.RegularExpressions;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// This attribute provides a generic format validation capability that depends on a regex
    /// </summary>
    public class RegexAttribute : BaseValidationAttribute
    {
        /// <summary>
        /// The regex mask to apply verification on
        /// </summary>
        public string Mask { get; set; }

        public RegexAttribute(string aMask)
        {
            Mask = aMask;
        }

        /// <summary>
        /// Verifies that the value provided matches the other 
        /// <param name="aValue"></param>
        /// <returns></returns>
        /// </summary>
        public override bool Validate(object aValue)
        {
            if (aValue == null)
            {
                return true;
            }

            // Non-string values are ignored here rather than throwing, unlike the format
            // attributes.
            if (!(aValue is String))
            {
                return true;
            }

            String stringValue = (String)aValue;

            //If it's empty, then it's ok since mandatory shouldn't be handled here
            if (String.IsNullOrEmpty(stringValue))
            {
                return true;
            }

            // Regex.IsMatch succeeds on any substring match, so Mask must contain ^ and $ to
            // constrain the whole value.
            return Regex.IsMatch(stringValue, Mask);
        }
    }
}
