namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// 복호화 타입
    /// </summary>
    public enum EnumDecKeyType
    {
        ASE,
        DES,
        RSA,
        TripleDES,

        // RuleOptions.xml (Core OptionManager) and the saved login name (Forms MainForm): the unique
        // ASE case, keyed by the MAC address alone.
        STYLEWORKER = ASE,
        SP_USER = ASE,
    }
}
