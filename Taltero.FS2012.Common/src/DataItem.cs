using System.Xml.Serialization;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// 현재는 의미가 없지만 오류 해결을 위하여 작성됨.
    /// </summary>
    public class DataItem
    {

    }
}
