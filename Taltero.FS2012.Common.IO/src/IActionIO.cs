using System.Xml.Serialization;

namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// 작업 IO 인터페이스
    /// </summary>
    public interface IActionIO : IIO
    {
        /// <summary>
        /// 읽기 경로
        /// </summary>
        [XmlIgnore]
        string SourcePath { get; set; }

        /// <summary>
        /// 쓰기 경로
        /// </summary>
        [XmlIgnore]
        string DestPath { get; set; }
    }
}
