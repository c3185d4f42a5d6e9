using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// 암호화 공통 처리
    /// </summary>
    public static class CryptionCommon
    {
        /// <summary>
        /// MAC address of the first network interface that is not a loopback, as hex digit pairs
        /// (e.g. "00155D01A2B3"); empty when there is none.
        /// </summary>
        public static string GetMacAddress
        {
            get
            {
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Where(x => x.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(x => x.GetPhysicalAddress().ToString())
                    .FirstOrDefault(x => x.Length > 0) ?? String.Empty;
            }
        }

        /// <summary>
        /// The genuine licence key of this machine, made from a hidden string. How it is made is
        /// not in the repository, so this makes none: null matches no stored licence key, and no
        /// record passes as genuine.
        /// </summary>
        public static string GELKWM(string source)
        {
            return null;
        }

        public static byte[] Transform(byte[] input, ICryptoTransform cryptoTransform)
        {
            using (MemoryStream ms = new MemoryStream())
            using (CryptoStream cs = new CryptoStream(ms, cryptoTransform, CryptoStreamMode.Write))
            {
                cs.Write(input, 0, input.Length);
                cs.FlushFinalBlock();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Serializable 객체를 Bytes로 변환한다.
        /// </summary>
        public static byte[] ObjectToBytes(object inputData)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, inputData);
                return ms.ToArray();
            }
        }

        public static object BytesToObject(byte[] inputBytes)
        {
            using (MemoryStream ms = new MemoryStream(inputBytes))
            {
                return new BinaryFormatter().Deserialize(ms);
            }
        }

        /// <summary>
        /// Any key text gives a key of the cipher's size: the leading bytes of its SHA-256 hash.
        /// </summary>
        internal static byte[] KeyBytes(string keyText, int size)
        {
            using (SHA256Managed sha = new SHA256Managed())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(keyText)).Take(size).ToArray();
            }
        }
    }
}
