/*
 * Decrypts AES data made by the unique forms, where one key text serves as both key and IV.
 */
using System.Security.Cryptography;

namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// AES (256-bit key).
    /// </summary>
    public class ASE : SymmetricCryption<AesCryptoServiceProvider>
    {
        public static string DecryptUnique(string inputString, string uniqueKey)
        {
            return Decrypt(inputString, uniqueKey, uniqueKey);
        }

        public static object DecryptUniqueB(byte[] inputBytes, string uniqueKey)
        {
            // Returns whatever object BinaryFormatter deserializes from the decrypted bytes.
            return DecryptB(inputBytes, uniqueKey, uniqueKey);
        }
    }
}
