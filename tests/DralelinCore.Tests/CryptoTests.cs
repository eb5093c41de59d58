/*
 * Exercises the encrypter singleton and the password helper by round trip. RC4 is checked against
 * fixed vectors and must undo itself when applied twice. Uint and AES encryption must decrypt back
 * to the input. The password helper's validation rules, error strings and fixed-length encodings
 * are pinned down.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Dralelin.Core;
using Xunit;

namespace DralelinCore.Tests
{
    public class CryptoTests
    {
        [Fact]
        public void EncrypterRc4AesAndConnectionStringRoundTrip()
        {
            IEncrypter encrypter = Encrypter.Instance;
            // Published RC4 test vectors.
            byte[] key = Encoding.ASCII.GetBytes("Key");
            byte[] data = Encoding.ASCII.GetBytes("Plaintext");
            // ParseRc4 works in place through the ref array, so running it again with the same key
            // restores the plaintext.
            encrypter.ParseRc4(ref data, key);
            Assert.Equal(Convert.FromHexString("BBF316E8D940AF0AD3"), data);
            encrypter.ParseRc4(ref data, key);
            Assert.Equal("Plaintext", Encoding.ASCII.GetString(data));
            data = Encoding.ASCII.GetBytes("Attack at dawn");
            encrypter.ParseRc4(ref data, Encoding.ASCII.GetBytes("Secret"));
            Assert.Equal(Convert.FromHexString("45A01F645FC35B383552544B9BF5"), data);

            Assert.NotEqual(1234u, encrypter.Encrypt(1234u));
            Assert.Equal(1234u, encrypter.Decrypt(encrypter.Encrypt(1234u)));

            // The decrypted bytes are read back as a serialized Unicode string. The last argument
            // acts like a key: another value gives other ciphertext.
            byte[] cipher = encrypter.EncryptAES("Front door", true, 64, "site");
            Assert.Equal("Front door", SerializationHelper.UnserializeToStringUnicode(encrypter.DecryptAES(cipher, "site")));
            Assert.NotEqual(cipher, encrypter.EncryptAES("Front door", true, 64, "other"));
            // Decrypting with the wrong key may throw CryptographicException or return other
            // bytes; either way the original text must not come back, and wrong stays null if it
            // throws.
            string wrong = null;
            try { wrong = SerializationHelper.UnserializeToStringUnicode(encrypter.DecryptAES(cipher, "other")); }
            catch (CryptographicException) { }
            Assert.NotEqual("Front door", wrong);

            string connection = "Host=127.0.0.1;Password=pw";
            string hidden = encrypter.EncryptConnectionString(connection);
            Assert.DoesNotContain("Password", hidden);
            Assert.Equal(connection, encrypter.DecryptConnectionString(hidden));
        }

        [Fact]
        public void PasswordHelperValidatesAndEncryptsRoundTrip()
        {
            // Four characters are accepted and "abc" fails with InvalidPasswordLength; a success
            // reports an empty error string.
            Assert.True(PasswordHelper.ValidateNewPassword("abcd", "abcd", out string error));
            Assert.Equal(string.Empty, error);
            Assert.False(PasswordHelper.ValidateNewPassword("", "abcd", out error));
            Assert.Equal(PasswordHelper.InvalidNewPasswordErrorStr, error);
            Assert.False(PasswordHelper.ValidateNewPassword("abcd", "abcD", out error));
            Assert.Equal("PasswordMismatchMessage", error);
            Assert.False(PasswordHelper.ValidateNewPassword("abc", "abc", out error));
            Assert.Equal("InvalidPasswordLength", error);
            // 32 characters pass ValidatePasswordFormat and 33 do not; null fails with the
            // required-password error.
            Assert.True(PasswordHelper.ValidatePasswordFormat(new string('x', 32), out error));
            Assert.False(PasswordHelper.ValidatePasswordFormat(new string('x', 33), out error));
            Assert.False(PasswordHelper.ValidatePasswordFormat(null, out error));
            Assert.Equal(PasswordHelper.RequiredPasswordErrorStr, error);

            // EncryptPassword yields UnicodeLength bytes that differ from the plain 64-byte
            // Unicode serialization, and DecryptPassword reverses it.
            byte[] hidden = PasswordHelper.EncryptPassword("s3cret");
            Assert.Equal(PasswordHelper.UnicodeLength, hidden.Length);
            Assert.NotEqual(SerializationHelper.SerializeStringUnicode("s3cret", 64), hidden);
            Assert.Equal("s3cret", PasswordHelper.DecryptPassword(hidden));
            Assert.True(PasswordHelper.ComparePassword("s3cret", hidden));
            // ComparePassword takes plain text and encrypted bytes in either order; a one-letter
            // case difference or a null byte array gives false.
            Assert.False(PasswordHelper.ComparePassword(hidden, "s3creT"));
            Assert.False(PasswordHelper.ComparePassword((byte[])null, hidden));
            byte[] ascii = PasswordHelper.EncryptPasswordToASCII("s3cret");
            Assert.Equal(PasswordHelper.ASCIILength, ascii.Length);
            Assert.Equal("s3cret", PasswordHelper.DecryptPasswordFromASCII(ascii));
        }
    }
}
