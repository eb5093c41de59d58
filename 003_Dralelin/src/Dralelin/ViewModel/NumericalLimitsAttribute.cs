using System;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// Ensures that the numerical field that is string based is within the limits of positive values
    /// </summary>
    public class NumericalLimitsAttribute : BaseValidationAttribute
    {
        /// <summary>
        /// The max value to tolerate
        /// </summary>
        public long MaxValue
        {
            get { return m_maxValue; }
            set { m_maxValue = value; }
        }

        /// <summary>
        /// The minimal value to tolerate
        /// </summary>
        public long MinValue
        {
            get { return m_minValue; }
            set { m_minValue = value; }
        }

        /// <summary>
        /// -1 means "no limit" on that side, so -1 itself cannot be used as a bound. For example,
        /// with MinValue 1 and MaxValue -1, "5" passes and "0" fails.
        /// </summary>
        private long m_maxValue = -1;
        private long m_minValue = -1;

        public NumericalLimitsAttribute()
            : base()
        { }

        /// <summary>
        /// If it's an empty string, we just consider that it's ok since mandatory validation will handle this
        /// if it's not a string, we don't care
        /// If it's within the limits, then it's ok
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public override bool Validate(object aValue)
        {
            String stringValue = aValue as String;

            // Only strings are checked; typed numbers always pass.
            if (!(aValue is String))
            {
                return true;
            }

            if (String.IsNullOrEmpty(stringValue))
            {
                return true;
            }

            try
            {
                // Parse throws on non-numeric text or on values beyond the range of long. The
                // catch turns those cases into a failed validation, so "abc" fails rather than
                // throwing.
                long longValue = Int64.Parse(stringValue);

                if ((MinValue != -1 && longValue < MinValue))
                {
                    return false;
                }

                if ((MaxValue != -1 && longValue > MaxValue))
                {
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }
    }
}
