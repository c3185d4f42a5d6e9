/*
 * Creates a named file with preset text inside the destination counterpart of a source folder,
 * then appends a log entry to the owner work. The file name and text come from the stored
 * file-list argument. ChangedPath parses that argument on first read, caches the combined source
 * path, and fills the private fileName and context as a side effect. FunctionStart reads
 * ChangedPath first, so those fields are set before it maps the folder from the work's source root
 * to its destination root.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.IO;
using System.Xml.Serialization;
using Taltero.FS2012.Common;

namespace Taltero.FS2012.Common.IO
{
    [Serializable()]
    public class ActionIOCreateFileToDest : AAction, IActionIO, IIO, IChangedPathActionType
    {
        [XmlIgnore]
        public override string Name
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.CreateFileToDest");
            }
        }

        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get { return EnumFunctionTarget.Folder; }
        }

        /// <summary>
        /// XmlSerializer handles only public members, so the public DestPath is written and this
        /// private backing field is not.
        /// </summary>
        [XmlIgnore]
        private string m_DestPath;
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

        /// <summary>
        /// fileName and context are set only by ChangedPath and stay null until it has been read.
        /// </summary>
        private string fileName
        {
            get;
            set;
        }

        private string context
        {
            get;
            set;
        }

        private string m_ChangedPath = null;

        [XmlIgnore]
        public string SourcePath
        {
            get;
            set;
        }

        [XmlIgnore]
        public string ChangedPath
        {
            get
            {
                // Computed once: later changes to SourcePath or to the stored argument do not
                // refresh the cached path, fileName or context.
                if (m_ChangedPath == null)
                {
                    string tempvalue = Args.Where(x => x.Key == typeof(ArgumentCommonIOFileList).Name)
                                                .FirstOrDefault().Value.ToString();

                    // The file-list item's ReturnValue yields a pair whose key is the file name
                    // and whose value is the text to write; a missing argument throws here.
                    FKeyValuePair<string, string> item =
                        (FKeyValuePair<string, string>)ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonIOFileList).Name)
                            .FirstOrDefault()
                            .ReturnValue(tempvalue, null);

                    this.fileName = item.Key;
                    this.context = item.Value;

                    m_ChangedPath = Path.Combine(SourcePath, this.fileName);
                }

                return m_ChangedPath;
            }
        }

        public ActionIOCreateFileToDest()
        {
            IsSyncAction = true;
            ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIOCreateFileToDestDescription"));
        }


        public ActionIOCreateFileToDest(string dest)
            : this()
        {
            DestPath = dest;
        }

        public override void FunctionStart() 
        {
            IWorkIO ownerWork = OwnerWork as IWorkIO;

            // Reading ChangedPath here is what loads fileName and context for the steps below.
            DestPath = ChangedPath;

            string destFolderPath = SourcePath;
            string destFilepath = DestPath;

            string log = string.Empty;
            string dest_LogInfo = string.Empty;

            // Example: with work roots C:\in and D:\out, SourcePath C:\in\sub and fileName a.txt,
            // the folder is D:\out\sub and the file is D:\out\sub\a.txt.
            destFolderPath = destFolderPath.Replace(ownerWork.SourcePath, ownerWork.DestPath);

            dest_LogInfo = Path.Combine(destFolderPath, fileName);

            if (!Directory.Exists(destFolderPath))
            {
                Directory.CreateDirectory(destFolderPath);
            }

            destFilepath = Path.Combine(destFolderPath, fileName);

            // An existing file is left untouched; only a newly created one receives the text.
            if (!File.Exists(destFilepath))
            {
                using (StreamWriter sw = new StreamWriter(File.Create(destFilepath)))
                {
                    sw.Write(context);
                }
            }

            if (string.IsNullOrEmpty(dest_LogInfo))
            {
                log = destFilepath;
            }

            // The entry lists the rule name, this action's name, the source folder, then log
            // (filled only when dest_LogInfo is empty) and the destination file path, followed by
            // a dashed separator. It is appended to the work's LOG message data, which requires
            // OwnerWork to be a WorkIO.
            string destInfo = string.Format(
                ResourceManager.GetString("Tool.Display.Rule.RuleName") + ":\t{0}\n"
                + ResourceManager.GetString("Tool.Display.LogViewer.ActionName") + ":\t{1}\n"
                + ResourceManager.GetString("Tool.Display.LogViewer.ConditionPath") + ":\t{2}\n"
                + ResourceManager.GetString("Tool.Display.Work.SourcePath") + ":\t{3}\n"
                + ResourceManager.GetString("Tool.Display.Work.DestPath") + ":\t{4}\n"
                + "{5}\n", 
                OwnerRule.RuleName, 
                Name,                 
                SourcePath,
                log,
                dest_LogInfo,
                "----------------------------------------------------------------------------------------------------");

            ((OwnerWork as WorkIO).innerMessageData["LOG"]).AppendContent(destInfo);
        }

    }
}
