namespace Dralelin.Core
{
    public static class StringExtension
    {
        /// <summary>"{0} ...".Format(args): string.Format with this string as the format.</summary>
        public static string Format(this string aFormat, params object[] aArgs)
        {
            return string.Format(aFormat, aArgs);
        }
    }
}
