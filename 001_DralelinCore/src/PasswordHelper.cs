/*
 * Validates new passwords against their confirmation and a length range, reporting failures as
 * error keys through out parameters. It converts passwords to and from fixed-length byte arrays
 * with Encrypter.Instance, and compares passwords by encrypting the plain text and checking the
 * bytes.
 */
namespace Dralelin.Core
{
	using System;
	using System.Linq;

	public static class PasswordHelper
	{
		#region Fields
		/// <summary>
		/// These are byte-array lengths: ASCIILength also sets the maximum password length, and
		/// UnicodeLength is the default for EncryptPassword.
		/// </summary>
		public const int SMPTLength = 128;
		public const int UnicodeLength = 64;
		public const int ASCIILength = 32;
		#endregion

		#region Methodes
		#region Validation
		public static readonly string InvalidPasswordErrorStr = "InvalidPassword";
		public static readonly string InvalidNewPasswordErrorStr = "InvalidNewPassword";
		public static readonly string RequiredPasswordErrorStr = "InvalidEmptyPassword";

		public static bool ValidateNewPassword(string aNewPassword, string aConfirmedPassword, out string ErrorString)
		{
			ErrorString = string.Empty;
			if (string.IsNullOrEmpty(aNewPassword))
			{
				ErrorString = InvalidNewPasswordErrorStr;
				return false;
			}
			if (string.IsNullOrEmpty(aConfirmedPassword))
			{
				ErrorString = InvalidNewPasswordErrorStr;
				return false;
			}
			// This comparison uses the invariant culture, and a mismatch reports a message key
			// instead of one of the fields above.
			if (!aNewPassword.Equals(aConfirmedPassword, StringComparison.InvariantCulture))
			{
				ErrorString = "PasswordMismatchMessage";
				return false;
			}
			// Once both inputs are present and equal, only the format check decides the result and
			// the error key.
			return ValidatePasswordFormat(aNewPassword, out ErrorString);
		}

		public static bool ValidatePasswordFormat(string aPassword, out string ErrorString)
		{
			ErrorString = string.Empty;
			if (string.IsNullOrEmpty(aPassword))
			{
				ErrorString = "InvalidEmptyPassword";
				return false;
			}
			// Accepted lengths are 4 to 32 characters: "abc" fails, and 32 characters pass while
			// 33 fail.
			if (aPassword.Length < 4 || aPassword.Length > ASCIILength)
			{
				ErrorString = "InvalidPasswordLength";
				return false;
			}
			return true;
		}
		#endregion
		#region Encoding Decoding
		/// <summary>
		/// This differs from the ASCII variant only in the flag passed as true and the default
		/// length of 64.
		/// </summary>
		public static byte[] EncryptPassword(string aPassword, uint aByteArrayLength = UnicodeLength)
		{
			return Encrypter.Instance.Encrypt(aPassword, true, aByteArrayLength);
		}
		public static byte[] EncryptPasswordToASCII(string aPassword, uint aByteArrayLength = ASCIILength)
		{
			return Encrypter.Instance.Encrypt(aPassword, false, aByteArrayLength);
		}
		public static string DecryptPasswordFromASCII(byte[] aPasswordEncrypted)
		{
			return SerializationHelper.UnserializeToStringASCII(Encrypter.Instance.Decrypt(aPasswordEncrypted));
		}

		public static string DecryptPassword(byte[] aPasswordEncrypted)
		{
			return SerializationHelper.UnserializeToStringUnicode(Encrypter.Instance.Decrypt(aPasswordEncrypted));
		}
		public static bool ComparePassword(string aPasswordStr, byte[] aPasswordEncrypted)
		{
			// The plain text is always encrypted with the Unicode form and the default length of
			// 64, so it can only equal bytes produced the same way.
			return ComparePassword(aPasswordEncrypted, EncryptPassword(aPasswordStr));
		}
		public static bool ComparePassword(byte[] aPasswordEncrypted, string aPasswordStr)
		{
			return ComparePassword(aPasswordEncrypted, EncryptPassword(aPasswordStr));
		}
		public static bool ComparePassword(byte[] A, byte[] B)
		{
			// A null on either side, including two nulls, counts as no match.
			if (A == null || B == null)
				return false;
			return A.SequenceEqual(B);
		}
		#endregion
		#endregion
	}
}
