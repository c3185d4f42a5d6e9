using System.Security.Cryptography;

namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// DES. Cryption decrypts the unique forms with Decrypt/DecryptB(…, key, key).
    /// </summary>
    public class DES : SymmetricCryption<DESCryptoServiceProvider>
    {
    }
}
