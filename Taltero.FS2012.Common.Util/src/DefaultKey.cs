namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// Keys of Cryption's shared (not unique) mode; no caller in the program uses that mode.
    /// </summary>
    public static class DefaultKey
    {
        public static class Keys
        {
            public static string ASE_KEY = "DefaultKey.ASE.Key";
            public static string ASE_IV = "DefaultKey.ASE.IV";
            public static string DES_KEY = "DefaultKey.DES.Key";
            public static string DES_IV = "DefaultKey.DES.IV";

            // 24 characters: TripleDES takes the key and the IV as ASCII bytes.
            public static string TRIPLE_DES_KEY = "DefaultKey.TripleDES.Key";
            public static string TRIPLE_DES_IV = "TripleIV";

            public static int RSA_DWSIZE = RSA.UNI_SIZE;

            // The repository holds no RSA pair: this machine's shared pair (RSA.GetUniqueKey).
            public static string RSA_PUBLIC_KEY
            {
                get { return RSA.GetUniqueKey(RSA_DWSIZE).PublicKey; }
            }

            public static string RSA_SECRET_KEY
            {
                get { return RSA.GetUniqueKey(RSA_DWSIZE).SecretKey; }
            }
        }
    }
}
