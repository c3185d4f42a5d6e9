/*
 * Copies a source file or folder to a destination worked out from the rule's path arguments.
 * ChangedPath resolves that destination once and caches it: it passes the path-list result, the
 * configured DestPath and the owning work's DestPath to the path-option argument. FunctionStart
 * writes the resolved path back into DestPath and publishes the current source and destination on
 * the work. It then either handles a whole-folder copy itself or hands the pair to
 * SubFunctionIOFileCopy. SourcePath must be set before FunctionStart runs, since both of its
 * branches read it.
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
    [Serializable]
    public class ActionIOCopyAtCustomPath : AAction, IActionIO, IChangedPathActionType
    {
        [XmlIgnore]
        private string m_DestPath;
        [XmlIgnore]
        public override string Name
        {
            get { return ResourceManager.GetString("Tool.Display.Rule.CopyACP"); }
        }
        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get { return EnumFunctionTarget.Both; }
        }
        /// <summary>
        /// Holds the configured target before FunctionStart and the resolved target after it;
        /// unlike the other members here it carries no XmlIgnore, so it is the path XML
        /// serialization stores.
        /// </summary>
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
                // Computed on the first read only; later reads return the cached string even if
                // DestPath, SourcePath or the arguments have changed since.
                if (m_ChangedPath == null)
                {
                    var ArgumentPathListKey = Args.Where(x => x.Key == typeof(ArgumentActionIOPathList).Name).FirstOrDefault();
                    string ArgumentPathListKeyValue = ArgumentPathListKey.Value.ToString();
                    var ArgumentPathKey = Args.Where(x => x.Key == typeof(ArgumentActionIOPathOption).Name).FirstOrDefault();
                    string ArgumentPathKeyValue = ArgumentPathKey.Value.ToString();
                    // Each argument object is found by its runtime type name, and its ReturnValue
                    // turns the key stored in Args into a value.
                    object ArgumentPathListReturn = this.ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentActionIOPathList).Name).FirstOrDefault().ReturnValue(ArgumentPathListKeyValue, null);

                    // The path option receives the list result, this action's DestPath and the
                    // work's DestPath and picks the final path; a result that is not a string
                    // becomes null through the as cast.
                    m_ChangedPath = this.ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentActionIOPathOption).Name).FirstOrDefault()
                        .ReturnValue(ArgumentPathKeyValue,
                                       new object[] { ArgumentPathListReturn, this.DestPath, (this.OwnerWork as IWorkIO).DestPath }) as string;
                }
                return m_ChangedPath;

            }

        }
        /// <summary>
        /// 현재 AAction 객체가 IIO를 상속받지만 대부분 null. 오직 디렉토리를 이동후 그 하위의 파일들을 처리할때 사용된다.
        /// </summary>
        [XmlIgnore]
        public string SourcePath { get; set; }

        public ActionIOCopyAtCustomPath()
        {
            IsSyncAction = true;
            this.ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIOCopyACPDescription"));
        }
        public ActionIOCopyAtCustomPath(string dest)
            : this()
        {
            DestPath = dest;
        }

        /// <summary>
        /// 소스패스 폴더 자체 카피
        /// </summary>
        public override void FunctionStart()
        {
            IWorkIO workIO = this.OwnerWork as IWorkIO;
            var ArgumentOKKey = Args.Where(x => x.Key == typeof(ArgumentCommonTrueFalse).Name).FirstOrDefault();
            string ArgumentOKKeyValue = ArgumentOKKey.Value.ToString();
            // The true/false argument is read once here and passed to SubFunctionIOFileCopy on
            // both paths below.
            bool ArgumentOK = (bool)this.ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonTrueFalse).Name).FirstOrDefault().ReturnValue(ArgumentOKKeyValue, null);
            // The custom enum option arrives as an object and is narrowed through Convert.ToInt16
            // so it can be compared with EnumDirectoryOption values.
            int ArgumentItemType = Convert.ToInt16(this.ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonCustomEnumOption).Name).FirstOrDefault()
                .ReturnValue((Args.Where(x => x.Key == typeof(ArgumentCommonCustomEnumOption).Name).FirstOrDefault()).Value.ToString(), null));
            // Must happen before the branches below: it replaces the configured target with the
            // resolved one, and because ChangedPath is cached, this assignment does not feed back
            // into any later resolution.
            DestPath = ChangedPath;
            workIO.CurrentSourcePath = SourcePath;
            workIO.CurrentDestPath = DestPath;
            #region 디렉토리 자체 카피
            // Only ALL and FILE treat a directory source as a whole-folder copy; other option
            // values, or a source that is not an existing directory, fall through to the plain
            // copy below.
            if (ArgumentItemType == (int)EnumDirectoryOption.ALL || ArgumentItemType == (int)EnumDirectoryOption.FILE)
            {
                if (Directory.Exists(SourcePath))
                {
                    // A new destination folder is created and a log entry is written through a
                    // copier built for the pair; an existing destination skips both, and either
                    // way the method returns here without calling SubFunctionStart.
                    if (!Directory.Exists(DestPath))
                    {
                        Directory.CreateDirectory(DestPath);
                        SubFunctionIOFileCopy copy = new SubFunctionIOFileCopy(SourcePath, DestPath, ArgumentOK, this);
                        copy.SetLog(LogDescription, "LOG");
                    }
                    return;
                }
            }
            #endregion
            // Plain copy of SourcePath to the resolved DestPath, run through SubFunctionStart.
            SubFunctionIOFileCopy functionProc = new SubFunctionIOFileCopy(SourcePath, DestPath, ArgumentOK, this);
            functionProc.SubFunctionStart();
        }
    }
}
