namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// 암호화 타입
    /// </summary>
    public enum EnumEncKeyType
    {
        ASE,
        DES,
        MD5,
        RSA,
        TripleDES,

        // RuleOptions.xml (Core OptionManager): the unique ASE case, keyed by the MAC address alone.
        STYLEWORKER = ASE,
    }
}
