using System;
using System.Security.Cryptography;
using System.Text;

namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// AES. The unique forms use the one key text for key and IV, so they pair with the key/IV
    /// forms called with (key, key).
    /// </summary>
    public class ASE
    {
        #region Encrypt
        public static string EncryptUnique(string inputString, string uniqueKey)
        {
            return Encrypt(inputString, uniqueKey, uniqueKey);
        }

        public static byte[] EncryptUnique(object inputData, string uniqueKey)
        {
            return Encrypt(inputData, uniqueKey, uniqueKey);
        }

        public static string Encrypt(string inputString, string _keyValue, string _ivValue)
        {
            using (AesCryptoServiceProvider objCrypto = new AesCryptoServiceProvider())
            {
                byte[] buffer = Encoding.UTF8.GetBytes(inputString);
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateEncryptor(CryptionCommon.KeyBytes(_keyValue, 32), CryptionCommon.KeyBytes(_ivValue, 16)));
                return Convert.ToBase64String(encryptBuff);
            }
        }

        public static byte[] Encrypt(object inputData, string _keyValue, string _ivValue)
        {
            using (AesCryptoServiceProvider objCrypto = new AesCryptoServiceProvider())
            {
                byte[] buffer = CryptionCommon.ObjectToBytes(inputData);
                return CryptionCommon.Transform(buffer, objCrypto.CreateEncryptor(CryptionCommon.KeyBytes(_keyValue, 32), CryptionCommon.KeyBytes(_ivValue, 16)));
            }
        }
        #endregion

        #region Decrypt
        public static string DecryptUnique(string inputString, string uniqueKey)
        {
            return Decrypt(inputString, uniqueKey, uniqueKey);
        }

        public static object DecryptUniqueB(byte[] inputBytes, string uniqueKey)
        {
            return DecryptB(inputBytes, uniqueKey, uniqueKey);
        }

        public static string Decrypt(string inputString, string _keyValue, string _ivValue)
        {
            using (AesCryptoServiceProvider objCrypto = new AesCryptoServiceProvider())
            {
                byte[] buffer = Convert.FromBase64String(inputString);
                byte[] decryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateDecryptor(CryptionCommon.KeyBytes(_keyValue, 32), CryptionCommon.KeyBytes(_ivValue, 16)));
                return Encoding.UTF8.GetString(decryptBuff);
            }
        }

        public static object DecryptB(byte[] inputBytes, string _keyValue, string _ivValue)
        {
            using (AesCryptoServiceProvider objCrypto = new AesCryptoServiceProvider())
            {
                byte[] decryptBuff = CryptionCommon.Transform(inputBytes, objCrypto.CreateDecryptor(CryptionCommon.KeyBytes(_keyValue, 32), CryptionCommon.KeyBytes(_ivValue, 16)));
                return CryptionCommon.BytesToObject(decryptBuff);
            }
        }
        #endregion
    }
}
