/*
 * Creates a file with preset content inside the source folder, creating the folder first if
 * needed, and appends a log entry to the owning work. The file name and content arrive as one
 * key/value pair from the ArgumentCommonIOFileList option chosen in Args. On its first read,
 * ChangedPath stores the name and content in private properties and caches SourcePath combined
 * with the name. FunctionStart reads ChangedPath first so those properties are populated, then
 * writes the file. SourcePath must be set before ChangedPath is first read, since the cached value
 * keeps whatever SourcePath was at that moment.
 */
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using MoreLinq;
using System;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class ActionIOCreateFileToSource : AAction, IActionIO, IIO, IChangedPathActionType
    {
        [XmlIgnore]
        public override string Name
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.CreateFileToSource");
            }
        }

        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get
            {
                return EnumFunctionTarget.입력폴더;
            }
        }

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
 
        private string m_ChangedPath;
        [XmlIgnore]
        public string ChangedPath
        {
            get
            {
                IWorkIO owner = OwnerWork as IWorkIO;
                if (m_ChangedPath == null)
                {
                    string tmpOptionKey = Args.Where(x => x.Key == typeof(ArgumentCommonIOFileList).Name).FirstOrDefault().Value.ToString();
                    // The option must return an FKeyValuePair<string, string>; its key is the file
                    // name and its value is the text written into the file.
                    FKeyValuePair<string, string> fileNameWithContext = (FKeyValuePair<string, string>)ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonIOFileList).Name).FirstOrDefault().ReturnValue(tmpOptionKey, null);
                    this.fileName = fileNameWithContext.Key;
                    this.context = fileNameWithContext.Value;
                    // For example, SourcePath C:\in and name readme.txt give C:\in\readme.txt.
                    m_ChangedPath = Path.Combine(SourcePath, fileName);
                }

                return m_ChangedPath;
            }
        }

        private string fileName { get; set; }
        private string context { get; set; }


        [XmlIgnore]
        public string SourcePath { get; set; }

        public ActionIOCreateFileToSource()
        {
            IsSyncAction = true;
            try
            {
                this.ArgumentItemArray = base.ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIOCreateFileToSourceDescription"));
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }


        public ActionIOCreateFileToSource(string dest)
            : this()
        {
            DestPath = dest;
        }

        public override void FunctionStart()
        {
            IWorkIO owner = OwnerWork as IWorkIO;

            // DestPath ends up as the created file's path, the same path that changedSourcePath
            // builds below.
            this.DestPath = this.ChangedPath;

            string changedSourcePath = this.SourcePath;
            string changedDestPath = this.DestPath;
            string connectedString = string.Empty;
            string enableMessagePath = string.Empty;

            if (!Directory.Exists(changedSourcePath))
            {
                Directory.CreateDirectory(changedSourcePath);
            }

            changedSourcePath = Path.Combine(changedSourcePath, fileName);
            // An existing file is left untouched, and its content is not overwritten with context.
            if (!File.Exists(changedSourcePath))
            {
                // A StreamWriter over File.Create writes context with the default UTF-8 encoding,
                // without a byte order mark.
                using (StreamWriter sw = new StreamWriter(File.Create(changedSourcePath)))
                {
                    sw.Write(context);
                }
            }



            // connectedString is still empty at this point, so the created file's path becomes the
            // logged path.
            if (string.IsNullOrEmpty(connectedString))
            {
                enableMessagePath= changedSourcePath;
            }

            // The log entry lists the rule name, the action name, SourcePath under the
            // condition-path label, the file path under the source-path label and connectedString
            // under the dest-path label, followed by a separator line.
            string enableMessage = string.Format(
            ResourceManager.GetString("Tool.Display.Rule.RuleName") + ":\t{0}\n" +
            ResourceManager.GetString("Tool.Display.LogViewer.ActionName") + ":\t{1}\n" +
            ResourceManager.GetString("Tool.Display.LogViewer.ConditionPath") + ":\t{2}\n" +
            ResourceManager.GetString("Tool.Display.Work.SourcePath") + ":\t{3}\n" +
            ResourceManager.GetString("Tool.Display.Work.DestPath") + ":\t{4}\n" +
            "{5}\n",
                    OwnerRule.RuleName, Name, SourcePath, enableMessagePath, connectedString, "----------------------------------------------------------------------------------------------------");

            (OwnerWork as WorkIO).innerMessageData["LOG"].AppendContent(enableMessage);
        }
    }

}
