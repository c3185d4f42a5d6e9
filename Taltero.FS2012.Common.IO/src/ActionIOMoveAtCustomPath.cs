/*
 * Moves a source file to a destination resolved from the rule's path arguments. ChangedPath
 * resolves and caches that destination from the path-list result, the configured DestPath and the
 * work's DestPath. As a side effect it reads the true/false argument into flag. FunctionStart
 * reads ChangedPath before using flag, writes the result into DestPath and publishes the current
 * paths on the work. It then hands source, destination and flag to SubFunctionIOFileMove.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using MoreLinq;
using Taltero.FS2012.Common.Log;


namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// DestPath를 CustomPath로 변경하여 이동
    /// </summary>
    [Serializable]
    public class ActionIOMoveAtCustomPath : AAction, IActionIO, IChangedPathActionType
    {
        [XmlIgnore]
        private string m_DestPath;
        [XmlIgnore]
        public override string Name
        {
            get { return ResourceManager.GetString("Tool.Display.Rule.MoveACP"); }
        }
        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            // Restricts this action to files, whereas the custom-path copy targets both files and
            // directories.
            get { return EnumFunctionTarget.File; }
        }
        public string DestPath
        {
            get
            {
                return m_DestPath;
            }
            set
            {
                m_DestPath = value;
            }
        }
        [XmlIgnore]
        private string m_ChangedPath;

        [XmlIgnore]
        public string ChangedPath
        {
            get
            {
                // Runs once; flag is set only inside this block, so it stays false until
                // ChangedPath is first read.
                if (m_ChangedPath == null)
                {
                    IWorkIO workIO = this.OwnerWork as IWorkIO;
                    var ArgumentOKKey = Args.Where(x => x.Key == typeof(ArgumentCommonTrueFalse).Name).FirstOrDefault();
                    string ArgumentOKKeyValue = ArgumentOKKey.Value.ToString();
                    var ArgumentPathListKey = Args.Where(x => x.Key == typeof(ArgumentActionIOPathList).Name).FirstOrDefault();
                    string ArgumentPathListKeyValue = ArgumentPathListKey.Value.ToString();
                    var ArgumentPathKey = Args.Where(x => x.Key == typeof(ArgumentActionIOPathOption).Name).FirstOrDefault();
                    string ArgumentPathKeyValue = ArgumentPathKey.Value.ToString();
                    // The true/false argument is kept in flag rather than in a local, so
                    // FunctionStart can hand it to the mover.
                    flag = (bool)this.ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonTrueFalse).Name).FirstOrDefault().ReturnValue(ArgumentOKKeyValue, null);
                    object ArgumentPathListReturn = this.ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentActionIOPathList).Name).FirstOrDefault().ReturnValue(ArgumentPathListKeyValue, null);

                    // A path-option result that is not a string becomes null through the as cast.
                    m_ChangedPath = this.ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentActionIOPathOption).Name).FirstOrDefault()
                        .ReturnValue(ArgumentPathKeyValue,
                                       new object[] { ArgumentPathListReturn, this.DestPath, workIO.DestPath }) as string;
                }
                return m_ChangedPath;
            }
        }

        /// <summary>
        /// 파일 옵션에 맞게 변경 후, 파일의 존재 유무에 따라 같으면 덮어쓰기
        /// true(덮어쓰기)
        /// false(건너뛰기)
        /// </summary>
        private bool flag
        {
            get;
            set;
        }

        /// <summary>
        /// 현재 AAction 객체가 IIO를 상속받지만 대부분 null. 오직 디렉토리를 이동후 그 하위의 파일들을 처리할때 사용된다.
        /// </summary>
        [XmlIgnore]
        public string SourcePath { get; set; }

        public ActionIOMoveAtCustomPath()
        {
            IsSyncAction = true;
            this.ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIOMoveACPDescription"));      
        }
        public ActionIOMoveAtCustomPath(string dest)
            : this()
        {
            DestPath = dest;
        }

        public override void FunctionStart()
        {
            IWorkIO workIO = this.OwnerWork as IWorkIO;
            // Must come before the move: this read resolves the path, sets flag, and replaces the
            // configured target with the resolved one.
            DestPath = ChangedPath;
            workIO.CurrentSourcePath = SourcePath;
            workIO.CurrentDestPath = DestPath;
            // flag is passed as the third constructor argument of the mover.
            SubFunctionIOFileMove functionProc = new SubFunctionIOFileMove(SourcePath, DestPath, this.flag, this);
            functionProc.SubFunctionStart();
        }
    }
}
