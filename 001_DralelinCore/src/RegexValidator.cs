/*
 * Checks that a string holds only the digits 0 to 9; an empty string also passes.
 */
namespace Dralelin.Core
{
	using System.Text.RegularExpressions;

	public static class RegexValidator
	{
		#region Methodes
		public static bool IsNumerical(string aString)
		{
			return Regex.IsMatch(aString, "^[0-9]*$");
		}
		#endregion
	}
}
