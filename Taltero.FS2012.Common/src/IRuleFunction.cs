using System.Xml.Serialization;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// 룰에 쓰이는 함수, 조건 등을 클래스화 시키는 인터페이스
    /// </summary>
    public interface IRuleFunction
    {
        /// <summary>
        /// 조건 명칭을 반환한다.
        /// UI 상에 표시되며 로컬라이징된 문구들 중 하나를 반환하여야 한다.
        /// </summary>
        string Name { get;}
        
        /// <summary>
        /// 해당 조건의 대상을 반환한다.
        /// </summary>
        EnumFunctionTarget Target { get; }

        /// <summary>
        /// 함수의 Key 정보
        /// </summary>
        FKeyValuePair<string, string> Key { get; set; }
    }
}
