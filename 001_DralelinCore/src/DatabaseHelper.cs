/*
 * Supplies fixed SQL Server connection settings, with the two account passwords kept as encrypted
 * byte arrays that Decrypt turns back into text each time the property is read. Decrypt derives an
 * AES key and IV from the Password and Salt properties, so changing either makes the stored arrays
 * unreadable.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;


namespace Dralelin.Core
{
    [Obfuscation(ApplyToMembers = false)]
    public static class DatabaseHelper
    {
        #region Encryption\Decription staff

        private static string Password { get { return "PLACEHOLDER_PASSWORD"; } }
        private static string Salt { get { return "PLACEHOLDER_SALT"; } }
       

        private static string Decrypt(byte[] Encrypted)
        {
            string result = "";
            // An empty array returns an empty string without creating any cryptographic objects.
            if (Encrypted.Length == 0) return result;
            RijndaelManaged AES = new RijndaelManaged();
            byte[] SaltValue = ASCIIEncoding.ASCII.GetBytes(Salt);
            Rfc2898DeriveBytes Derive = new Rfc2898DeriveBytes(Password, SaltValue);

            // Key and IV come from one PBKDF2 stream: with RijndaelManaged defaults the first 32
            // bytes become the 256-bit key and the next 16 bytes the 128-bit IV.
            AES.Key = Derive.GetBytes(AES.KeySize / 8);
            AES.IV = Derive.GetBytes(AES.BlockSize / 8);
            try
            {
                ICryptoTransform aesDecryptor = AES.CreateDecryptor(AES.Key, AES.IV);
                using (MemoryStream msDecrypt = new MemoryStream(Encrypted))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, aesDecryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            // StreamReader decodes the plaintext as UTF-8 by default; a wrong key
                            // or corrupt data usually throws CryptographicException here, and the
                            // finally block still clears the AES object.
                            result = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
            finally { if (AES != null) AES.Clear(); }

            return result;
        }


        #endregion

        #region Public Properties
        public static string InstanceName { get { return @"(local)\CDVI_DRALELIN"; } }
        public static string SAAccount { get { return @"sa"; } }
        public static string SAPassword { get { return DatabaseHelper.Decrypt(new byte[] { 0x21, 0xda, 0x5f, 0xcd, 0xc, 0x18, 0x16, 0xb3, 0x21, 0x3d, 0x30, 0x26, 0x62, 0x94, 0xf7, 0x60 }); } }
        public static string LoginAccount { get { return @"dralelin"; } }
        public static string LoginPassword {  get { return DatabaseHelper.Decrypt(new byte[] { 0x4a, 0x46, 0x57, 0x00, 0x3d, 0x8c, 0x8b, 0x18, 0x2b, 0x19, 0x9d, 0x0f, 0x58, 0x89, 0x32, 0x8d }); } }
        public static String DefaultLoginDatabase { get { return "Default"; } }

        #endregion
    }
}
