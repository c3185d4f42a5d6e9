using System;
using System.Windows.Forms;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using MoreLinq;
using Taltero.FS2012.Common.Log;

namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// 다이렉토리 점프 Action
    /// 소스패스는 주로 압축 해제위치,
    /// 디스트패스는 주로 셋업이 위치한 곳이 된다. 설치 성공 후 셋업파일이 있는 위치로 점프하는 Action
    /// </summary>
    [Serializable]
    public class ActionIODirectoryJump : AAction, IActionIO
    {
        /// <summary>
        /// Name and Target are computed from code and resources, so they are excluded from XML to
        /// keep the serialized rule independent of the display language.
        /// </summary>
        [XmlIgnore]
        public override string Name
        {
            get { return ResourceManager.GetString("Tool.Display.Rule.DirectoryJump"); }
        }
        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get { return EnumFunctionTarget.Directory; }
        }

        /// <summary>
        /// 액션작동시 이동할 다이렉토리, 최종설정된 상대경로일수 있다.
        /// </summary>
        [XmlIgnore]
        public string DestPath { get; set; }

        /// <summary>
        /// 현재 AAction 객체가 IIO를 상속받지만 대부분 null. 오직 디렉토리를 이동후 그 하위의 파일들을 처리할때 사용된다.
        /// </summary>
        [XmlIgnore]
        public string SourcePath { get; set; }

        /// <summary>
        /// The argument list is built from the localized description string, so every instance
        /// starts with the same argument set.
        /// </summary>
        public ActionIODirectoryJump()
        {
            this.ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIODirectoryJumpDescription"));
        }
        public ActionIODirectoryJump(string dest)
            : this()
        {
            DestPath = dest;
        }

        /// <summary>
        /// The jump does no work itself; the move into DestPath is handled by the caller, which
        /// reads DestPath and SourcePath.
        /// </summary>
        public override void FunctionStart()
        {
        }
    }
}
