/*
 * Hashes strings or serialized objects with MD5, or with HMAC-MD5 keyed by the UTF-8 bytes of a
 * key text in the unique forms. String forms return Base64 of the 16-byte digest, and object forms
 * return the raw bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// One-way MD5 hashes; the unique forms are keyed (HMAC-MD5) by the given key text. There is
    /// no decryption.
    /// </summary>
    public class MD5
    {
        public static string EncryptUnique(string inputString, string uniqueKey)
        {
            using (HMACMD5 objCrypto = new HMACMD5(Encoding.UTF8.GetBytes(uniqueKey)))
            {
                // Base64 of 16 bytes is always 24 characters ending in "==".
                return Convert.ToBase64String(objCrypto.ComputeHash(Encoding.UTF8.GetBytes(inputString)));
            }
        }

        public static byte[] EncryptUnique(object inputData, string uniqueKey)
        {
            using (HMACMD5 objCrypto = new HMACMD5(Encoding.UTF8.GetBytes(uniqueKey)))
            {
                // The object goes through BinaryFormatter first, so it must be serializable, and
                // two objects hash alike only if they serialize to the same bytes.
                return objCrypto.ComputeHash(CryptionCommon.ObjectToBytes(inputData));
            }
        }

        public static string Encrypt(string inputString)
        {
            using (MD5CryptoServiceProvider objCrypto = new MD5CryptoServiceProvider())
            {
                return Convert.ToBase64String(objCrypto.ComputeHash(Encoding.UTF8.GetBytes(inputString)));
            }
        }

        public static byte[] Encrypt(object inputData)
        {
            using (MD5CryptoServiceProvider objCrypto = new MD5CryptoServiceProvider())
            {
                return objCrypto.ComputeHash(CryptionCommon.ObjectToBytes(inputData));
            }
        }
    }
}
