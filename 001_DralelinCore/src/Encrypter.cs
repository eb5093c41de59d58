using System;
using System.Security.Cryptography;
using System.Text;

namespace Dralelin.Core
{
    /// <summary>
    /// The IEncrypter service. Values and fixed-length strings are RC4-ciphered with this class's
    /// key (RC4 is its own inverse); the AES forms derive key and IV from that key and the given
    /// salt; connection strings are AES-ciphered and carried as Base64. The key material is this
    /// implementation's own: the product's is not in the repository.
    /// </summary>
    public class Encrypter : BaseService<IEncrypter>, IEncrypter
    {
        private static readonly byte[] sKey = Encoding.ASCII.GetBytes("Dralelin.Core.Encrypter");
        private static readonly Lazy<Encrypter> sInstance = new Lazy<Encrypter>(() => new Encrypter());

        public static IEncrypter Instance
        {
            get { return sInstance.Value; }
        }

        private Encrypter()
        {
        }

        public uint Encrypt(uint aData)
        {
            byte[] data = BitConverter.GetBytes(aData);
            ParseRc4(ref data, sKey);
            return BitConverter.ToUInt32(data, 0);
        }

        public uint Decrypt(uint aData)
        {
            return Encrypt(aData);
        }

        /// <summary>The string in aByteArrayLength bytes (UTF-16 or ASCII, zero-padded), ciphered.</summary>
        public byte[] Encrypt(string aData, bool aUseUnicode, uint aByteArrayLength)
        {
            byte[] data = aUseUnicode
                ? SerializationHelper.SerializeStringUnicode(aData, (int)aByteArrayLength)
                : SerializationHelper.SerializeStringASCII(aData, (int)aByteArrayLength);
            ParseRc4(ref data, sKey);
            return data;
        }

        public byte[] Decrypt(byte[] aData)
        {
            byte[] data = (byte[])aData.Clone();
            ParseRc4(ref data, sKey);
            return data;
        }

        public byte[] EncryptAES(string aData, bool aUseUnicode, uint aByteArrayLength, string aSalt)
        {
            byte[] data = aUseUnicode
                ? SerializationHelper.SerializeStringUnicode(aData, (int)aByteArrayLength)
                : SerializationHelper.SerializeStringASCII(aData, (int)aByteArrayLength);
            using (Aes aes = CreateAes(aSalt))
            {
                return aes.EncryptCbc(data, aes.IV);
            }
        }

        public byte[] DecryptAES(byte[] aData, string aSalt)
        {
            using (Aes aes = CreateAes(aSalt))
            {
                return aes.DecryptCbc(aData, aes.IV);
            }
        }

        /// <summary>RC4 over bydata in place, keyed by bykey.</summary>
        public void ParseRc4(ref byte[] bydata, byte[] bykey)
        {
            byte[] s = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                s[i] = (byte)i;
            }
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + s[i] + bykey[i % bykey.Length]) & 0xFF;
                Swap(s, i, j);
            }
            for (int n = 0, i = 0, j = 0; n < bydata.Length; n++)
            {
                i = (i + 1) & 0xFF;
                j = (j + s[i]) & 0xFF;
                Swap(s, i, j);
                bydata[n] ^= s[(s[i] + s[j]) & 0xFF];
            }
        }

        public string EncryptConnectionString(string aConnectionString)
        {
            using (Aes aes = CreateAes(null))
            {
                return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(aConnectionString), aes.IV));
            }
        }

        public string DecryptConnectionString(string aEncryptedConnectionString)
        {
            using (Aes aes = CreateAes(null))
            {
                return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(aEncryptedConnectionString), aes.IV));
            }
        }

        private static void Swap(byte[] aArray, int aI, int aJ)
        {
            byte temp = aArray[aI];
            aArray[aI] = aArray[aJ];
            aArray[aJ] = temp;
        }

        /// <summary>Key, then IV, from one PBKDF2 stream over this class's key and the salt.</summary>
        private static Aes CreateAes(string aSalt)
        {
            byte[] salt = Encoding.UTF8.GetBytes("Dralelin" + (aSalt ?? string.Empty));
            byte[] derived = Rfc2898DeriveBytes.Pbkdf2(sKey, salt, 1000, HashAlgorithmName.SHA256, 48);
            Aes aes = Aes.Create();
            aes.Key = derived[..32];
            aes.IV = derived[32..];
            return aes;
        }
    }
}
