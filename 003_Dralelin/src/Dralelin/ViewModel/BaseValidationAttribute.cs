using System;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// This is the Validation type that can be used to defined whether or not a field is valid
    /// </summary>
    public abstract class BaseValidationAttribute : Attribute
    {
        /// <summary>
        /// Checks if the provided information is valid
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public abstract bool Validate(object aValue);
    }
}
