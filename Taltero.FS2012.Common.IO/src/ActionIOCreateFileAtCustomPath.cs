/*
 * Creates a file with preset content in a folder chosen through the action's arguments, then
 * records the creation in the work's "LOG" message buffer. ChangedPath resolves the folder from
 * the path-list argument and a name and content pair from the file-list argument, caches the
 * combined path, and keeps the folder and content in private properties. FunctionStart must read
 * ChangedPath first, because those properties are empty until then.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;

namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// 액션과 가지게 되는 서브펑션 클래스 입니다.
    /// 액션 자신이 가지게 되는 단위 기능을 수행합니다.
    /// (사용자 지정 경로에 파일 생성)
    /// </summary>
    [Serializable]
    public class ActionIOCreateFileAtCustomPath : AAction, IActionIO, IIO, IChangedPathActionType
    {
        [XmlIgnore]
        public override string Name
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.CreateFileACP");
            }
        }

        /// <summary>
        /// 액션이 수행되어야 하는 폴더 .
        /// </summary>
        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get
            {
                return EnumFunctionTarget.Folder;
            }
        }

        [XmlIgnore]
        private string m_DestPath;

        private string m_ChangedPath;

        public string DestPath
        {
            get { return m_DestPath; }
            set { m_DestPath = value; }
        }

        [XmlIgnore]
        public string ChangedPath
        {
            get
            {
                // Computed once and cached; later argument changes are not picked up.
                if (m_ChangedPath == null)
                {
                    var iov = Args.Where(x => x.Key == typeof(ArgumentActionIOPathList).Name).FirstOrDefault();
                    var iovv = iov.Value.ToString();
                    var iov2 = Args.Where(x => x.Key == typeof(ArgumentCommonIOFileList).Name).FirstOrDefault();
                    var iov2v = iov2.Value.ToString();

                    var argPath = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentActionIOPathList).Name).FirstOrDefault() as AArgument;
                    root = argPath.ReturnValue(iovv, null) as string;

                    var argFile = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonIOFileList).Name).FirstOrDefault() as AArgument;
                    // The file-list argument returns a pair whose Key is the file name and whose
                    // Value is the text written into the new file.
                    var tempFile = (FKeyValuePair<string, string>)argFile.ReturnValue(iov2v, null);
                    var filename = tempFile.Key;
                    this.context = tempFile.Value;

                    m_ChangedPath = Path.Combine(root, filename);
                }
                return m_ChangedPath;
            }
        }
        private string root { get; set; }
        private string context { get; set; }


        [XmlIgnore]
        public string SourcePath
        {
            get;set;
        }

        /// <summary>
        /// ActionIOCreateFileAtCustomPath의 새로운 인스턴스를 초기화 합니다.
        /// </summary>
        public ActionIOCreateFileAtCustomPath()
        {
            IsSyncAction = true;
            ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIOCreateFileACPDescription"));
        }

        /// <summary>
        /// ActionIOCreateFileAtCustomPath의 새로운 인스턴스를 초기화 합니다.
        /// </summary>
        /// <param name="dest">대상 경로 입니다.</param>
        public ActionIOCreateFileAtCustomPath(string dest)
            : this()
        {
            DestPath = dest;
        }

        /// <summary>
        /// 액션 하위에 있는 서브펑션을 차례대로 시작합니다.
        /// </summary>
        public override void FunctionStart()
        {
            // This read fills root and context, so it has to come before both are used.
            DestPath = ChangedPath;
            var createdPath = this.DestPath;

            // Directory.CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(root))
                Directory.CreateDirectory(root);

            // An existing file is left untouched, but the log block below is still appended.
            if (!File.Exists(createdPath))
            {
                // Disposing the writer flushes the text and closes the stream that File.Create
                // opened.
                using (StreamWriter file = new StreamWriter(File.Create(createdPath)))
                {
                    file.Write(context);
                }
            }

            // The labels follow the SetLog block layout but show the condition path and the
            // creation path. The block is appended directly, so no work counters change.
            var workerMessageString = ResourceManager.GetString("Tool.Display.Rule.RuleName") + ":\t{0}\n"
+ ResourceManager.GetString("Tool.Display.LogViewer.ActionName") + ":\t{1}\n"
+ ResourceManager.GetString("Tool.Display.LogViewer.ConditionPath") + ":\t{2}\n"
+ ResourceManager.GetString("Tool.Display.LogViewer.CreationPath") + ":\t{3}\n{4}\n"
            ;
            var baMessage = string.Format(workerMessageString, OwnerRule.RuleName, Name, SourcePath, createdPath, "----------------------------------------------------------------------------------------------------");
            (OwnerWork as AWork).innerMessageData["LOG"].AppendContent(baMessage);
        }
    }
}
