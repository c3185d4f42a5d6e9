/*
 * Compresses a single file, or every file under a folder, into a zip placed at a location built
 * from the action's arguments. ChangedPath resolves that location once: it combines the zip name
 * with a base folder, then passes the result through the path-option argument. It caches the
 * outcome and keeps the intermediate zip path in private properties. FunctionStart reads
 * ChangedPath before anything else, runs one SubFunctionIOCompress per file, and finally leaves
 * DestPath pointing at the zip file path.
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
    /// (사용자 지정 경로에 압축 후 이동)
    /// </summary>
    [Serializable]
    public class ActionIOCompressAtCustomPathWithMove : AAction,  IActionIO, IIO, IChangedPathActionType
    {
        [XmlIgnore]
        public override string Name
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.CompressACPWM");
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

        /// <summary>
        /// Null until ChangedPath is first read, then it holds the cached result.
        /// </summary>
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
                // Resolved only on the first read. Later reads return the cached string even if
                // the arguments change afterwards.
                if (m_ChangedPath == null)
                {
                    var workIO = this.OwnerWork as IWorkIO;
                    var arg = Args.Where(x =>x.Key == typeof(ArgumentCommonCustomTextValue).Name).FirstOrDefault();
                    // The getter also fills zipName, path and zipFileDir, which FunctionStart
                    // relies on. ChangedPath therefore has to be read before zipFileDir is used.
                    zipName = arg.Value.ToString();

                    var iov = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentActionIOPathList).Name).FirstOrDefault() as AArgument;
                    var iovarg = Args.Where(x => x.Key == typeof(ArgumentActionIOPathList).Name).FirstOrDefault();
                    // The path-list argument turns the stored key in Args into the base folder
                    // string.
                    path = iov.ReturnValue(iovarg.Value.ToString(), null) as string;

                    zipFileDir = Path.Combine(path, zipName);

                    var arg2 = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentActionIOPathOption).Name).FirstOrDefault() as AArgument;
                    var arg2v = Args.Where(x => x.Key == typeof(ArgumentActionIOPathOption).Name).FirstOrDefault();
                    // The path-option argument receives the zip file path, the current DestPath
                    // and the work's destination root, in that order. Whatever string it returns
                    // becomes ChangedPath.
                    m_ChangedPath = (arg2.ReturnValue(arg2v.Value.ToString(), new object[] { zipFileDir, DestPath, workIO.DestPath }) as string);
                }
                return m_ChangedPath;
            }
        }
        
        private string zipName { get; set; }
        private string path { get; set; }
        private string zipFileDir { get; set; }

        [XmlIgnore]
        public string SourcePath
        {
            get;set;
        }

        /// <summary>
        /// ActionIOCompressAtCustomPathWithMove의 새로운 인스턴스를 초기화 합니다.
        /// </summary>
        public ActionIOCompressAtCustomPathWithMove()
        {
            // Marks the action as a synchronous Zip action.
            ActionSyncType = EnumActionSyncType.Zip;
            IsSyncAction = true;
            ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIOCompressACPWMDescription"));
        }

        /// <summary>
        /// ActionIOCompressAtCustomPathWithMove의 새로운 인스턴스를 초기화 합니다.
        /// </summary>
        /// <param name="dest">대상 경로 입니다.</param>
        public ActionIOCompressAtCustomPathWithMove(string dest)
            : this()
        {
            DestPath = dest;
        }

        /// <summary>
        /// 액션 하위에 있는 서브펑션을 차례대로 시작합니다.
        /// </summary>
        public override void FunctionStart()
        {
            var workIO = this.OwnerWork as IWorkIO;
            // Reading ChangedPath here is what fills zipFileDir for the calls below.
            DestPath = ChangedPath;

            if (File.Exists(SourcePath))
            {
                // A single source file is compressed with the resolved DestPath as its target.
                SubFunctionIOCompress subfunc = new SubFunctionIOCompress(SourcePath, DestPath, zipFileDir, 1, this);
                subfunc.SubFunctionStart();
            }
            else if (Directory.Exists(SourcePath))
            {
                // For a folder, every file in all subdirectories is compressed. Each file gets its
                // own target from the path-option argument, which is given the work's source root
                // instead of the destination root.
                foreach (string file in Directory.GetFiles(SourcePath, "*.*", SearchOption.AllDirectories))
                {
                    var argFile = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentActionIOPathOption).Name).FirstOrDefault() as AArgument;
                    var argFilev = Args.Where(x => x.Key == typeof(ArgumentActionIOPathOption).Name).FirstOrDefault();
                    var filePath = (argFile.ReturnValue(argFilev.Value.ToString(), new object[] { zipFileDir, file, workIO.SourcePath }) as string);

                    SubFunctionIOCompress subfunc = new SubFunctionIOCompress(file, filePath,zipFileDir,1, this);
                    subfunc.SubFunctionStart();
                }
            }
            // After the run, DestPath reports the zip file location rather than the resolved
            // changed path.
            DestPath = zipFileDir;
        }
    }
}
