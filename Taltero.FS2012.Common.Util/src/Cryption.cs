/*
 * Keeps an encrypted record in a file or a registry value, holding a free, trial or genuine level,
 * a licence key, a time window and an uninstall flag, and routes every encryption and decryption
 * request to the ASE, DES, MD5, RSA or TripleDES helpers. The four dispatchers,
 * GetEncStringFromDecString, GetEncByteFromDecData, GetDecStringFromEncString and
 * GetDecDataFromEncByte, pick either fixed keys from DefaultKey.Keys or machine-bound keys derived
 * from CryptionCommon.GetMacAddress and cached in static fields. Registry methods follow one
 * cycle: read the Base64 value, decrypt it into a ProductDefaultType with unique TripleDES, change
 * fields, then re-encrypt and write it back. The check methods compare the stored last-check time
 * and limit time with the clock and, unless they report CheatTime, rewrite the record with a fresh
 * last-check time. Overloads without a subkey argument use the subkey and value names held in the
 * static fields.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using Microsoft.Win32;

namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// 암호화 처리, 날짜 처리 클래스 입니다.
    /// </summary>
    public class Cryption
    {
        #region Properties, Field
        /// <summary>
        /// Registry subkey path used by the overloads that take no subkey argument, under
        /// HKEY_CURRENT_USER and also under HKEY_USERS; resolved once from StringLookup.aex when
        /// the type is initialised.
        /// </summary>
        static string registrySubkey = StringLookup.aex(115984132);
        /// <summary>
        /// Name of the value that holds the encrypted, Base64 ProductDefaultType record inside that
        /// subkey. Overloads taking regSubkey get their own keyName instead, and UpdateCustomKey's
        /// okeyName parameter hides this field inside that method.
        /// </summary>
        static string okeyName = StringLookup.aex(115984230);
        /// <summary>
        /// Value name for the encrypted custom object written by UpdateCustomKey(object) and read
        /// by GetCustomObjectFormRegKey(); UsersKeySyncToCurrentUserKey copies it from HKEY_USERS.
        /// </summary>
        static readonly string customKeyname = StringLookup.aex(115984240);

        /// <summary>
        /// Text encoding for every file read and write in this class. It is a public mutable field,
        /// so changing it changes how existing encrypted files are decoded. With Encoding.UTF8 the
        /// StreamWriter paths write a byte-order mark, which the StreamReader and ReadAllText paths
        /// skip.
        /// </summary>
        public static System.Text.Encoding DefaultEncoding = System.Text.Encoding.UTF8;
        /// <summary>
        /// These cache fields are filled on the first read of the matching property and then reused
        /// for the life of the process, so each property calls CryptionCommon.GetMacAddress only on
        /// its first read.
        /// </summary>
        static string uniqueIV;
        static RSAFile uniqueRsa;
        static string uniqueKey;
        static string key_fixsize;
        static string iv_fixsize;
        static string key_RegUsingMAC;
        static string iv_RegUsingMAC;
        /// <summary>
        /// Recomputed on every access by passing a StringLookup.aex literal through unique MD5.
        /// SetTrialSignKeyReg compares decrypted ProductTypeKey values with these properties, so a
        /// match needs MD5.EncryptUnique to return the same string for the same input and machine
        /// string.
        /// </summary>
        public static string TrialKey
        {
            get
            {
                return GetEncStringFromDecString(StringLookup.aex(115984207), EnumEncKeyType.MD5, true);
            }
        }

        /// <summary>
        /// Free-level marker, built like TrialKey from another StringLookup.aex literal;
        /// SetFreeSignKeyReg, Uninstall and CreateLockSetting store it, encrypted again, as
        /// ProductTypeKey.
        /// </summary>
        public static string FreeKey
        {
            get
            {
                return GetEncStringFromDecString(StringLookup.aex(115984289), EnumEncKeyType.MD5, true);
            }
        }

        /// <summary>
        /// Genuine-level marker, built like TrialKey; SetGenuineSignKeyReg stores it, and the
        /// parameterless overload does so only when the record is not flagged IsUninstalled.
        /// </summary>
        public static string GenuineKey
        {
            get
            {
                return GetEncStringFromDecString(StringLookup.aex(115984259), EnumEncKeyType.MD5, true);
            }
        }

        /// <summary>
        /// Turns the GetMacAddress string into characters by reading it two hex digits at a time.
        /// For "0A1B" the pairs 0A and 1B become bytes 10 and 27 and then the characters with those
        /// codes, so the result has half as many characters as the input.
        /// </summary>
        static string uniqueEncIV
        {
            get
            {
                if (uniqueIV==null)
	  {
                string bin = CryptionCommon.GetMacAddress;

                StringBuilder sb = new StringBuilder();
                // An odd-length input makes Substring(i, 2) throw ArgumentOutOfRangeException at
                // the last character, and a non-hex pair makes Convert.ToByte throw
                // FormatException. In either case uniqueIV stays null and the next read tries
                // again.
                for (int i = 0; i < bin.Length; i += 2)
                {
                    sb.Append(Convert.ToChar(Convert.ToByte(bin.Substring(i, 2), 16)));
                }
                uniqueIV = sb.ToString();
	  }
                return uniqueIV;
            }
        }
        /// <summary>
        /// RSA key pair for unique mode, taken once from RSA.GetUniqueKey with RSA.UNI_SIZE.
        /// Encryption uses its PublicKey and decryption its SecretKey, both with its dwKeySize.
        /// </summary>
        static RSAFile decUnique
        {
            get
            {
                if (uniqueRsa==null)
                {
                    uniqueRsa = RSA.GetUniqueKey(RSA.UNI_SIZE);
                }
                return uniqueRsa;
            }
        }

        /// <summary>
        /// DES key for unique mode: the hex-decoded machine string followed by a fixed
        /// StringLookup.aex suffix. Decryption passes this same string as both key and IV.
        /// </summary>
        static string uniqueEncKey
        {
            get
            {
                if (uniqueKey==null)
                {
                    uniqueKey = uniqueEncIV + StringLookup.aex(115984357);
                }
                return uniqueKey;
            }
        }

                /// <summary>
                /// Raw GetMacAddress string. It is used only in unique TripleDES calls, in the
                /// argument position that the non-unique branch fills with TRIPLE_DES_IV.
                /// </summary>
                static string uniqueEncAseKeyStack
        {
            get
            {
                if (key_fixsize==null)
                {
                    key_fixsize = CryptionCommon.GetMacAddress;
                }
                return key_fixsize;
            }
        }

        /// <summary>
        /// TripleDES value for unique mode, in the position the non-unique branch fills with
        /// TRIPLE_DES_KEY. It fills a StringLookup.aex format string with the raw machine string
        /// and with text built the same way as uniqueEncKey.
        /// </summary>
        static string uniqueEncAseIVStack
        {
            get
            {
                if (iv_fixsize==null)
                {
                    iv_fixsize = String.Format(StringLookup.aex(115984380), CryptionCommon.GetMacAddress, uniqueEncIV + StringLookup.aex(115984357));
                }
                return iv_fixsize;
            }
        }

        /// <summary>
        /// Raw GetMacAddress string, passed as the only key argument to ASE in unique mode.
        /// </summary>
        static string uniqueEncDesKeyStack
        {
            get
            {
                if (key_RegUsingMAC==null)
                {
                    key_RegUsingMAC = CryptionCommon.GetMacAddress;
                }
                return key_RegUsingMAC;
            }
        }

        /// <summary>
        /// Raw GetMacAddress string, passed as the only key argument to MD5 in unique mode, so
        /// TrialKey, FreeKey and GenuineKey all depend on it.
        /// </summary>
        static string uniqueEncDesIVStack
        {
            get
            {
                if (iv_RegUsingMAC==null)
                {
                    iv_RegUsingMAC = CryptionCommon.GetMacAddress;
                }
                return iv_RegUsingMAC;
            }
        }

        /// <summary>
        /// 암호화 시키는 것을 통일시킨다.(문자열 암호화)
        /// </summary>
        /// <param name="source">원본소스</param>
        /// <param name="encryptType">암호화 타입</param>
        /// <param name="isUnique">고유값으로 사용할 것인지 여부</param>
        /// <returns>암호화된 문자열 반환</returns>
        #endregion
        public static string GetEncStringFromDecString(string source, EnumEncKeyType encryptType, bool isUnique)
  {
            // isUnique picks machine-bound keys from the cached properties; otherwise the fixed
            // DefaultKey.Keys values are used. A decrypting call therefore needs the same isUnique
            // value, and in unique mode the same GetMacAddress result, to be given the same keys.
            if (isUnique)
            {
                switch (encryptType)
                {
                    // In unique mode each algorithm reads a different cached property. ASE and MD5
                    // pass one key string, DES passes uniqueEncKey alone, and RSA encrypts with
                    // the public half of decUnique.
                    case EnumEncKeyType.ASE:
                        return ASE.EncryptUnique(source, uniqueEncDesKeyStack);
                    case EnumEncKeyType.DES:
                        return DES.EncryptUnique(source, uniqueEncKey);
                    case EnumEncKeyType.MD5:
                        return MD5.EncryptUnique(source, uniqueEncDesIVStack);
                    case EnumEncKeyType.RSA:
                        return RSA.Encrypt(source, decUnique.dwKeySize, decUnique.PublicKey);
                    case EnumEncKeyType.TripleDES:
                        return TripleDES.Encrypt(source, uniqueEncAseIVStack, uniqueEncAseKeyStack);
                    // Any encryptType outside the five listed cases returns null, and callers that
                    // write files or Base64 then receive null.
                    default:
                        return null;
                }
            }
            else
            {
                // Non-unique mode uses the fixed key and IV pairs from DefaultKey.Keys, so its
                // output does not depend on the machine string.
                switch (encryptType)
                {
                    case EnumEncKeyType.ASE:
                        return ASE.Encrypt(source, DefaultKey.Keys.ASE_KEY, DefaultKey.Keys.ASE_IV);
                    case EnumEncKeyType.DES:
                        return DES.Encrypt(source, DefaultKey.Keys.DES_KEY, DefaultKey.Keys.DES_IV);
                    case EnumEncKeyType.MD5:
                        // MD5 takes no key in non-unique mode. GetDecStringFromEncString has no
                        // MD5 branch, so the Trial, Free and Genuine markers produced this way are
                        // compared, not decrypted.
                        return MD5.Encrypt(source);
                    case EnumEncKeyType.RSA:
                        return RSA.Encrypt(source, DefaultKey.Keys.RSA_DWSIZE, DefaultKey.Keys.RSA_PUBLIC_KEY);
                    case EnumEncKeyType.TripleDES:
                        return TripleDES.Encrypt(source, DefaultKey.Keys.TRIPLE_DES_KEY, DefaultKey.Keys.TRIPLE_DES_IV);
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// 암호화 시키는 것을 통일시킨다.(바이너리 파일에 대한 암호화)
        /// </summary>
        /// <param name="decFile">원본 파일</param>
        /// <param name="encNewFile">암호화시킨 파일</param>
        /// <param name="encryptType">암호화 타입</param>
        /// <param name="isUnique">고유값으로 사용할것인지의 여부</param>
        /// <returns>암화화에 대한 성공 여부(파일이 없을시 성공률 false 반환)</returns>
        public static bool SetEncFileFromDecFile(string decFile, string encNewFile, EnumEncKeyType encryptType, bool isUnique)
  {
                   string decString = String.Empty;
            string encString = String.Empty;
            // Returns false without touching encNewFile when decFile is missing. Otherwise the
            // whole file is read as text with DefaultEncoding, encrypted as a string and written
            // to encNewFile, which File.Create creates or truncates. If the encryption returns
            // null, StreamWriter writes no encrypted text.
            if (File.Exists(decFile))
            {

                using (StreamReader sr = new StreamReader(File.OpenRead(decFile), DefaultEncoding))
                {
                    decString = sr.ReadToEnd();
                }

                encString = GetEncStringFromDecString(decString, encryptType, isUnique);
                using (StreamWriter sw = new StreamWriter(File.Create(encNewFile), DefaultEncoding))
                {
                    sw.Write(encString);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Encrypts an object through GetEncByteFromDecData and writes the bytes, replacing any
        /// existing file. A null result from an unlisted encryptType makes File.WriteAllBytes throw
        /// ArgumentNullException. The sign-file methods store their ProductDefaultType records
        /// through here.
        /// </summary>
        public static void SetEncFileFromDecData(object decData, string encNewFile, EnumEncKeyType encryptType, bool isUnique)
  {
            byte[] encData = GetEncByteFromDecData(decData, encryptType, isUnique);
            System.IO.File.WriteAllBytes(encNewFile, encData);
        }

        public static byte[] GetEncByteFromDecFile(string decFile, EnumEncKeyType encryptType, bool isUnique)
  {
                   string decString = String.Empty;
            string encString = String.Empty;
            // Same read-and-encrypt path as SetEncFileFromDecFile, but the encrypted text is
            // returned as DefaultEncoding bytes. A missing file gives null, and a null encryption
            // result makes GetBytes throw ArgumentNullException.
            if (File.Exists(decFile))
            {

                using (StreamReader sr = new StreamReader(File.OpenRead(decFile), DefaultEncoding))
                {
                    decString = sr.ReadToEnd();
                }

                encString = GetEncStringFromDecString(decString, encryptType, isUnique);
                return DefaultEncoding.GetBytes(encString);
            }
            return null;
        }

        public static byte[] GetEncByteFromDecData(object decData, EnumEncKeyType encryptType, bool isUnique)
  {
            // Object counterpart of GetEncStringFromDecString, with the same key choices for each
            // algorithm and mode. The helpers take the object directly and return bytes;
            // GetDecDataFromEncByte is the matching reader and must be given the same mode.
            if (isUnique)
            {
                switch (encryptType)
                {
                    case EnumEncKeyType.ASE:
                        return ASE.EncryptUnique(decData, uniqueEncDesKeyStack);
                    case EnumEncKeyType.DES:
                        return DES.EncryptUnique(decData, uniqueEncKey);
                    case EnumEncKeyType.MD5:
                        return MD5.EncryptUnique(decData, uniqueEncDesIVStack);
                    case EnumEncKeyType.RSA:
                        return RSA.Encrypt(decData, decUnique.dwKeySize, decUnique.PublicKey);
                    case EnumEncKeyType.TripleDES:
                        return TripleDES.Encrypt(decData, uniqueEncAseIVStack, uniqueEncAseKeyStack);
                    default:
                        return null;
                }
            }
            else
            {
                switch (encryptType)
                {
                    case EnumEncKeyType.ASE:
                        return ASE.Encrypt(decData, DefaultKey.Keys.ASE_KEY, DefaultKey.Keys.ASE_IV);
                    case EnumEncKeyType.DES:
                        return DES.Encrypt(decData, DefaultKey.Keys.DES_KEY, DefaultKey.Keys.DES_IV);
                    case EnumEncKeyType.MD5:
                        return MD5.Encrypt(decData);
                    case EnumEncKeyType.RSA:
                        return RSA.Encrypt(decData, DefaultKey.Keys.RSA_DWSIZE, DefaultKey.Keys.RSA_PUBLIC_KEY);
                    case EnumEncKeyType.TripleDES:
                        return TripleDES.Encrypt(decData, DefaultKey.Keys.TRIPLE_DES_KEY, DefaultKey.Keys.TRIPLE_DES_IV);
                    default:
                        return null;
                }
            }
        }

        public static string GetEncStringFromDecFile(string decFile, EnumEncKeyType encryptType, bool isUnique)
  {
            // Unlike SetEncFileFromDecFile and GetEncByteFromDecFile, a missing file throws
            // FileNotFoundException here instead of returning a flag or null.
            if (!File.Exists(decFile))
            {
                throw new FileNotFoundException();
            }
            
            string decString = File.ReadAllText(decFile, DefaultEncoding);
            return GetEncStringFromDecString(decString, encryptType, isUnique);
        }

        public static string GetDecStringFromEncString(string key, EnumDecKeyType decryptType, bool isUnique)
  {
            // The parameter named key is the encrypted text. Unique-mode DES passes uniqueEncKey
            // as both key and IV, and RSA decrypts with decUnique's SecretKey. There is no MD5
            // case, so any decryptType other than ASE, DES, RSA and TripleDES returns null.
            if (isUnique)
            {
                switch (decryptType)
                {
                    case EnumDecKeyType.ASE:
                        return ASE.DecryptUnique(key, uniqueEncDesKeyStack);
                    case EnumDecKeyType.DES:
                        return DES.Decrypt(key, uniqueEncKey, uniqueEncKey);
                    case EnumDecKeyType.RSA:
                        return RSA.Decrypt(key, decUnique.dwKeySize, decUnique.SecretKey);
                    case EnumDecKeyType.TripleDES:
                        return TripleDES.Decrypt(key, uniqueEncAseIVStack, uniqueEncAseKeyStack);
                    default:
                        return null;
                }
            }
            else
            {
                // Non-unique branches use the same DefaultKey.Keys values as the encrypting side,
                // with RSA_SECRET_KEY in place of RSA_PUBLIC_KEY.
                switch (decryptType)
                {
                    case EnumDecKeyType.ASE:
                        return ASE.Decrypt(key, DefaultKey.Keys.ASE_KEY, DefaultKey.Keys.ASE_IV);
                    case EnumDecKeyType.DES:
                        return DES.Decrypt(key, DefaultKey.Keys.DES_KEY, DefaultKey.Keys.DES_IV);
                    case EnumDecKeyType.RSA:
                        return RSA.Decrypt(key, DefaultKey.Keys.RSA_DWSIZE, DefaultKey.Keys.RSA_SECRET_KEY);
                    case EnumDecKeyType.TripleDES:
                        return TripleDES.Decrypt(key, DefaultKey.Keys.TRIPLE_DES_KEY, DefaultKey.Keys.TRIPLE_DES_IV);
                    default:
                        return null;
                }
            }
        }

        public static bool SetDecFileFromEncFile(string encFile, string decNewFile, EnumDecKeyType decryptType, bool isUnique)

  {
            string encString = string.Empty;
            string decString = string.Empty;
            // Mirror of SetEncFileFromDecFile: it returns false when encFile is missing; otherwise
            // the text is decrypted and decNewFile is created or overwritten with the result.
            if (File.Exists(encFile))
            {

                using (StreamReader sr = new StreamReader(File.OpenRead(encFile), DefaultEncoding))
                {
                    encString = sr.ReadToEnd();
                }

                decString = GetDecStringFromEncString(encString, decryptType, isUnique);
                using (StreamWriter sw = new StreamWriter(File.Create(decNewFile), DefaultEncoding))
                {
                    sw.Write(decString);
                }

                return true;
            }
            return false;
        }

        public static string GetDecStringFromEncFile(string encFile, EnumDecKeyType decryptType, bool isUnique)
  {
            // A missing file throws FileNotFoundException, as in GetEncStringFromDecFile.
            if (!File.Exists(encFile))
            {
                throw new FileNotFoundException();
            }

            string encString = File.ReadAllText(encFile, DefaultEncoding);
            return GetDecStringFromEncString(encString, decryptType, isUnique);
        }

        public static object GetDecDataFromEncByte(byte[] encBytes, EnumDecKeyType decryptType, bool isUnique)
  {
            // Turns encrypted bytes back into an object with the B-suffixed helpers, using the
            // same key choices as GetDecStringFromEncString, including DES taking uniqueEncKey
            // twice in unique mode. The callers in this class cast the result with "as
            // ProductDefaultType", so a result of another type reaches them as null.
            if (isUnique)
            {
                switch (decryptType)
                {
                    case EnumDecKeyType.ASE:
                        return ASE.DecryptUniqueB(encBytes, uniqueEncDesKeyStack);
                    case EnumDecKeyType.DES:
                        return DES.DecryptB(encBytes, uniqueEncKey, uniqueEncKey);
                    case EnumDecKeyType.RSA:
                        return RSA.DecryptB(encBytes, decUnique.dwKeySize, decUnique.SecretKey);
                    case EnumDecKeyType.TripleDES:
                        return TripleDES.DecryptB(encBytes, uniqueEncAseIVStack, uniqueEncAseKeyStack);
                    default:
                        return null;
                }
            }
            else
            {
                switch (decryptType)
                {
                    case EnumDecKeyType.ASE:
                        return ASE.DecryptB(encBytes, DefaultKey.Keys.ASE_KEY, DefaultKey.Keys.ASE_IV);
                    case EnumDecKeyType.DES:
                        return DES.DecryptB(encBytes, DefaultKey.Keys.DES_KEY, DefaultKey.Keys.DES_IV);
                    case EnumDecKeyType.RSA:
                        return RSA.DecryptB(encBytes, DefaultKey.Keys.RSA_DWSIZE, DefaultKey.Keys.RSA_SECRET_KEY);
                    case EnumDecKeyType.TripleDES:
                        return TripleDES.DecryptB(encBytes, DefaultKey.Keys.TRIPLE_DES_KEY, DefaultKey.Keys.TRIPLE_DES_IV);
                    default:
                        return null;
                }
            }
        }

        public static object GetDecDataFromEncFile(string encFile, EnumDecKeyType decryptType, bool isUnique)
  {
            // There is no existence check here; File.ReadAllBytes throws FileNotFoundException for
            // a missing file.
            byte[] encString = File.ReadAllBytes(encFile);
            object decObject = GetDecDataFromEncByte(encString, decryptType, isUnique);
            return decObject;
        }

        public static SignResultType MakeSignFile(string signFile)
  {
            SignResultType srt = new SignResultType();
            // An existing file is left as it is and reported AlreadyExist. Otherwise a default
            // ProductDefaultType is written with unique MD5 encryption and the result is Created.
            if (File.Exists(signFile))
            {
                srt.SignResultState = EnumSignResultState.AlreadyExist;
            }
            else
            {
                ProductDefaultType mwdt = new ProductDefaultType();
                SetEncFileFromDecData(mwdt, signFile, EnumEncKeyType.MD5, true);
                srt.SignResultState = EnumSignResultState.Created;
            }
            return srt;
        }

        public static SignResultType MakeSignFile(string signFile, EnumTimeType timeType, int value)
  {
            SignResultType srt = new SignResultType();
            // Writes a sign file holding a ProductDefaultType built from value and type, encrypted
            // with unique TripleDES, which is the form CheckSignFile, UpdateCurrentTime and
            // AddLimitTime read. LeftTime is computed separately by GetLeftTime from the same
            // pair; for example, value 14 with Days gives a 14-day span.
            if (File.Exists(signFile))
            {
                srt.SignResultState = EnumSignResultState.AlreadyExist;
            }
            else
            {
                ProductDefaultType mwdt = new ProductDefaultType(value, timeType);
                SetEncFileFromDecData(mwdt, signFile, EnumEncKeyType.TripleDES, true);
                srt.SignResultState = EnumSignResultState.Created;
                srt.LeftTime = GetLeftTime(value, timeType);
            }
            return srt;
        }

        public static SignResultType DeleteSignFile(string signFile)
  {
            SignResultType srt = new SignResultType();
            // Deletes the file when it exists and reports Deleted, otherwise NotFound; nothing
            // else changes.
            if (File.Exists(signFile))
            {
                File.Delete(signFile);
                srt.SignResultState = EnumSignResultState.Deleted;
            }
            else
            {
                srt.SignResultState = EnumSignResultState.NotFound;
            }
            return srt;
        }

        public static SignResultType CheckSignFile(string signFile)
  {
            SignResultType srt = new SignResultType();
            #region 오브젝트 초기화 및 동일 사용자 인지 체크
            // The state is decided in a fixed order: missing file, then a creation time later than
            // the clock, then decryption and the machine match, then the time window. The
            // creation-time test catches a clock that was set back to before the file was made.
            if (!File.Exists(signFile))
            {
                srt.SignResultState = EnumSignResultState.NotFound;
            }
            else if (new FileInfo(signFile).CreationTime > DateTime.Now)
            {
                srt.SignResultState = EnumSignResultState.CheatTime;
            }
            else
            {
                
                ProductDefaultType mwdt = new ProductDefaultType();

                byte[] matcherBytes = File.ReadAllBytes(signFile);

                string temp = DefaultEncoding.GetString(matcherBytes);

                // If the decrypted object is not a ProductDefaultType, the as cast gives null and
                // reading UniqueKey on the next line throws NullReferenceException. Decryption
                // errors also propagate, because there is no try here.
                mwdt = GetDecDataFromEncByte(matcherBytes, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                // The record holds the GetMacAddress string of the machine that wrote it. A
                // different value on this machine is reported as Copied and skips the time checks.
                if (mwdt.UniqueKey == CryptionCommon.GetMacAddress)
                {
                    #region 시간 체크
                    // Both stored times are DateTime tick counts kept as decimal strings;
                    // Int64.Parse throws FormatException for an empty or non-numeric value.
                    long limitTime = Int64.Parse(mwdt.LimitTime);
                    long recentTime = Int64.Parse(mwdt.CurrentTime);
                    

                    DateTime now = DateTime.Now;
                    // A clock at or before the last recorded check counts as moved backwards.
                    // Example with CurrentTime 1,000 and LimitTime 5,000: a clock of 900 or 1,000
                    // gives CheatTime, 5,000 or more gives Timeout, and 3,000 gives GenuineChecked
                    // with 2,000 ticks left.
                    if (now.Ticks <= recentTime)
                    {
                        srt.SignResultState = EnumSignResultState.CheatTime;
                    }
                    else if (now.Ticks >= limitTime)
                    {
                        srt.SignResultState = EnumSignResultState.Timeout;
                    }
                    else
                    {
                        srt.SignResultState = EnumSignResultState.GenuineChecked;
                        // LeftTime is the limit minus the current clock. One tick is 100 ns, so a
                        // limit 864,000,000,000 ticks ahead leaves exactly one day.
                        TimeSpan ts = new DateTime(limitTime) - now;
                        srt.LeftTime = ts;
                    }
                    #endregion
                }
                else
                {
                    srt.SignResultState = EnumSignResultState.Copied;
                }
                #endregion

                // Every outcome except CheatTime, Copied and Timeout included, rewrites the file
                // with the current clock as CurrentTime, which raises the lower bound for the next
                // check. After a rollback the stored time is left as it was, so the clock must
                // pass it again.
                if (srt.SignResultState != EnumSignResultState.CheatTime)
                {
                    // UpdateCurrentTime returns false only when the file no longer exists at this
                    // point, and that is reported as NotFound.
                    if (!UpdateCurrentTime(mwdt, signFile))
                    {
                        srt.SignResultState = EnumSignResultState.NotFound;
                    }
                }
            }
            return srt;
        }

        /// <summary>
        /// 최근시간을 갱신합니다.
        /// </summary>
        /// <returns></returns>
        public static bool UpdateCurrentTime(ProductDefaultType mwdt, string signFile)
  {
            // Stamps the caller's record with the clock in ticks and re-encrypts the whole record
            // over the file with unique TripleDES; the mwdt object passed in is changed in place.
            // Returns false without writing if the file is gone.
            if (File.Exists(signFile))
            {
                mwdt.CurrentTime = DateTime.Now.Ticks.ToString();
                SetEncFileFromDecData(mwdt, signFile, EnumEncKeyType.TripleDES, true);
                return true;
            }
            return false;
        }

        public static bool SetLimitTime(int value, EnumTimeType type, string signFile)
  {
            // Only an existing file is replaced, with a fresh ProductDefaultType(value, type); no
            // field of the previous record is read or kept.
            if (File.Exists(signFile))
            {

                ProductDefaultType mwdt = new ProductDefaultType(value, type);
                SetEncFileFromDecData(mwdt, signFile, EnumEncKeyType.TripleDES, true);

                return true;
            }
            return false;
        }

        public static bool AddLimitTime(int value, EnumTimeType type, string signFile)
  {
            if (File.Exists(signFile))
            {

                // Reads and decrypts the current record, passes value and type to its aoj method,
                // and writes it back with unique TripleDES. A file that does not decrypt to a
                // ProductDefaultType leaves mwdt null, and the aoj call then throws
                // NullReferenceException.
                byte[] matcherBytes = File.ReadAllBytes(signFile);

                ProductDefaultType mwdt = GetDecDataFromEncByte(matcherBytes, EnumDecKeyType.TripleDES, true) as ProductDefaultType;

                mwdt.aoj(value, type);

                object o = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);

                SetEncFileFromDecData(mwdt, signFile, EnumEncKeyType.TripleDES, true);
                return true;
            }
            return false;
        }

        #region 시그니처 제약조건을 레지스트리 형식으로 처리

        /// <summary>
        /// 프리버전 서명 키를 생성합니다.
        /// </summary>
        /// <returns></returns>
        /// <param name="regSubkey">레지스트리 서브키</param>
        public static SignResultType SetFreeSignKeyReg(string regSubkey,string keyName)
        {
            // Stores a free-level record under HKEY_CURRENT_USER\regSubkey. ProductTypeKey is
            // layered: FreeKey is already the unique MD5 form of a literal, it is encrypted again
            // with unique TripleDES, and the whole record is then encrypted with unique TripleDES
            // and saved as Base64 text.
            SignResultType srt = new SignResultType();
            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true);
            if (regKey != null)
            {
                ProductDefaultType mwdt = null;
                string valueOfKey = regKey.GetValue(keyName) as string;
                // When the value exists, the record is kept, only its level changes, and the
                // result is Updated. A subkey without this value is not written to, and srt keeps
                // its default state.
                if (valueOfKey != null)
                {
                    byte[] data = Convert.FromBase64String(valueOfKey);
                    mwdt = GetDecDataFromEncByte(data, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    mwdt.ProductTypeKey = GetEncStringFromDecString(FreeKey, EnumEncKeyType.TripleDES, true);

                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);
                    srt.SignResultState = EnumSignResultState.Updated;
                }
            }
            else
            {
                // When there is no subkey yet, it is created and given a default record at the
                // free level, and the result is Created.
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regSubkey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                ProductDefaultType mwdt = new ProductDefaultType();
                mwdt.ProductTypeKey = GetEncStringFromDecString(FreeKey, EnumEncKeyType.TripleDES, true);
                byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                string bx1 = Convert.ToBase64String(bx);
                regKey.SetValue(keyName, bx1);
                srt.SignResultState = EnumSignResultState.Created;
            }
            return srt;
        }

        /// <summary>
        /// 정식버전 서명 키를 생성합니다.
        /// </summary>
        /// <returns></returns>
        /// <param name="regSubkey">레지스트리 서브키</param>
        public static SignResultType SetGenuineSignKeyReg(string regSubkey, string keyName)
        {
            // Same flow as SetFreeSignKeyReg but with GenuineKey. Unlike the parameterless
            // overload it does not read IsUninstalled, so an uninstalled record is raised to
            // genuine here.
            SignResultType srt = new SignResultType();
            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true);
            if (regKey != null)
            {
                ProductDefaultType mwdt = null;
                string valueOfKey = regKey.GetValue(keyName) as string;
                if (valueOfKey != null)
                {
                    byte[] data = Convert.FromBase64String(valueOfKey);
                    mwdt = GetDecDataFromEncByte(data, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    mwdt.ProductTypeKey = GetEncStringFromDecString(GenuineKey, EnumEncKeyType.TripleDES, true);
                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);
                    srt.SignResultState = EnumSignResultState.Updated;
                }
            }
            else
            {
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regSubkey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                ProductDefaultType mwdt = new ProductDefaultType();
                mwdt.ProductTypeKey = GetEncStringFromDecString(GenuineKey, EnumEncKeyType.TripleDES, true);
                byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                string bx1 = Convert.ToBase64String(bx);
                regKey.SetValue(keyName, bx1);
                srt.SignResultState = EnumSignResultState.Created;
            }
            return srt;
        }

        /// <summary>
        /// 체험판 서명 키를 갱신합니다.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        /// <param name="regSubkey">레지스트리 서브키</param>
        public static SignResultType SetTrialSignKeyReg(string regSubkey, string keyName, int value, EnumTimeType type)
  {
            // In this overload, value and type are used only when the subkey is missing; an
            // existing record keeps its own times.
            SignResultType srt = new SignResultType();
            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true);
            if (regKey != null)
            {
                ProductDefaultType mwdt = null;

                string valueOfKey = regKey.GetValue(keyName) as string;
                if (valueOfKey != null)
                {
                    byte[] data = Convert.FromBase64String(valueOfKey);
                    mwdt = GetDecDataFromEncByte(data, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    // ProductTypeKey is decrypted back to its MD5 form so it can be compared with
                    // FreeKey. Only a free-level record moves to trial here, while the
                    // parameterless overload also accepts trial and genuine records.
                    string ptk = GetDecStringFromEncString(mwdt.ProductTypeKey, EnumDecKeyType.TripleDES, true);
                    if (ptk == FreeKey)
                    {
                        mwdt.ProductTypeKey = GetEncStringFromDecString(TrialKey, EnumEncKeyType.TripleDES, true);
                        //처음 적용할 때 한 번만 초기화를 해준다.
                        if (string.IsNullOrEmpty(mwdt.LimitTime))
                        {
                            // The window is a fixed 30 days: AddDays(30) adds 30 × 864,000,000,000
                            // = 25,920,000,000,000 ticks to the current tick count. CurrentTime is
                            // set to now so that a later check, made at a greater tick count, does
                            // not report CheatTime.
                            mwdt.CurrentTime = DateTime.Now.Ticks.ToString();
                            mwdt.LimitTime = DateTime.Now.AddDays(30).Ticks.ToString();
                        }
                    }
                    // LeftTime comes from the record's own GetLeftTime and is reported even when
                    // the level did not change; the record is re-encrypted and rewritten in both
                    // cases.
                    srt.LeftTime = mwdt.GetLeftTime();
                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);
                    srt.SignResultState = EnumSignResultState.Updated;
                }
            }
            else
            {
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regSubkey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                // A new trial record gets its window from the constructor with value and type, and
                // LeftTime is derived separately from the same pair.
                ProductDefaultType mwdt = new ProductDefaultType(value, type);
                mwdt.ProductTypeKey = GetEncStringFromDecString(TrialKey, EnumEncKeyType.TripleDES, true);
                byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                string bx1 = Convert.ToBase64String(bx);
                regKey.SetValue(keyName, bx1);
                srt.SignResultState = EnumSignResultState.Created;
                srt.LeftTime = GetLeftTime(value, type);
            }
            return srt;
        }

        public static bool SetProductType(string regSubkey,string keyName, string decString)
  {
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
            {
                // decString is stored as given after unique TripleDES encryption, so passing
                // FreeKey, TrialKey or GenuineKey sets the level that SetTrialSignKeyReg and
                // GetCurrentProductType read. A missing value makes Convert.FromBase64String throw
                // ArgumentNullException.
                if (regKey != null)
                {
                    byte[] m = Convert.FromBase64String(regKey.GetValue(keyName) as string);
                    ProductDefaultType mwdt = GetDecDataFromEncByte(m, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    mwdt.ProductTypeKey = GetEncStringFromDecString(decString, EnumEncKeyType.TripleDES, true);
                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    regKey.SetValue(keyName, Convert.ToBase64String(bx));
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 사용자 커스텀 키를 갱신합니다.
        /// </summary>
        /// <returns></returns>
        /// <param name="regSubkey">레지스트리 서브키</param>
        public static SignResultType UpdateCustomKey(string regSubkey, string okeyName, object customObject)
  {
            SignResultType srt = new SignResultType();
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
            {
                // The object is encrypted before the subkey test, so that work is done even when
                // the result is NotFound. This method never creates the subkey, and its okeyName
                // parameter hides the static field of the same name.
                byte[] bx = GetEncByteFromDecData(customObject, EnumEncKeyType.TripleDES, true);
                string bx1 = Convert.ToBase64String(bx);
                if (regKey != null)
                {
                    regKey.SetValue(okeyName, bx1);
                    srt.SignResultState = EnumSignResultState.Updated;
                }
                else
                {
                    srt.SignResultState = EnumSignResultState.NotFound;
                }
            }
            return srt;
        }

        /// <summary>
        /// 레지스트리 키에 커스텀 객체를 얻어냅니다.
        /// </summary>
        /// <returns></returns>
        /// <param name="regSubkey">레지스트리 서브키</param>
        public static object GetCustomObjectFormRegKey(string regSubkey, string okeyName)
  {
            SignResultType srt = new SignResultType();
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
            {
                // Returns the decrypted object, or null when the subkey or the value is missing or
                // empty; the caller casts it to its own type.
                if (regKey != null)
                {
                    string sobject = regKey.GetValue(okeyName) as string;
                    if (!String.IsNullOrEmpty(sobject))
                    {
                        byte[] obody = Convert.FromBase64String(sobject);
                        return GetDecDataFromEncByte(obody, EnumDecKeyType.TripleDES, true);
                    }
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// 라이센스 키를 갱신합니다.
        /// </summary>
        /// <param name="regSubkey">레지스트리 서브키</param>
        public static bool UpdateLicenseKey(string regSubkey, string keyName, string key)
  {
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
            {
                // Replaces the LicenseKey of the existing record with key, encrypted by unique
                // TripleDES, and rewrites the record; other fields are kept. Unlike the
                // parameterless overload, a missing subkey gives false and nothing is created.
                if (regKey != null)
                {
                    string eStringOnRegKey = regKey.GetValue(keyName) as string;

                    byte[] a1 = Convert.FromBase64String(eStringOnRegKey);
                    ProductDefaultType mwdt = GetDecDataFromEncByte(a1, EnumDecKeyType.TripleDES, true) as ProductDefaultType;

                    mwdt.LicenseKey = GetEncStringFromDecString(key, EnumEncKeyType.TripleDES, true);
                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 현재 라이센스 키를 반환합니다.
        /// </summary>
        /// <returns></returns>
        /// <param name="regSubkey">레지스트리 서브키</param>
        public static string GetCurrentLicenseKey(string regSubkey, string keyName)
  {
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
            {
                if (regKey != null)
                {
                    // Reads the record and removes the inner TripleDES layer, returning the
                    // licence key as it was given to UpdateLicenseKey. Returns null when the
                    // subkey is missing or the record has no key. A missing value throws
                    // ArgumentNullException from FromBase64String.
                    string ls = regKey.GetValue(keyName) as string;
                    byte[] lsb = Convert.FromBase64String(ls);
                    ProductDefaultType mwdt = GetDecDataFromEncByte(lsb, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    if (!String.IsNullOrEmpty(mwdt.LicenseKey))
                    {
                        return GetDecStringFromEncString(mwdt.LicenseKey, EnumDecKeyType.TripleDES, true);
                    }
                    return null;
                }
                return null;
            }
        }

        public static string GetCurrentProductType(string regSubkey, string keyName)
        {
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
  {
                if (regKey != null)
                {
                    // Returns the decrypted ProductTypeKey, which is in the MD5 form held by
                    // FreeKey, TrialKey or GenuineKey, so it can be compared directly with those
                    // properties.
                    string ls = regKey.GetValue(keyName) as string;
                    byte[] lsb = Convert.FromBase64String(ls);
                    ProductDefaultType mwdt = GetDecDataFromEncByte(lsb, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    if (!String.IsNullOrEmpty(mwdt.ProductTypeKey))
                    {
                        return GetDecStringFromEncString(mwdt.ProductTypeKey, EnumDecKeyType.TripleDES, true);
                    }
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 서명을 체크합니다.
        /// </summary>
        /// <param name="regSubkey">레지스트리 서브키</param>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public static SignResultType CheckSignReg(string regSubkey, string keyName)
  {
            SignResultType srt = new SignResultType();
            ProductDefaultType mwdt = null;
            using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
            {
                // A missing subkey gives NotFound. A missing value makes FromBase64String throw
                // ArgumentNullException before the try, so that exception reaches the caller,
                // while errors inside the try all become Copied.
                if (key == null)
                {
                    srt.SignResultState = EnumSignResultState.NotFound;
                }
                else
                {
                    string object_str = key.GetValue(keyName) as string;
                    byte[] object_byte = Convert.FromBase64String(object_str);
                    try
                    {
                        mwdt = GetDecDataFromEncByte(object_byte, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                        // No licence key means the free level. A key equal to the value
                        // CryptionCommon.GELKWM returns for a StringLookup.aex entry returns
                        // GenuineChecked at once, skipping the time window and the CurrentTime
                        // refresh. This overload does not consult IsUninstalled.
                        if (string.IsNullOrEmpty(mwdt.LicenseKey))
                        {
                            srt.SignResultState = EnumSignResultState.FreeChecked;
                        }
                        else
                        {
                            if (mwdt.LicenseKey == CryptionCommon.GELKWM(StringLookup.aex(115984331)))
                            {
                                srt.SignResultState = EnumSignResultState.GenuineChecked;
                                return srt;
                            }
                            else
                            {
                                srt.SignResultState = EnumSignResultState.FreeChecked;
                            }
                        }
                        #region 시간 체크 하기
                        // The window is checked only when LimitTime is not null, so an empty
                        // string reaches Int64.Parse, throws FormatException and is reported as
                        // Copied. The comparison rules are those of CheckSignFile, with
                        // TrialChecked in place of GenuineChecked.
                        if (mwdt.LimitTime != null)
                        {
                            long limitTime = Int64.Parse(mwdt.LimitTime);
                            long recentTime = Int64.Parse(mwdt.CurrentTime);

                            DateTime now = DateTime.Now;
                            if (now.Ticks <= recentTime)
                            {
                                srt.SignResultState = EnumSignResultState.CheatTime;
                            }
                            else if (now.Ticks >= limitTime)
                            {
                                srt.SignResultState = EnumSignResultState.Timeout;
                            }
                            else
                            {
                                srt.SignResultState = EnumSignResultState.TrialChecked;
                                srt.LeftTime = mwdt.GetLeftTime();
                            }

                            if (srt.SignResultState != EnumSignResultState.CheatTime)
                            {
                                // Rewrites the record with the current clock through the private
                                // registry UpdateCurrentTime. A false result there means the
                                // subkey could not be opened, and that is reported as NotFound.
                                if (!UpdateCurrentTime(regSubkey, keyName, mwdt))
                                {
                                    srt.SignResultState = EnumSignResultState.NotFound;
                                }
                            }
                        }
                        else
                        {
                            srt.SignResultState = EnumSignResultState.FreeChecked;
                        }
                        #endregion

                    }
                    catch
                    {
                        // Any failure in decryption, casting, parsing or rewriting is reported as
                        // Copied, the same state CheckSignFile gives for a record written on
                        // another machine.
                        srt.SignResultState = EnumSignResultState.Copied;
                    }
                }
            }
            return srt;
        }

        /// <summary>
        /// 최근시간 갱신하기
        /// </summary>
        private static bool UpdateCurrentTime(string regSubkey, string keyName, ProductDefaultType mwdt)
  {
            // Changes mwdt in place and writes the whole re-encrypted record; returns false when
            // the subkey cannot be opened.
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
            {
                if (regKey != null)
                {
                    mwdt.CurrentTime = DateTime.Now.Ticks.ToString();
                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);
                    return true;
                }
                return false;
            }
        }

        public static bool AddLimitTime(string regSubkey, string keyName, int value, EnumTimeType type)
  {
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
            {
                // Read-modify-write of the stored record through its aoj method. A missing value
                // throws ArgumentNullException, and a result that is not a ProductDefaultType
                // makes the aoj call throw NullReferenceException.
                if (regKey != null)
                {

                    string regValueString = regKey.GetValue(keyName) as string;

                    byte[] data = Convert.FromBase64String(regValueString);
                    ProductDefaultType mwdt = GetDecDataFromEncByte(data, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    mwdt.aoj(value, type);

                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);
                    return true;
                }
                return false;
            }
        }

        public static bool SetLimitTime(string regSubkey, string keyName, int value, EnumTimeType type)
        {
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
  {
                // Writes a newly built record over the value. The previous record is not read, so
                // its level, licence key and IsUninstalled flag are not copied into the new one.
                if (regKey != null)
                {
                    ProductDefaultType mwdt = new ProductDefaultType(value, type);
                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);

                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 사인을 삭제합니다.
        /// </summary>
        public static SignResultType DeleteSignReg(string regSubkey)
  {
            // Deletes the whole subkey, including the record value and any custom object.
            // RegistryKey.DeleteSubKey throws InvalidOperationException if the subkey has child
            // subkeys.
            SignResultType srt = new SignResultType();
            //레지스트리 서브키 오픈
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
            {
                //존재하는지 체크 - 이중체크 수행
                if (regKey != null)
                {
                    //서브키 삭제
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(regSubkey);
                    srt.SignResultState = EnumSignResultState.Deleted;
                }
                else
                {
                    srt.SignResultState = EnumSignResultState.NotFound;
                }

                return srt;
            }
        }

        /// <summary>
        /// 라이센스를 해제합니다.
        /// </summary>
        /// <param name="regSubkey"></param>
        public static bool Uninstall(string regSubkey, string keyName)
  {
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
            {
                // A record holding the GELKWM-derived licence key is flagged IsUninstalled, and
                // every record then loses its licence key. This overload leaves ProductTypeKey
                // alone and, unlike the parameterless one, does not call SetRegistryValue.
                if (regKey != null)
                {
                    string regValueString = regKey.GetValue(keyName) as string;
                    byte[] data = Convert.FromBase64String(regValueString);
                    ProductDefaultType mwdt = GetDecDataFromEncByte(data, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    if (mwdt.LicenseKey == CryptionCommon.GELKWM(StringLookup.aex(115984331)))
                    {
                        mwdt.IsUninstalled = true;
                    }
                    mwdt.LicenseKey = null;

                    //새 데이터 갱신
                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    regKey.SetValue(keyName, Convert.ToBase64String(bx));
                    return true;
                }
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 프리버전 서명 키를 생성합니다.
        /// </summary>
        /// <returns></returns>
        public static SignResultType SetFreeSignKeyReg()
  {
            // Same steps as the overload taking regSubkey and keyName, with both values taken from
            // the static fields.
            string regSubkey = registrySubkey;
            string keyName = okeyName;
            SignResultType srt = new SignResultType();
            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true);
            if (regKey != null)
            {
                ProductDefaultType mwdt = null;
                string valueOfKey = regKey.GetValue(keyName) as string;
                if (valueOfKey != null)
                {
                    byte[] data = Convert.FromBase64String(valueOfKey);
                    mwdt = GetDecDataFromEncByte(data, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    mwdt.ProductTypeKey = GetEncStringFromDecString(FreeKey, EnumEncKeyType.TripleDES, true);

                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);
                    srt.SignResultState = EnumSignResultState.Updated;
                }
            }
            else
            {
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regSubkey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                ProductDefaultType mwdt = new ProductDefaultType();
                mwdt.ProductTypeKey = GetEncStringFromDecString(FreeKey, EnumEncKeyType.TripleDES, true);
                byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                string bx1 = Convert.ToBase64String(bx);
                regKey.SetValue(keyName, bx1);
                srt.SignResultState = EnumSignResultState.Created;
            }
            return srt;
        }

        /// <summary>
        /// 정식버전 서명 키를 생성합니다.
        /// </summary>
        /// <returns></returns>
        public static SignResultType SetGenuineSignKeyReg()
  {
            // Uses the static subkey and value name; the record is handled as in the overload with
            // arguments except for the IsUninstalled test below.
            string regSubkey = registrySubkey;
            string keyName = okeyName;
            SignResultType srt = new SignResultType();
            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true);
            if (regKey != null)
            {
                ProductDefaultType mwdt = null;
                string valueOfKey = regKey.GetValue(keyName) as string;
                if (valueOfKey != null)
                {
                    byte[] data = Convert.FromBase64String(valueOfKey);
                    mwdt = GetDecDataFromEncByte(data, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    // A record flagged IsUninstalled by Uninstall or CreateLockSetting stays at
                    // the free level and only other records move to genuine; both cases report
                    // Updated.
                    if (mwdt.IsUninstalled)
                    {
                        mwdt.ProductTypeKey = GetEncStringFromDecString(FreeKey, EnumEncKeyType.TripleDES, true);
                    }
                    else
                    {
                        mwdt.ProductTypeKey = GetEncStringFromDecString(GenuineKey, EnumEncKeyType.TripleDES, true);
                    }
                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);
                    srt.SignResultState = EnumSignResultState.Updated;
                }
            }
            else
            {
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regSubkey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                ProductDefaultType mwdt = new ProductDefaultType();
                mwdt.ProductTypeKey = GetEncStringFromDecString(GenuineKey, EnumEncKeyType.TripleDES, true);
                byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                string bx1 = Convert.ToBase64String(bx);
                regKey.SetValue(keyName, bx1);
                srt.SignResultState = EnumSignResultState.Created;
            }
            return srt;
        }

        /// <summary>
        /// 체험판 서명 키를 갱신합니다.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static SignResultType SetTrialSignKeyReg(int value, EnumTimeType type)
  {
            string regSubkey = registrySubkey;
            string keyName = okeyName;
            SignResultType srt = new SignResultType();
            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true);
            if (regKey != null)
            {
                ProductDefaultType mwdt = null;

                string valueOfKey = regKey.GetValue(keyName) as string;
                if (valueOfKey != null)
                {
                    byte[] data = Convert.FromBase64String(valueOfKey);
                    mwdt = GetDecDataFromEncByte(data, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    string ptk = GetDecStringFromEncString(mwdt.ProductTypeKey, EnumDecKeyType.TripleDES, true);
                    // Any of the three known levels, genuine included, is reset to trial. A
                    // ProductTypeKey matching none of them is left as it is, but the record is
                    // still rewritten and reported Updated.
                    if (ptk == FreeKey || ptk == TrialKey || ptk == GenuineKey)
                    {
                        mwdt.ProductTypeKey = GetEncStringFromDecString(TrialKey, EnumEncKeyType.TripleDES, true);

                        // The 30-day window is set only if the record has none yet, so repeated
                        // calls do not extend an existing trial; value and type matter only when
                        // the subkey is created below.
                        if (string.IsNullOrEmpty(mwdt.LimitTime))
                        {
                            mwdt.CurrentTime = DateTime.Now.Ticks.ToString();
                            mwdt.LimitTime = DateTime.Now.AddDays(30).Ticks.ToString();
                        }
                    }
                    srt.LeftTime = mwdt.GetLeftTime();
                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);
                    srt.SignResultState = EnumSignResultState.Updated;
                }
            }
            else
            {
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regSubkey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                ProductDefaultType mwdt = new ProductDefaultType(value, type);
                mwdt.ProductTypeKey = GetEncStringFromDecString(TrialKey, EnumEncKeyType.TripleDES, true);
                byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                string bx1 = Convert.ToBase64String(bx);
                regKey.SetValue(keyName, bx1);
                srt.SignResultState = EnumSignResultState.Created;
                srt.LeftTime = GetLeftTime(value, type);
            }
            // regKey comes from OpenSubKey or CreateSubKey with no using block around it, so it is
            // closed here, and any error from Close is ignored.
            try
            {
                regKey.Close();
            }
            catch
            {

            }
            return srt;
        }

        public static bool SetProductType(string decString)
  {
            string regSubkey = registrySubkey;
            string keyName = okeyName;
            // Same as the overload taking regSubkey and keyName, but the key is closed explicitly
            // rather than through using; false is returned when the subkey is missing.
            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true);
            if (regKey != null)
            {
                byte[] m = Convert.FromBase64String(regKey.GetValue(keyName) as string);
                ProductDefaultType mwdt = GetDecDataFromEncByte(m, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                mwdt.ProductTypeKey = GetEncStringFromDecString(decString, EnumEncKeyType.TripleDES, true);
                byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                regKey.SetValue(keyName, Convert.ToBase64String(bx));
                try
                {
                    regKey.Close();
                }
                catch
                {

                }
                return true;
            }
            try
            {
                regKey.Close();
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// 라이센스를 해제합니다.
        /// </summary>
        public static bool Uninstall()
  {
            string regSubkey = registrySubkey;
            string keyName = okeyName;
            // SetRegistryValue runs first and increments the counter value kept beside the record,
            // before the record itself is read. UsersKeySyncToCurrentUserKey compares this counter
            // with its HKEY_USERS copy.
            SetRegistryValue();
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
            {
                if (regKey != null)
                {
                    string regValueString = regKey.GetValue(keyName) as string;
                    byte[] data = Convert.FromBase64String(regValueString);
                    ProductDefaultType mwdt = GetDecDataFromEncByte(data, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    // Only a record holding the GELKWM-derived key is dropped to free and flagged
                    // IsUninstalled, which later stops SetGenuineSignKeyReg() and CheckSignReg()
                    // from treating it as genuine; any other licence key is just cleared.
                    if (mwdt.LicenseKey != null)
                    {
                        if (mwdt.LicenseKey == CryptionCommon.GELKWM(StringLookup.aex(115984331)))
                        {
                            //Free로 초기화..
                            mwdt.IsUninstalled = true;
                            mwdt.ProductTypeKey = GetEncStringFromDecString(FreeKey, EnumEncKeyType.TripleDES, true);
                        }
                    }
                    mwdt.LicenseKey = null;

                    //새 데이터 갱신
                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    regKey.SetValue(keyName, Convert.ToBase64String(bx));
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 사용자 커스텀 키를 갱신합니다.
        /// </summary>
        /// <param name="customObject"></param>
        /// <returns></returns>
        public static SignResultType UpdateCustomKey(object customObject)
  {
            // These locals shadow the static fields and hold the same values. As in the other
            // overload, the subkey is not created, so NotFound is returned when it does not exist.
            string registrySubkey = Cryption.registrySubkey;
            string customKeyname = Cryption.customKeyname;

            SignResultType srt = new SignResultType();
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registrySubkey, true))
            {
                byte[] bx = GetEncByteFromDecData(customObject, EnumEncKeyType.TripleDES, true);
                string bx1 = Convert.ToBase64String(bx);
                if (regKey != null)
                {
                    regKey.SetValue(customKeyname, bx1);
                    srt.SignResultState = EnumSignResultState.Updated;
                }
                else
                {
                    srt.SignResultState = EnumSignResultState.NotFound;
                }
            }
            return srt;
        }

        /// <summary>
        /// 커스텀 객체 레지스트리 값에서 읽어오는 함수
        /// </summary>
        /// <returns></returns>
        public static object GetCustomObjectFormRegKey()
  {
            // Reads the custom object stored by UpdateCustomKey(object); returns null when the
            // subkey or the value is absent or empty.
            string registrySubkey = Cryption.registrySubkey;
            string customKeyname = Cryption.customKeyname;

            SignResultType srt = new SignResultType();
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registrySubkey, true))
            {
                if (regKey != null)
                {
                    string sobject = regKey.GetValue(customKeyname) as string;
                    if (!String.IsNullOrEmpty(sobject))
                    {
                        byte[] obody = Convert.FromBase64String(sobject);
                        return GetDecDataFromEncByte(obody, EnumDecKeyType.TripleDES, true);
                    }
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// 라이센스키를 업데이트 합니다.
        /// </summary>
        /// <param name="key"></param>
        public static bool UpdateLicenseKey(string key)
        {
            // Every exception, including a missing value or one that does not decrypt, is caught
            // and reported as false.
            try
            {
                string registrySubkey = Cryption.registrySubkey;
                string keyName = okeyName;

                RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registrySubkey, true);
                // With an existing subkey the current record is updated in place; if the value
                // under it is missing, FromBase64String throws and false is returned.
                if (regKey != null)
                {
                    string eStringOnRegKey = regKey.GetValue(keyName) as string;

                    byte[] a1 = Convert.FromBase64String(eStringOnRegKey);
                    ProductDefaultType mwdt = GetDecDataFromEncByte(a1, EnumDecKeyType.TripleDES, true) as ProductDefaultType;

                    mwdt.LicenseKey = GetEncStringFromDecString(key, EnumEncKeyType.TripleDES, true);
                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);
                    return true;
                }

                // With no subkey, a new default record holding only the encrypted key is built.
                ProductDefaultType mwdt1 = new ProductDefaultType();
                mwdt1.LicenseKey = GetEncStringFromDecString(key, EnumEncKeyType.TripleDES, true);
                byte[] bx2 = GetEncByteFromDecData(mwdt1, EnumEncKeyType.TripleDES, true);
                string bx12 = Convert.ToBase64String(bx2);
                // Made once the record is encrypted, so a key that fails leaves no empty record.
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(registrySubkey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                regKey.SetValue(keyName, bx12);
                return true;
            }
            catch (Exception)
            {

            }
            return false;
        }

        /// <summary>
        /// 현재 라이센스 키 반환
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentLicenseKey()
  {
            // Parameterless form of GetCurrentLicenseKey, using the static subkey and value name,
            // with the same null and exception cases.
            string registrySubkey = Cryption.registrySubkey;
            string keyName = okeyName;

            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registrySubkey, true))
            {
                if (regKey != null)
                {
                    string ls = regKey.GetValue(keyName) as string;
                    byte[] lsb = Convert.FromBase64String(ls);
                    ProductDefaultType mwdt = GetDecDataFromEncByte(lsb, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    if (!String.IsNullOrEmpty(mwdt.LicenseKey))
                    {
                        return GetDecStringFromEncString(mwdt.LicenseKey, EnumDecKeyType.TripleDES, true);
                    }
                    return null;
                }
                return null;
            }
        }

        public static string GetCurrentProductType()
  {
            // The catch rethrows, so exceptions reach the caller as in the other overload. Null is
            // returned when the subkey is missing or ProductTypeKey is empty.
            try
            {
                string registrySubkey = Cryption.registrySubkey;
                string keyName = okeyName;

                using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registrySubkey, true))
                {
                    if (regKey != null)
                    {
                        string ls = regKey.GetValue(keyName) as string;
                        byte[] lsb = Convert.FromBase64String(ls);
                        ProductDefaultType mwdt = GetDecDataFromEncByte(lsb, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                        if (!String.IsNullOrEmpty(mwdt.ProductTypeKey))
                        {
                            return GetDecStringFromEncString(mwdt.ProductTypeKey, EnumDecKeyType.TripleDES, true);
                        }
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return null;
        }

        #region 라이센스 서명 체크 하기(레지스트리를 이용하는 방식)
        /// <summary>
        /// 서명을 체크합니다.
        /// </summary>
        /// <returns></returns>
        public static SignResultType CheckSignReg()
  {
            // Parameterless check against the static subkey. Its flow matches
            // CheckSignReg(regSubkey, keyName) except for the IsUninstalled test below.
            string registrySubkey = Cryption.registrySubkey;
            string keyName = okeyName;
            SignResultType srt = new SignResultType();

            ProductDefaultType mwdt = null;
            using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registrySubkey, true))
            {
                if (key == null)
                {
                    srt.SignResultState = EnumSignResultState.NotFound;
                }
                else
                {
                    string object_str = key.GetValue(keyName) as string;
                    byte[] object_byte = Convert.FromBase64String(object_str);
                    try
                    {
                        mwdt = GetDecDataFromEncByte(object_byte, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                        if (string.IsNullOrEmpty(mwdt.LicenseKey))
                        {
                            srt.SignResultState = EnumSignResultState.FreeChecked;
                        }
                        else
                        {
                            // A matching licence key counts as genuine only while IsUninstalled is
                            // false. An uninstalled record that holds the key falls through to the
                            // free level and the time window.
                            if (!mwdt.IsUninstalled && mwdt.LicenseKey == CryptionCommon.GELKWM(StringLookup.aex(115984331)))
                            {
                                srt.SignResultState = EnumSignResultState.GenuineChecked;
                                return srt;
                            }
                            else
                            {
                                srt.SignResultState = EnumSignResultState.FreeChecked;
                            }
                        }

                        #region 시간 체크 하기
                        // A record without a LimitTime ends at FreeChecked. TrialChecked needs the
                        // clock to be strictly after CurrentTime and strictly before LimitTime.
                        if (mwdt.LimitTime != null)
                        {
                            long limitTime = Int64.Parse(mwdt.LimitTime);
                            long recentTime = Int64.Parse(mwdt.CurrentTime);

                            DateTime now = DateTime.Now;
                            if (now.Ticks <= recentTime)
                            {
                                srt.SignResultState = EnumSignResultState.CheatTime;
                            }
                            else if (now.Ticks >= limitTime)
                            {
                                srt.SignResultState = EnumSignResultState.Timeout;
                            }
                            else
                            {
                                srt.SignResultState = EnumSignResultState.TrialChecked;
                                srt.LeftTime = mwdt.GetLeftTime();
                            }

                            if (srt.SignResultState != EnumSignResultState.CheatTime)
                            {
                                // Refreshes CurrentTime through the private parameterless
                                // UpdateCurrentTime, which reopens the same subkey. This also runs
                                // after Timeout, so an expired record keeps recording checks.
                                if (!UpdateCurrentTime(mwdt))
                                {
                                    srt.SignResultState = EnumSignResultState.NotFound;
                                }
                            }
                        }
                        else
                        {
                            srt.SignResultState = EnumSignResultState.FreeChecked;
                        }
                        #endregion

                    }
                    catch
                    {
                        srt.SignResultState = EnumSignResultState.Copied;
                    }
                }
            }
            return srt;
        }

        /// <summary>
        /// 최근시간 갱신하기
        /// </summary>
        private static bool UpdateCurrentTime(ProductDefaultType mwdt)
  {
            // Writes mwdt, already changed in place, to the static subkey and value name.
            string regSubkey = registrySubkey;
            string keyName = okeyName;

            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
            {
                if (regKey != null)
                {
                    mwdt.CurrentTime = DateTime.Now.Ticks.ToString();
                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);
                    return true;
                }
                return false;
            }
        }

        public static bool AddLimitTime(int value, EnumTimeType type)
  {
            // Static-subkey form of AddLimitTime(regSubkey, keyName, value, type), with the same
            // exception cases.
            string regSubkey = registrySubkey;
            string keyName = okeyName;

            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
            {
                if (regKey != null)
                {

                    string regValueString = regKey.GetValue(keyName) as string;

                    byte[] data = Convert.FromBase64String(regValueString);
                    ProductDefaultType mwdt = GetDecDataFromEncByte(data, EnumDecKeyType.TripleDES, true) as ProductDefaultType;
                    mwdt.aoj(value, type);

                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);
                    return true;
                }
                return false;
            }
        }

        public static bool SetLimitTime(int value, EnumTimeType type)
        {
            // Replaces the stored record with a new one built from value and type, as
            // SetLimitTime(regSubkey, keyName, value, type) does.
            string regSubkey = registrySubkey;
            string keyName = okeyName;

            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regSubkey, true))
  {
                if (regKey != null)
                {
                    ProductDefaultType mwdt = new ProductDefaultType(value, type);
                    byte[] bx = GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true);
                    string bx1 = Convert.ToBase64String(bx);
                    regKey.SetValue(keyName, bx1);

                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 사인을 삭제합니다.
        /// </summary>
        public static SignResultType DeleteSignReg()
  {
            // Removes the static subkey from HKEY_CURRENT_USER, together with the record, the
            // custom object and the counter value kept in it.
            string registrySubkey = Cryption.registrySubkey;

            SignResultType srt = new SignResultType();
            //레지스트리 서브키 오픈
            using (RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registrySubkey, true))
            {
                //존재하는지 체크 - 이중체크 수행
                if (regKey != null)
                {
                    //서브키 삭제
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(registrySubkey);
                    srt.SignResultState = EnumSignResultState.Deleted;
                }
                else
                {
                    srt.SignResultState = EnumSignResultState.NotFound;
                }

                return srt;
            }
        }

        /// <summary>
        /// 사인을 삭제합니다.
        /// </summary>
        public static SignResultType DeleteUserSignReg()
  {
            // Works under HKEY_USERS with registrySubkey as the whole path, whereas
            // CreateLockSetting and UsersKeySyncToCurrentUserKey put a further StringLookup.aex
            // entry in front of it.
            string registrySubkey = Cryption.registrySubkey;

            SignResultType srt = new SignResultType();
            //레지스트리 서브키 오픈
            using (RegistryKey regKey = Microsoft.Win32.Registry.Users.OpenSubKey(registrySubkey, true))
            {
                //존재하는지 체크 - 이중체크 수행
                if (regKey != null)
                {
                    //서브키 삭제
                    Microsoft.Win32.Registry.Users.DeleteSubKey(registrySubkey);
                    srt.SignResultState = EnumSignResultState.Deleted;
                }
                else
                {
                    srt.SignResultState = EnumSignResultState.NotFound;
                }

                return srt;
            }
        }
        #endregion

        #region 라이센스 기간 관련처리(갱신)

        /// <summary>
        /// 남은 시간을 얻어냅니다.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static TimeSpan GetLeftTime(int value, EnumTimeType type)
  {
            // Measures the span by adding value units to one captured now and subtracting it
            // again, so calendar units follow real month and year lengths. Example: Month with
            // value 1 from the 31st, when the next month has 30 days, clamps to the 30th and gives
            // 30 days; Days with value 3 gives exactly three days.
            DateTime now = DateTime.Now;
            switch (type)
            {
                case EnumTimeType.Second:
                    return now.AddSeconds(value) - now;
                case EnumTimeType.Minute:
                    return now.AddMinutes(value) - now;
                case EnumTimeType.Hour:
                    return now.AddHours(value) - now;
                case EnumTimeType.Days:
                    return now.AddDays(value) - now;
                case EnumTimeType.Month:
                    return now.AddMonths(value) - now;
                case EnumTimeType.Year:
                    return now.AddYears(value) - now;
                // An unknown type gives a zero span and a negative value gives a negative span. A
                // result outside DateTime's range makes the Add call throw
                // ArgumentOutOfRangeException.
                default:
                    return new TimeSpan();
            }
        }
        #endregion

        /// <summary>
        /// User에 설정된 키들을 CurrentUser로 복사하기 
        /// </summary>
        public static void UsersKeySyncToCurrentUserKey()
  {
            RegistryKey regkey;
            string s1, s2, s3;

            // The source is a read-only key under HKEY_USERS at a StringLookup.aex prefix plus
            // registrySubkey, the same path CreateLockSetting writes. s1 holds the record, s2 the
            // custom object and s3 the counter that SetRegistryValue maintains.
            RegistryKey userkey = Microsoft.Win32.Registry.Users.OpenSubKey(StringLookup.aex(115983933) + Cryption.registrySubkey);
            s1 = string.Empty;
            s2 = string.Empty;
            s3 = string.Empty;
            if (userkey != null)
            {
                s1 = userkey.GetValue(Cryption.okeyName) as string;
                s2 = userkey.GetValue(Cryption.customKeyname) as string;
                s3 = userkey.GetValue(StringLookup.aex(115983885)) as string;

                regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Cryption.registrySubkey, true);
                // When the current user has no subkey, it is created and each non-empty source
                // value is copied unchanged.
                if (regkey == null)
                {
                    //사인키 값 설정
                    regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Cryption.registrySubkey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    if (!string.IsNullOrEmpty(s1))
                    {
                        regkey.SetValue(Cryption.okeyName, s1);
                    }
                    if (!string.IsNullOrEmpty(s2))
                    {
                        regkey.SetValue(Cryption.customKeyname, s2);
                    }
                    if (!string.IsNullOrEmpty(s3))
                    {
                        regkey.SetValue(StringLookup.aex(115983885), s3);
                    }
                }
                else
                {
                    // When the subkey exists, the record is copied only if the current counter
                    // differs from the source counter. The record is decrypted and re-encrypted
                    // with the current unique keys before being written, and any failure there is
                    // ignored, even after the counter has already been written.
                    if (!string.IsNullOrEmpty(s1))
                    {
                        try
                        {
                            string r = regkey.GetValue(StringLookup.aex(115983885)) as string;
                            if (r != s3)
                            {
                                regkey.SetValue(StringLookup.aex(115983885), s3);

                                ProductDefaultType mwdt = GetDecDataFromEncByte(Convert.FromBase64String(s1), EnumDecKeyType.TripleDES, true) as ProductDefaultType;

                                string bx = Convert.ToBase64String(GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true));
                                regkey.SetValue(okeyName, bx);
                            }
                        }
                        catch
                        { }
                    }
                    // The custom object is copied only when the current user has none, so an
                    // existing one is never overwritten.
                    if (!string.IsNullOrEmpty(s2) && regkey.GetValue(customKeyname) == null)
                    {
                        regkey.SetValue(Cryption.customKeyname, s2);
                    }
                }
            }
        }

        public static void SetRegistryValue()
  {
            using (RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Cryption.registrySubkey, true))
            {
                if (rk != null)
                {
                    // The counter is kept as a decimal string under the static subkey: an existing
                    // "4" becomes "5", and a missing value is set to a starting StringLookup.aex
                    // value. Convert.ToInt32 throws FormatException for non-numeric text, and the
                    // increment past Int32.MaxValue wraps to a negative number; nothing happens
                    // when the subkey is missing.
                    string s2 = rk.GetValue(StringLookup.aex(115983885)) as string;
                    if (s2 != null)
                    {
                        int i = Convert.ToInt32(s2);
                        i++;
                        rk.SetValue(StringLookup.aex(115983885), i.ToString());
                    }
                    else
                    {
                        rk.SetValue(StringLookup.aex(115983885), StringLookup.aex(115983879));
                    }
                }
            }
        }

        public static void CreateLockSetting()
        {
            string registrySubkey = Cryption.registrySubkey;
            string keyName = okeyName;
            // Creates or opens the HKEY_USERS key that UsersKeySyncToCurrentUserKey copies from,
            // and writes a free-level record flagged IsUninstalled over any record already there.
            // Once synced to the current user, SetGenuineSignKeyReg() keeps such a record free and
            // CheckSignReg() does not report it as genuine.
            using (RegistryKey rk1 = Microsoft.Win32.Registry.Users.CreateSubKey(StringLookup.aex(115983933) + registrySubkey))
  {
                ProductDefaultType mwdt = new ProductDefaultType();
                mwdt.IsUninstalled = true;
                mwdt.ProductTypeKey = GetEncStringFromDecString(FreeKey, EnumEncKeyType.TripleDES, true);
                string bx = Convert.ToBase64String(GetEncByteFromDecData(mwdt, EnumEncKeyType.TripleDES, true));

                rk1.SetValue(keyName, bx);
            }
        }
    }
}
