using System;
using System.Security.Cryptography;
using System.Text;

namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// DES. The unique forms use the one key text for key and IV: Cryption decrypts them with
    /// Decrypt/DecryptB(…, key, key).
    /// </summary>
    public class DES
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
            using (DESCryptoServiceProvider objCrypto = new DESCryptoServiceProvider())
            {
                byte[] buffer = Encoding.UTF8.GetBytes(inputString);
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateEncryptor(CryptionCommon.KeyBytes(_keyValue, 8), CryptionCommon.KeyBytes(_ivValue, 8)));
                return Convert.ToBase64String(encryptBuff);
            }
        }

        public static byte[] Encrypt(object inputData, string _keyValue, string _ivValue)
        {
            using (DESCryptoServiceProvider objCrypto = new DESCryptoServiceProvider())
            {
                byte[] buffer = CryptionCommon.ObjectToBytes(inputData);
                return CryptionCommon.Transform(buffer, objCrypto.CreateEncryptor(CryptionCommon.KeyBytes(_keyValue, 8), CryptionCommon.KeyBytes(_ivValue, 8)));
            }
        }
        #endregion

        #region Decrypt
        public static string Decrypt(string inputString, string _keyValue, string _ivValue)
        {
            using (DESCryptoServiceProvider objCrypto = new DESCryptoServiceProvider())
            {
                byte[] buffer = Convert.FromBase64String(inputString);
                byte[] decryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateDecryptor(CryptionCommon.KeyBytes(_keyValue, 8), CryptionCommon.KeyBytes(_ivValue, 8)));
                return Encoding.UTF8.GetString(decryptBuff);
            }
        }

        public static object DecryptB(byte[] inputBytes, string _keyValue, string _ivValue)
        {
            using (DESCryptoServiceProvider objCrypto = new DESCryptoServiceProvider())
            {
                byte[] decryptBuff = CryptionCommon.Transform(inputBytes, objCrypto.CreateDecryptor(CryptionCommon.KeyBytes(_keyValue, 8), CryptionCommon.KeyBytes(_ivValue, 8)));
                return CryptionCommon.BytesToObject(decryptBuff);
            }
        }
        #endregion
    }
}
