using System;
using System.Security.Cryptography;
using System.Text;

namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// The forms that ASE and DES share. Any key text gives a key and an IV of the cipher's sizes
    /// (CryptionCommon.KeyBytes); the unique forms use the one key text for both, so they pair
    /// with the key/IV forms called with (key, key).
    /// </summary>
    public class SymmetricCryption<T> where T : SymmetricAlgorithm, new()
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
            return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(inputString), _keyValue, _ivValue, true));
        }

        public static byte[] Encrypt(object inputData, string _keyValue, string _ivValue)
        {
            return Transform(CryptionCommon.ObjectToBytes(inputData), _keyValue, _ivValue, true);
        }
        #endregion

        #region Decrypt
        public static string Decrypt(string inputString, string _keyValue, string _ivValue)
        {
            return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(inputString), _keyValue, _ivValue, false));
        }

        public static object DecryptB(byte[] inputBytes, string _keyValue, string _ivValue)
        {
            return CryptionCommon.BytesToObject(Transform(inputBytes, _keyValue, _ivValue, false));
        }
        #endregion

        private static byte[] Transform(byte[] buffer, string _keyValue, string _ivValue, bool encrypt)
        {
            using (T objCrypto = new T())
            {
                byte[] key = CryptionCommon.KeyBytes(_keyValue, objCrypto.KeySize / 8);
                byte[] iv = CryptionCommon.KeyBytes(_ivValue, objCrypto.BlockSize / 8);
                return CryptionCommon.Transform(buffer, encrypt ? objCrypto.CreateEncryptor(key, iv) : objCrypto.CreateDecryptor(key, iv));
            }
        }
    }
}
