using System.ServiceModel;

namespace Dralelin.Core
{
   /// <summary>
   /// Not a ServiceContract, so it is used in-process only. Each Encrypt must be paired with its
   /// matching Decrypt, and the AES overloads must use the same salt in both directions.
   /// </summary>
   public interface IEncrypter : IServiceInterface 
   {
      /// <summary>
      /// Encryptes an unsigned integer.
      /// </summary>
      /// <param name="aData">An unencrypted value.</param>
      uint Encrypt(uint aData);

      /// <summary>
      /// Decryptes an unsigned integer.
      /// </summary>
      /// <param name="aData">An encrypted value.</param>
      uint Decrypt(uint aData);

      /// <summary>
      /// Encyrpts a string of data.
      /// </summary>
      /// <param name="aData">An unencrypted string of data.</param>
      /// <param name="aUseUnicode">A boolean of if using unicode.</param>
      /// <param name="aByteArrayLength">Allocated length of array.</param>
      byte[] Encrypt(string aData, bool aUseUnicode, uint aByteArrayLength);

      /// <summary>
      /// Decrypts a string of data.
      /// </summary>
      /// <param name="aData">An encrypted string of data.</param>
      byte[] Decrypt(byte[] aData);

      /// <summary>
      /// Encyrpts a string of data using AES, with the given salt in addition to the hard coded salt.
      /// </summary>
      /// <param name="aData">An unencrypted string of data.</param>
      /// <param name="aUseUnicode">A boolean of if using unicode.</param>
      /// <param name="aByteArrayLength">Allocated length of array.</param>
      /// <param name="aSalt">The user salt for encryption.</param>
      byte[] EncryptAES(string aData, bool aUseUnicode, uint aByteArrayLength, string aSalt);

      /// <summary>
      /// Decrypts a string of data using AES, with the given salt in addition to the hard coded salt.
      /// </summary>
      /// <param name="aData">An encrypted string of data.</param>
      /// <param name="aSalt">The user salt for encryption.</param>
      byte[] DecryptAES(byte[] aData, string aSalt);
      
      /// <summary>
      /// Parses data using Rc4 with the given key set.
      /// </summary>
      /// <param name="bydata">The data to encrypt or decrypt.</param>
      /// <param name="bykey">Key that is associated with the data.</param>
      void ParseRc4(ref byte[] bydata, byte[] bykey);

      /// <summary>
      /// Encrypts a connectionstring and returns the encrypted result.
      /// </summary>
      /// <param name="aConnectionString">An Connectionstring.</param>
      string EncryptConnectionString(string aConnectionString);

      /// <summary>
      /// Decrypts a connectionstring that is encrypted and returns the decrypted result.
      /// </summary>
      /// <param name="aEncryptedConnectionString">An encrypted connectionstring.</param>
      string DecryptConnectionString(string aEncryptedConnectionString);
 
   }
}
