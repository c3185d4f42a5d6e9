namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// 작업 유형 열거형
    /// </summary>
    public enum EnumIOType
    {
        /// <summary>
        /// 파일
        /// </summary>
        File,
        /// <summary>
        /// 디렉토리
        /// </summary>
        Directory
    }
}
