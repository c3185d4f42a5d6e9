/*
 * Encrypts and decrypts strings, byte arrays and objects with Triple DES, and creates a key and IV
 * as a pair of base64 strings that can be saved to an XML file as a TripleDESFile. Each operation
 * comes in three forms. A "Unique" form uses the ASCII bytes of one string as both key and IV. A
 * second form takes key and IV strings directly, and a third reads them from a key file written by
 * CreateKey(string). Every method builds its own provider, derives the key and IV bytes, and hands
 * the data with the resulting encryptor or decryptor to CryptionCommon.Transform. String methods
 * pair UTF-8 with base64, and object methods pass through CryptionCommon.ObjectToBytes and
 * BytesToObject, so decrypting needs the same key, IV and method family that encrypted.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// Only static members hold behaviour and no state is kept between calls, so the methods can be
    /// called in any order once key material exists.
    /// </summary>
    public class TripleDES
    {
        public TripleDES()
        { }

        /// <summary>
        /// Generates a fresh random key and IV and writes them as XML to FilePath, replacing any
        /// existing file because File.Create truncates it. With the provider's default 192-bit key
        /// size, the key is 24 bytes (32 base64 characters) and the IV is 8 bytes (12 characters).
        /// The file can then be passed as keyPath to the path-based Encrypt and Decrypt overloads.
        /// </summary>
        public static void CreateKey(string FilePath)
        {
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                objCrypto.GenerateIV();
                objCrypto.GenerateKey();

                var objTripleDESFile = new TripleDESFile()
                {
                    ivValue = Convert.ToBase64String(objCrypto.IV),
                    keyValue = Convert.ToBase64String(objCrypto.Key)
                };

                // The StreamWriter owns the stream from File.Create, so disposing it closes the
                // file; the XML text is written as UTF-8.
                using (StreamWriter fs = new StreamWriter(System.IO.File.Create(FilePath), Encoding.UTF8))
                {
                    XmlSerializer x = new XmlSerializer(typeof(TripleDESFile));
                    x.Serialize(fs, objTripleDESFile);
                }

            }

        }

        /// <summary>
        /// Performs the same generation as CreateKey(string) but returns the pair in memory instead
        /// of writing a file. The values fit the _keyValue and _ivValue parameters of the
        /// string-key overloads.
        /// </summary>
        public static TripleDESFile CreateKey()
        {
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                objCrypto.GenerateIV();
                objCrypto.GenerateKey();

                var objTripleDESFile = new TripleDESFile()
                {
                    ivValue = Convert.ToBase64String(objCrypto.IV),
                    keyValue = Convert.ToBase64String(objCrypto.Key)
                };

                return objTripleDESFile;
            }
        }

        #region Encrypt
        /// <summary>
        /// The ASCII bytes of uniqueKey serve as both key and IV, so the string's length sets the
        /// key size; for example, a 24-character key gives a 24-byte Triple DES key. Characters
        /// outside ASCII become '?' under Encoding.ASCII. The input is read as UTF-8 and the
        /// ciphertext returned as base64, matching DecryptUnique(string, string).
        /// </summary>
        public static string EncryptUnique(string inputString, string uniqueKey)
        {
            string output;

            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                byte[] buffer = Encoding.UTF8.GetBytes(inputString);
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateEncryptor(Encoding.ASCII.GetBytes(uniqueKey), Encoding.ASCII.GetBytes(uniqueKey)));
                output = Convert.ToBase64String(encryptBuff);
            }
            return output;
        }

        /// <summary>
        /// The key string decides the decoding: a key of exactly 24 characters is read as raw ASCII
        /// bytes, and any other length is read as base64. The test looks only at _keyValue, and the
        /// IV follows the same branch. A base64 key from CreateKey (32 characters) therefore has
        /// its IV base64-decoded, while a 24-character ASCII key makes the IV be read as ASCII.
        /// </summary>
        public static string Encrypt(string inputString, string _keyValue, string _ivValue)
        {
            string output;

            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                byte[] buffer = Encoding.UTF8.GetBytes(inputString);
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateEncryptor(_keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_keyValue) : Convert.FromBase64String(_keyValue), _keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_ivValue) : Convert.FromBase64String(_ivValue)));
                output = Convert.ToBase64String(encryptBuff);
            }

            return output;
        }

        /// <summary>
        /// Reads the key and IV from the XML file at keyPath and then encrypts as the
        /// three-argument overload does. Returns null without reading inputString when the file
        /// does not exist. A missing value in the file makes the Length test throw, and a value
        /// that is not base64 makes Convert.FromBase64String throw.
        /// </summary>
        public static string Encrypt(string inputString, string keyPath)
        {
            string output = null;

            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                if (File.Exists(keyPath))
                {
                    XmlSerializer x = new XmlSerializer(typeof(TripleDESFile));
                    TripleDESFile objTripleDESFile = null;
                    string _keyValue = string.Empty, _ivValue = string.Empty;

                    // The file is fully read and closed before any encryption starts, so the key
                    // file is not held open while data is transformed.
                    using (StreamReader rd = new StreamReader(File.OpenRead(keyPath)))
                    {
                        objTripleDESFile = x.Deserialize(rd) as TripleDESFile;
                        _keyValue = objTripleDESFile.keyValue;
                        _ivValue = objTripleDESFile.ivValue;
                    }

                    byte[] buffer = Encoding.UTF8.GetBytes(inputString);
                    byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateEncryptor(_keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_keyValue) : Convert.FromBase64String(_keyValue), _keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_ivValue) : Convert.FromBase64String(_ivValue)));
                    output = Convert.ToBase64String(encryptBuff);
                }

            }

            return output;
        }

        /// <summary>
        /// Byte-array form of EncryptUnique: the input is encrypted as given, with no text
        /// encoding, and raw ciphertext is returned rather than base64.
        /// </summary>
        public static byte[] EncryptUnique(byte[] inputBytes, string uniqueKey)
        {
            byte[] buffer;
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                buffer = inputBytes;
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateEncryptor(Encoding.ASCII.GetBytes(uniqueKey), Encoding.ASCII.GetBytes(uniqueKey)));
                return encryptBuff;
            }
        }

        /// <summary>
        /// Applies the same key and IV decoding as Encrypt(string, string, string), but to raw
        /// bytes, and returns raw ciphertext.
        /// </summary>
        public static byte[] Encrypt(byte[] inputBytes, string _keyValue, string _ivValue)
        {
            byte[] buffer;
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                buffer = inputBytes;
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateEncryptor(_keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_keyValue) : Convert.FromBase64String(_keyValue), _keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_ivValue) : Convert.FromBase64String(_ivValue)));
                return encryptBuff;
            }
        }

        /// <summary>
        /// Key-file form for bytes; returns null from the else branch when keyPath does not exist.
        /// </summary>
        public static byte[] Encrypt(byte[] inputBytes, string keyPath)
        {
            byte[] buffer;
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                if (File.Exists(keyPath))
                {
                    XmlSerializer x = new XmlSerializer(typeof(TripleDESFile));
                    TripleDESFile objTripleDESFile = null;
                    string _keyValue = string.Empty, _ivValue = string.Empty;

                    using (StreamReader rd = new StreamReader(File.OpenRead(keyPath)))
                    {
                        objTripleDESFile = x.Deserialize(rd) as TripleDESFile;
                        _keyValue = objTripleDESFile.keyValue;
                        _ivValue = objTripleDESFile.ivValue;
                    }

                    buffer = inputBytes;
                    byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateEncryptor(_keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_keyValue) : Convert.FromBase64String(_keyValue), _keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_ivValue) : Convert.FromBase64String(_ivValue)));
                    return encryptBuff;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Turns inputData into bytes with CryptionCommon.ObjectToBytes before encrypting. The
        /// result is meant to be turned back into an object by DecryptUniqueB with the same
        /// uniqueKey.
        /// </summary>
        public static byte[] EncryptUnique(object inputData, string uniqueKey)
        {
            byte[] buffer;
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                buffer = CryptionCommon.ObjectToBytes(inputData);
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateEncryptor(Encoding.ASCII.GetBytes(uniqueKey), Encoding.ASCII.GetBytes(uniqueKey)));

                return encryptBuff;
            }
        }

        /// <summary>
        /// Object form with an explicit key and IV, paired with DecryptB(byte[], string, string).
        /// </summary>
        public static byte[] Encrypt(object inputData, string _keyValue, string _ivValue)
        {
            byte[] buffer;
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                buffer = CryptionCommon.ObjectToBytes(inputData);
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateEncryptor(_keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_keyValue) : Convert.FromBase64String(_keyValue), _keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_ivValue) : Convert.FromBase64String(_ivValue)));

                return encryptBuff;
            }
        }

        /// <summary>
        /// Object form using a key file: returns null when the file is absent, otherwise the
        /// encrypted bytes of the converted object.
        /// </summary>
        public static byte[] Encrypt(object inputData, string keyPath)
        {
            byte[] buffer;
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                if (File.Exists(keyPath))
                {
                    XmlSerializer x = new XmlSerializer(typeof(TripleDESFile));
                    TripleDESFile objTripleDESFile = null;
                    string _keyValue = string.Empty, _ivValue = string.Empty;

                    using (StreamReader rd = new StreamReader(File.OpenRead(keyPath)))
                    {
                        objTripleDESFile = x.Deserialize(rd) as TripleDESFile;
                        _keyValue = objTripleDESFile.keyValue;
                        _ivValue = objTripleDESFile.ivValue;
                    }

                    buffer = CryptionCommon.ObjectToBytes(inputData);
                    byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateEncryptor(_keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_keyValue) : Convert.FromBase64String(_keyValue), _keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_ivValue) : Convert.FromBase64String(_ivValue)));
                    return encryptBuff;
                }
                else
                    return null;
            }
        }
        #endregion

        #region Decrypt
        /// <summary>
        /// Reverses EncryptUnique(string, string): it base64-decodes the input, decrypts with
        /// uniqueKey as both key and IV, and reads the plaintext as UTF-8. Input that is not valid
        /// base64 throws FormatException from Convert.FromBase64String before any decryption
        /// happens.
        /// </summary>
        public static string DecryptUnique(string inputString, string uniqueKey)
        {
            string output;
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                byte[] buffer = Convert.FromBase64String(inputString);
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateDecryptor(Encoding.ASCII.GetBytes(uniqueKey), Encoding.ASCII.GetBytes(uniqueKey)));
                output = Encoding.UTF8.GetString(encryptBuff);
            }
            return output;
        }

        /// <summary>
        /// Inverse of Encrypt(string, string, string). The 24-character rule must pick the same
        /// branch it picked at encryption, so the same key and IV strings have to be passed in.
        /// </summary>
        public static string Decrypt(string inputString, string _keyValue, string _ivValue)
        {
            string output;

            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                byte[] buffer = Convert.FromBase64String(inputString);
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateDecryptor(_keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_keyValue) : Convert.FromBase64String(_keyValue), _keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_ivValue) : Convert.FromBase64String(_ivValue)));
                output = Encoding.UTF8.GetString(encryptBuff);
            }
            return output;
        }

        /// <summary>
        /// Returns null when keyPath does not exist, leaving inputString unread; otherwise decrypts
        /// with the values stored in the file.
        /// </summary>
        public static string Decrypt(string inputString, string keyPath)
        {
            string output = null;

            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                if (File.Exists(keyPath))
                {
                    XmlSerializer x = new XmlSerializer(typeof(TripleDESFile));
                    TripleDESFile objTripleDESFile = null;
                    string _keyValue = string.Empty, _ivValue = string.Empty;

                    using (StreamReader rd = new StreamReader(File.OpenRead(keyPath)))
                    {
                        objTripleDESFile = x.Deserialize(rd) as TripleDESFile;
                        _keyValue = objTripleDESFile.keyValue;
                        _ivValue = objTripleDESFile.ivValue;
                    }

                    // The ciphertext is expected as base64, the form produced by the string
                    // Encrypt overloads.
                    byte[] buffer = Convert.FromBase64String(inputString);
                    byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateDecryptor(_keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_keyValue) : Convert.FromBase64String(_keyValue), _keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_ivValue) : Convert.FromBase64String(_ivValue)));
                    output = Encoding.UTF8.GetString(encryptBuff);
                }

            }

            return output;
        }

        /// <summary>
        /// Decrypts raw ciphertext from EncryptUnique(byte[], string) and returns the plaintext
        /// bytes, with no text decoding.
        /// </summary>
        public static byte[] DecryptUnique(byte[] inputBytes, string uniqueKey)
        {
            byte[] buffer;
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                buffer = inputBytes;
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateDecryptor(Encoding.ASCII.GetBytes(uniqueKey), Encoding.ASCII.GetBytes(uniqueKey)));
                return encryptBuff;
            }
        }

        /// <summary>
        /// Byte form of Decrypt with explicit key and IV strings, which are decoded by the same
        /// 24-character rule used at encryption.
        /// </summary>
        public static byte[] Decrypt(byte[] inputBytes, string _keyValue, string _ivValue)
        {
            byte[] buffer;
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                buffer = inputBytes;
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateDecryptor(_keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_keyValue) : Convert.FromBase64String(_keyValue), _keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_ivValue) : Convert.FromBase64String(_ivValue)));
                return encryptBuff;
            }
        }

        /// <summary>
        /// Key-file form for bytes; returns null when the file is missing.
        /// </summary>
        public static byte[] Decrypt(byte[] inputBytes, string keyPath)
        {
            byte[] buffer;
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                if (File.Exists(keyPath))
                {
                    XmlSerializer x = new XmlSerializer(typeof(TripleDESFile));
                    TripleDESFile objTripleDESFile = null;
                    string _keyValue = string.Empty, _ivValue = string.Empty;

                    using (StreamReader rd = new StreamReader(File.OpenRead(keyPath)))
                    {
                        objTripleDESFile = x.Deserialize(rd) as TripleDESFile;
                        _keyValue = objTripleDESFile.keyValue;
                        _ivValue = objTripleDESFile.ivValue;
                    }

                    buffer = inputBytes;
                    byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateDecryptor(_keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_keyValue) : Convert.FromBase64String(_keyValue), _keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_ivValue) : Convert.FromBase64String(_ivValue)));
                    return encryptBuff;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Decrypts and then rebuilds an object with CryptionCommon.BytesToObject, undoing
        /// EncryptUnique(object, string); the caller has to cast the returned object.
        /// </summary>
        public static object DecryptUniqueB(byte[] inputBytes, string uniqueKey)
        {
            byte[] buffer;
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                buffer = inputBytes;
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateDecryptor(Encoding.ASCII.GetBytes(uniqueKey), Encoding.ASCII.GetBytes(uniqueKey)));
                return CryptionCommon.BytesToObject(encryptBuff);
            }
        }

        /// <summary>
        /// Undoes Encrypt(object, string, string) when given the same key and IV strings.
        /// </summary>
        public static object DecryptB(byte[] inputBytes, string _keyValue, string _ivValue)
        {
            byte[] buffer;
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                buffer = inputBytes;
                byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateDecryptor(_keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_keyValue) : Convert.FromBase64String(_keyValue), _keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_ivValue) : Convert.FromBase64String(_ivValue)));
                return CryptionCommon.BytesToObject(encryptBuff);
            }
        }

        /// <summary>
        /// Undoes Encrypt(object, string), and returns null when keyPath does not exist.
        /// </summary>
        public static object DecryptB(byte[] inputBytes, string keyPath)
        {
            byte[] buffer;
            using (TripleDESCryptoServiceProvider objCrypto = new TripleDESCryptoServiceProvider())
            {
                if (File.Exists(keyPath))
                {
                    XmlSerializer x = new XmlSerializer(typeof(TripleDESFile));
                    TripleDESFile objTripleDESFile = null;
                    string _keyValue = string.Empty, _ivValue = string.Empty;

                    using (StreamReader rd = new StreamReader(File.OpenRead(keyPath)))
                    {
                        objTripleDESFile = x.Deserialize(rd) as TripleDESFile;
                        _keyValue = objTripleDESFile.keyValue;
                        _ivValue = objTripleDESFile.ivValue;
                    }

                    buffer = inputBytes;
                    byte[] encryptBuff = CryptionCommon.Transform(buffer, objCrypto.CreateDecryptor(_keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_keyValue) : Convert.FromBase64String(_keyValue), _keyValue.Length == 24 ? Encoding.ASCII.GetBytes(_ivValue) : Convert.FromBase64String(_ivValue)));
                    return CryptionCommon.BytesToObject(encryptBuff);
                }
                else
                    return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds one key and IV pair as base64 strings. XmlSerializer writes and reads it as the key
    /// file used by the path-based methods, with each property stored as an element of the same
    /// name.
    /// </summary>
    [Serializable()]
    public class TripleDESFile
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild this type when a key
        /// file is read.
        /// </summary>
        public TripleDESFile()
        { }

        /// <summary>
        /// Base64 of the IV; it is 8 bytes, or 12 characters, when produced by CreateKey.
        /// </summary>
        public string ivValue { get; set; }
        /// <summary>
        /// Base64 of the key. A key from CreateKey is 32 characters long, so readers take the
        /// base64 branch of the 24-character test for both key and IV.
        /// </summary>
        public string keyValue { get; set; }
    }
}
