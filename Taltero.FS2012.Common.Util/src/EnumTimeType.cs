namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// 기간 단위
    /// </summary>
    public enum EnumTimeType
    {
        Second,
        Minute,
        Hour,
        Days,
        Month,
        Year,
    }
}
