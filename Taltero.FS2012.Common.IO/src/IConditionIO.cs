namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// 조건 IO 인터페이스
    /// </summary>
    public interface IConditionIO : IIO
    {
        /// <summary>
        /// 읽기 경로
        /// </summary>
        string SourcePath { get; set; }
    }
}
