/*
 * Wraps RSACryptoServiceProvider for key creation, encryption and decryption, with keys passed
 * around as the provider's XML key strings. Key pairs come from the CreateKey overloads, or from
 * GetUniqueKey using the shared container settings. They are stored either as an XML-serialized
 * RSAFile or as raw XML key text. Each Encrypt and Decrypt overload opens a new provider, imports
 * the key with FromXmlString and disposes the provider afterwards; the file-based overloads read
 * an RSAFile's PublicKey for encryption and its SecretKey for decryption. String overloads split
 * UTF-32 text into OAEP blocks and join reversed Base64 blocks, while byte and object overloads
 * encrypt one PKCS#1 v1.5 block, so data must be decrypted by the same overload family that
 * encrypted it.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Taltero.FS2012.Common.Util
{
    public class RSA
    {
        /// <summary>
        /// 암호화에 사용할 Key 의 기본 SIZE
        /// </summary>
        public static int UNI_SIZE = 1024;

        /// <summary>
        /// RSA CspParameters는 PC에 관계없이
        /// 일정하므로 Static으로 준다.
        /// </summary>
        private static CspParameters s_cspParams = null;

        public static CspParameters RSAUniqueInfo
        {
            get
            {
                // Built on the first read and then kept in the static field for later reads.
                if (null == s_cspParams)
                {
                    s_cspParams = MakeZ5ConstantRSACspInfo();
                }

                return s_cspParams;
            }
        }

        /// <summary>
        /// Describes provider type 1 in a named key container with a fixed provider name;
        /// GetUniqueKey opens its provider with these settings.
        /// </summary>
        private static CspParameters MakeZ5ConstantRSACspInfo()
        {
            string v_id = "FSF";

            CspParameters param = new CspParameters(1); // 1: PROV_RSA_FULL
            param.KeyContainerName = v_id;                   // Name Container
            param.Flags = CspProviderFlags.UseDefaultKeyContainer;
            param.ProviderName = "Microsoft Strong Cryptographic Provider";

            return param;
        }

        /// <summary>
        /// Opens the provider on RSAUniqueInfo, so the pair comes from that key container, unlike
        /// CreateKey, which uses a plain provider. SecretKey receives the full XML with private
        /// parameters and PublicKey only the public part.
        /// </summary>
        public static RSAFile GetUniqueKey(int dwSize)
        {
            try
            {
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(dwSize, RSAUniqueInfo);

                using (RSA)
                {
                    RSAFile rsaFile = new RSAFile();
                    rsaFile.dwKeySize = dwSize;
                    rsaFile.SecretKey = RSA.ToXmlString(true);
                    rsaFile.PublicKey = RSA.ToXmlString(false);

                    return rsaFile;
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user in a message box and then rethrown, so callers
                // still receive the exception.
                MessageBox.Show(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Writes a new pair as an XML-serialized RSAFile, the format the useRSAFile = true
        /// overloads read back; FileMode.Create overwrites an existing file.
        /// </summary>
        public static void CreateKey(string filePath, int dwSize)
        {
            FileStream keyFile = new FileStream(filePath, FileMode.Create);

            using (keyFile)
            {
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(dwSize);

                RSAFile key = new RSAFile();
                key.dwKeySize = dwSize;
                key.SecretKey = RSA.ToXmlString(true);
                key.PublicKey = RSA.ToXmlString(false);

                XmlSerializer serializer = new XmlSerializer(typeof(RSAFile));
                serializer.Serialize(keyFile, key);
            }
        }

        /// <summary>
        /// Writes raw key XML instead: the first file gets the full pair with private parameters,
        /// the second only the public part. This matches the useRSAFile = false overloads, which
        /// read a whole file as key text. File.Create overwrites existing files.
        /// </summary>
        public static void CreateKey(string publicprivatepath, string publicpath, int dwSize)
        {
            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(dwSize);

            string publicprivate;

            using (StreamWriter out1 = new StreamWriter(File.Create(publicprivatepath)))
            {
                publicprivate = RSA.ToXmlString(true);
                out1.Write(publicprivate);
            }

            using (StreamWriter out2 = new StreamWriter(File.Create(publicpath)))
            {
                string close = RSA.ToXmlString(false);
                out2.Write(close);
            }
        }

        /// <summary>
        /// Returns a new pair in memory without writing any file.
        /// </summary>
        public static RSAFile CreateKey(int dwSize)
        {
            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(dwSize);

            RSAFile key = new RSAFile();

            string secretKey = RSA.ToXmlString(true);
            string publicKey = RSA.ToXmlString(false);

            key.dwKeySize = dwSize;
            key.PublicKey = publicKey;
            key.SecretKey = secretKey;

            return key;
        }

         #region String 전송으로 교체
        /// <summary>
        /// Encrypts each chunk of the text's UTF-32 bytes with OAEP padding, reverses each cipher
        /// block and appends its Base64 form; Decrypt(string, int, string) undoes these steps in
        /// reverse order. dwKeySize must equal the size of the imported key, because the chunk and
        /// block sizes are derived from it rather than from the key.
        /// </summary>
        public static string Encrypt(string inputString, int dwKeySize, string xmlString)
        {
            int DataBlockSize;

            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(dwKeySize))
            {
                RSA.FromXmlString(xmlString);

                // With a 1024-bit key the cipher block is 128 bytes and a chunk holds at most 128
                // - 42 = 86 bytes, 42 being the OAEP overhead with SHA-1; a larger chunk would
                // make RSA.Encrypt throw.
                int encryptBlockSize = dwKeySize / 8;            // KeySize/8 크기만큼 블럭설정 RSA는 블럭단위로 나누어서 암호화복호화를 실시한다.
                byte[] byteInput = System.Text.Encoding.UTF32.GetBytes(inputString);
                DataBlockSize = encryptBlockSize - 42;  // 다량의 데이타를 암호화 할시, 블럭사이즈만큼 데이타를 추출하여 암호화하기 위하여

                int ibyteInput = byteInput.Length;
                int i = 0;
                // The loop runs cnt + 1 times: 50 characters give 200 bytes, cnt = 2 and chunks of
                // 86, 86 and 28 bytes. When the length is an exact multiple of 86, the last pass
                // encrypts an empty chunk, which still produces a full cipher block.
                int cnt = ibyteInput / DataBlockSize;

                StringBuilder sb = new StringBuilder();

                for (i = 0; i <= cnt; i++)
                {
                    byte[] temp = new byte[(ibyteInput - (DataBlockSize * i)) > DataBlockSize ? DataBlockSize : ibyteInput - (DataBlockSize * i)];
                    Buffer.BlockCopy(byteInput, DataBlockSize * i, temp, 0, temp.Length);
                    byte[] encrypt = RSA.Encrypt(temp, true);
                    // Each cipher block is byte-reversed before encoding, and Decrypt reverses it
                    // back before decrypting, so both sides must keep this step.
                    Array.Reverse(encrypt);
                    // Every 128-byte block becomes exactly 172 Base64 characters, which lets
                    // Decrypt cut the joined string at fixed offsets.
                    sb.Append(Convert.ToBase64String(encrypt));
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Uses the same block scheme as the overload above but loads the key from a file,
        /// returning null when the file does not exist. With useRSAFile the file is read as a
        /// serialized RSAFile and its stored dwKeySize replaces dwSize; otherwise the whole file is
        /// taken as key XML, and dwSize must match that key.
        /// </summary>
        public static string Encrypt(string inputString, string keyFilePath, bool useRSAFile, int dwSize)
        {
            if (false == File.Exists(keyFilePath))
            {
                return null;
            }

            int DataBlockSize;

            int keySize = dwSize;
            string xmlString = String.Empty;

            if (useRSAFile)
            {
                using (StreamReader sr = new StreamReader(File.OpenRead(keyFilePath)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(RSAFile));
                    RSAFile rsaFile = serializer.Deserialize(sr) as RSAFile;

                    keySize = rsaFile.dwKeySize;
                    xmlString = rsaFile.PublicKey;
                }
            }
            else
            {
                xmlString = File.ReadAllText(keyFilePath);    // 파일에서 Key를 읽어들임
            }

            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(keySize))
            {
                RSA.FromXmlString(xmlString);

                int encryptBlockSize = keySize / 8;            // KeySize/8 크기만큼 블럭설정 RSA는 블럭단위로 나누어서 암호화복호화를 실시한다.
                byte[] byteInput = System.Text.Encoding.UTF32.GetBytes(inputString);
                DataBlockSize = encryptBlockSize - 42;  // 다량의 데이타를 암호화 할시, 블럭사이즈만큼 데이타를 추출하여 암호화하기 위하여

                int ibyteInput = byteInput.Length;
                int i = 0;
                int cnt = ibyteInput / DataBlockSize;

                StringBuilder sb = new StringBuilder();

                for (i = 0; i <= cnt; i++)
                {
                    byte[] temp = new byte[(ibyteInput - (DataBlockSize * i)) > DataBlockSize ? DataBlockSize : ibyteInput - (DataBlockSize * i)];
                    Buffer.BlockCopy(byteInput, DataBlockSize * i, temp, 0, temp.Length);
                    byte[] encrypt = RSA.Encrypt(temp, true);
                    Array.Reverse(encrypt);
                    sb.Append(Convert.ToBase64String(encrypt));
                }

                return sb.ToString();
            }
        }
        #endregion

        /// <summary>
        /// Encrypts the bytes as one block with PKCS#1 v1.5 padding, so input is limited to the key
        /// size in bytes minus 11, which is 117 bytes for a 1024-bit key; longer input makes the
        /// provider throw.
        /// </summary>
        public static byte[] Encrypt(byte[] inputBytes, int dwKeySize, string xmlString)
        {
            byte[] encrypt;

            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(dwKeySize))
            {
                RSA.FromXmlString(xmlString);

                encrypt = RSA.Encrypt(inputBytes, false);
            }

            return encrypt;
        }

        /// <summary>
        /// File-based form of the byte overload, with the same missing-file and key-loading rules
        /// as the string version.
        /// </summary>
        public static byte[] Encrypt(byte[] inputBytes, string keyFilePath, bool useRSAFile, int dwSize)
        {
            if (false == File.Exists(keyFilePath))
            {
                return null;
            }

            int keySize = dwSize;
            string xmlString = String.Empty;

            if (useRSAFile)
            {
                using (StreamReader sr = new StreamReader(File.OpenRead(keyFilePath)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(RSAFile));
                    RSAFile rsaFile = serializer.Deserialize(sr) as RSAFile;

                    keySize = rsaFile.dwKeySize;
                    xmlString = rsaFile.PublicKey;
                }
            }
            else
            {
                xmlString = File.ReadAllText(keyFilePath);    // 파일에서 Key를 읽어들임
            }

            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(keySize))
            {
                RSA.FromXmlString(xmlString);

                return RSA.Encrypt(inputBytes, false);
            }
        }

        /// <summary>
        /// Serializable 가능한 Object를 수신받아
        /// Bytes로 변환 후 암호화한다.
        /// 예 : DataSet, DTO, ...
        /// </summary>
        public static byte[] Encrypt(Object inputData, int dwKeySize, string xmlString)
        {
            byte[] encrypt;

            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(dwKeySize))
            {
                RSA.FromXmlString(xmlString);

                // The object is turned into bytes by CryptionCommon.ObjectToBytes and encrypted as
                // a single block, so its serialized form must fit the same 117-byte limit at 1024
                // bits; DecryptB turns the bytes back into an object.
                encrypt = RSA.Encrypt(CryptionCommon.ObjectToBytes(inputData), false);
            }

            return encrypt;
        }

        /// <summary>
        /// Serializable 가능한 Object를 수신받아
        /// Bytes로 변환 후 암호화한다.
        /// 예 : DataSet, DTO, ...
        /// </summary>
        public static byte[] Encrypt(Object inputData, string keyFilePath, bool useRSAFile, int dwSize)
        {
            if (false == File.Exists(keyFilePath))
            {
                return null;
            }

            int keySize = dwSize;
            string xmlString = String.Empty;

            if (useRSAFile)
            {
                using (StreamReader sr = new StreamReader(File.OpenRead(keyFilePath)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(RSAFile));
                    RSAFile rsaFile = serializer.Deserialize(sr) as RSAFile;

                    keySize = rsaFile.dwKeySize;
                    xmlString = rsaFile.PublicKey;
                }
            }
            else
            {
                xmlString = File.ReadAllText(keyFilePath);    // 파일에서 Key를 읽어들임
            }

            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(keySize))
            {
                RSA.FromXmlString(xmlString);

                return RSA.Encrypt(CryptionCommon.ObjectToBytes(inputData), false);
            }
        }

        #region String 전송으로 교체
        /// <summary>
        /// Cuts the input into fixed-width Base64 blocks, decodes and reverses each one, decrypts
        /// it with OAEP and joins the plain bytes before decoding them as UTF-32.
        /// </summary>
        public static string Decrypt(string inputString, int dwKeySize, string xmlString)
        {
            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(dwKeySize))
            {
                RSA.FromXmlString(xmlString);

                int base64BlockSize = 0;

                // Base64 turns every 3 bytes into 4 characters and pads a partial group to 4; for
                // 1024 bits, 128 / 3 gives 42 full groups plus a remainder, so the block is 42 * 4
                // + 4 = 172 characters.
                if (dwKeySize / 8 % 3 != 0)
                    base64BlockSize = ((dwKeySize / 8 / 3) * 4) + 4;
                else
                    base64BlockSize = ((dwKeySize / 8 / 3) * 4); // Base64 Block : 172
                // Integer division drops a trailing piece shorter than one block, and an empty
                // string gives an empty result.
                int iterations = inputString.Length / base64BlockSize;

                ArrayList arrayList = new ArrayList();

                for (int i = 0; i < iterations; i++)
                {
                    byte[] encryptedBytes = Convert.FromBase64String(inputString.Substring(base64BlockSize * i, base64BlockSize));
                    Array.Reverse(encryptedBytes);
                    // Each block decrypts to at most 86 plain bytes; the ArrayList collects them
                    // boxed and is turned back into a byte array at the end.
                    arrayList.AddRange(RSA.Decrypt(encryptedBytes, true));
                }

                return UTF32Encoding.UTF32.GetString(arrayList.ToArray(typeof(byte)) as byte[]);
            }
        }

        /// <summary>
        /// File-based string decryption: with useRSAFile it takes the stored SecretKey and
        /// dwKeySize, otherwise the file text must hold private key XML and dwSize must be its
        /// size. A missing file returns null.
        /// </summary>
        public static string Decrypt(string inputString, string keyFilePath, bool useRSAFile, int dwSize)
        {
            if (false == File.Exists(keyFilePath))
            {
                return null;
            }

            int keySize = dwSize;

            string xmlString = String.Empty;

            if (useRSAFile)
            {
                using (StreamReader sr = new StreamReader(File.OpenRead(keyFilePath)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(RSAFile));
                    RSAFile rsaFile = serializer.Deserialize(sr) as RSAFile;

                    keySize = rsaFile.dwKeySize;
                    xmlString = rsaFile.SecretKey;
                }
            }
            else
            {
                xmlString = File.ReadAllText(keyFilePath);    // 파일에서 Key를 읽어들임
            }
            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(keySize))
            {
                RSA.FromXmlString(xmlString);

                int base64BlockSize = 0;

                if (keySize / 8 % 3 != 0)
                    base64BlockSize = ((keySize / 8 / 3) * 4) + 4;
                else
                    base64BlockSize = ((keySize / 8 / 3) * 4); // Base64 Block : 172
                int iterations = inputString.Length / base64BlockSize;

                ArrayList arrayList = new ArrayList();

                for (int i = 0; i < iterations; i++)
                {
                    byte[] encryptedBytes = Convert.FromBase64String(inputString.Substring(base64BlockSize * i, base64BlockSize));
                    Array.Reverse(encryptedBytes);
                    arrayList.AddRange(RSA.Decrypt(encryptedBytes, true));
                }

                return UTF32Encoding.UTF32.GetString(arrayList.ToArray(typeof(byte)) as byte[]);
            }
        }
        #endregion

        /// <summary>
        /// Decrypts one PKCS#1 v1.5 block and pairs with the byte and object Encrypt overloads, not
        /// the string ones, which use OAEP and reversed blocks.
        /// </summary>
        public static byte[] Decrypt(byte[] inputBytes, int dwKeySize, string xmlString)
        {
            byte[] rawBytes;

            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(dwKeySize))
            {
                RSA.FromXmlString(xmlString);

                rawBytes = RSA.Decrypt(inputBytes, false);
            }

            return rawBytes;
        }

        /// <summary>
        /// File-based form that reads SecretKey from an RSAFile, or private key XML from a plain
        /// file.
        /// </summary>
        public static byte[] Decrypt(byte[] inputBytes, string keyFilePath, bool useRSAFile, int dwSize)
        {
            if (false == File.Exists(keyFilePath))
            {
                return null;
            }

            int keySize = dwSize;

            string xmlString = String.Empty;

            if (useRSAFile)
            {
                using (StreamReader sr = new StreamReader(File.OpenRead(keyFilePath)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(RSAFile));
                    RSAFile rsaFile = serializer.Deserialize(sr) as RSAFile;

                    keySize = rsaFile.dwKeySize;
                    xmlString = rsaFile.SecretKey;
                }
            }
            else
            {
                xmlString = File.ReadAllText(keyFilePath);    // 파일에서 Key를 읽어들임
            }

            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(keySize))
            {
                RSA.FromXmlString(xmlString);

                return RSA.Decrypt(inputBytes, false);
            }
        }

        /// <summary>
        /// Decrypts a single block and rebuilds the object with CryptionCommon.BytesToObject,
        /// matching Encrypt(Object, int, string).
        /// </summary>
        public static Object DecryptB(byte[] inputBytes, int dwKeySize, string xmlString)
        {
            byte[] rawBytes;

            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(dwKeySize))
            {
                RSA.FromXmlString(xmlString);

                rawBytes = RSA.Decrypt(inputBytes, false);
            }

            return CryptionCommon.BytesToObject(rawBytes);
        }

        /// <summary>
        /// File-based form of DecryptB, with the same key-loading and missing-file rules as the
        /// other decrypt overloads.
        /// </summary>
        public static Object DecryptB(byte[] inputBytes, string keyFilePath, bool useRSAFile, int dwSize)
        {
            if (false == File.Exists(keyFilePath))
            {
                return null;
            }

            int keySize = dwSize;

            string xmlString = String.Empty;

            if (useRSAFile)
            {
                using (StreamReader sr = new StreamReader(File.OpenRead(keyFilePath)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(RSAFile));
                    RSAFile rsaFile = serializer.Deserialize(sr) as RSAFile;

                    keySize = rsaFile.dwKeySize;
                    xmlString = rsaFile.SecretKey;
                }
            }
            else
            {
                xmlString = File.ReadAllText(keyFilePath);    // 파일에서 Key를 읽어들임
            }

            using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(keySize))
            {
                RSA.FromXmlString(xmlString);

                return CryptionCommon.BytesToObject(RSA.Decrypt(inputBytes, false));
            }
        }
    }

    /// <summary>
    /// Holds one key pair for XmlSerializer, which needs the public parameterless constructor and
    /// the public get/set properties to write and read it.
    /// </summary>
    [Serializable]
    public class RSAFile
    {
        public RSAFile() { }

        /// <summary>
        /// Key size in bits; the file-based overloads use it in place of their dwSize argument, so
        /// it must match the stored key.
        /// </summary>
        public int dwKeySize
        {
            get;
            set;
        }

        /// <summary>
        /// Full key XML including private parameters, read by the file-based decrypt overloads.
        /// </summary>
        public string SecretKey
        {
            get;
            set;
        }

        /// <summary>
        /// Public-only key XML, read by the file-based encrypt overloads.
        /// </summary>
        public string PublicKey
        {
            get;
            set;
        }
    }
}
