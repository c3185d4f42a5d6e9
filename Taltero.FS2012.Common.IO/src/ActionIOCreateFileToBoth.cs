/*
 * Creates a named file with preset text in the current source folder, plus a matching file under
 * the work's destination tree. ChangedPath reads the file-list argument, whose ReturnValue gives a
 * key/value pair used as file name and file text. It stores both in private properties and caches
 * SourcePath combined with the name. FunctionStart reads ChangedPath first, which is what fills
 * those properties. It then creates missing folders and files on both sides and appends a summary
 * to the work's LOG message data.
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
    public class ActionIOCreateFileToBoth : AAction, IActionIO, IChangedPathActionType
    {
        [XmlIgnore]
        private string m_DestPath;
        [XmlIgnore]
        public override string Name
        {
            get { return ResourceManager.GetString("Tool.Display.Rule.CreateFileToBoth"); }
        }
        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get { return EnumFunctionTarget.Directory; }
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
                // Resolved once; the first read also sets fileName and context, so nothing that
                // uses them may run before it.
                if (m_ChangedPath == null)
                {
                    IWorkIO workIO = this.OwnerWork as IWorkIO;
                    string ArgumentPathKeyValue = Args.Where(x => x.Key == typeof(ArgumentCommonIOFileList).Name).FirstOrDefault().Value.ToString();
                    FKeyValuePair<string, string> kv = (FKeyValuePair<string, string>)this.ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonIOFileList).Name).FirstOrDefault().ReturnValue(ArgumentPathKeyValue,null);
                    fileName = kv.Key;
                    context = kv.Value;
                    // For example SourcePath C:\Data\Sub with a pair keyed readme.txt gives
                    // C:\Data\Sub\readme.txt.
                    m_ChangedPath = Path.Combine(this.SourcePath, fileName);
                }
                return m_ChangedPath;

            }

        }
        /// <summary>
        /// Filled only by ChangedPath: the name of the file written on both sides, and below it the
        /// text written into that file.
        /// </summary>
        private string fileName { get; set; }
        private string context { get; set; }
        /// <summary>
        /// 현재 AAction 객체가 IIO를 상속받지만 대부분 null. 오직 디렉토리를 이동후 그 하위의 파일들을 처리할때 사용된다.
        /// </summary>
        [XmlIgnore]
        public string SourcePath { get; set; }

        public ActionIOCreateFileToBoth()
        {
            IsSyncAction = true;
            this.ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIOCreateFileToBothDescription"));
        }
        public ActionIOCreateFileToBoth(string dest)
            : this()
        {
            DestPath = dest;
        }

        public override void FunctionStart()
        {
            IWorkIO workIO = this.OwnerWork as IWorkIO;
            // Besides storing the target, this read triggers the resolution that sets fileName and
            // context used below.
            DestPath = ChangedPath;
            string modifyDirLeft = SourcePath;
            string modifyFileLeft = DestPath;
            string fileLeftPath = string.Empty;
            string fileRightPath = string.Empty;
            if (!Directory.Exists(modifyDirLeft))
            {
                Directory.CreateDirectory(modifyDirLeft);
            }
            // An existing file is left untouched; the text is written only when the file is
            // created here.
            if (!File.Exists(modifyFileLeft))
            {
                using (StreamWriter sw = new StreamWriter(File.Create(modifyFileLeft)))
                {
                    sw.Write(context);
                }
            }
            fileLeftPath = modifyFileLeft;
            // Maps the source folder onto the destination tree by string replacement: with work
            // paths C:\A and D:\B, C:\A\Sub becomes D:\B\Sub. Replace is case-sensitive and
            // substitutes every occurrence, and a folder not containing the work's SourcePath in
            // the same casing is left unchanged.
            modifyDirLeft = modifyDirLeft.Replace(workIO.SourcePath, workIO.DestPath);
            if (!Directory.Exists(modifyDirLeft))
            {
                Directory.CreateDirectory(modifyDirLeft);
            }
            // The destination-side file takes the same name as the source-side file.
            modifyFileLeft = Path.Combine(modifyDirLeft, fileName);
            if (!File.Exists(modifyFileLeft))
            {
                using (StreamWriter sw = new StreamWriter(File.Create(modifyFileLeft)))
                {
                    sw.Write(context);
                }
            }
            fileRightPath = modifyFileLeft;
            // Builds a tab-separated block of labels and values: rule name, action name, this
            // action's SourcePath, then the source-side and destination-side file paths, closed by
            // a separator line.
            string SourceString = string.Format(ResourceManager.GetString("Tool.Display.Rule.RuleName") + ":\t{0}\n" +
              ResourceManager.GetString("Tool.Display.LogViewer.ActionName") + ":\t{1}\n" +
              ResourceManager.GetString("Tool.Display.LogViewer.ConditionPath") + ":\t{2}\n" +
              ResourceManager.GetString("Tool.Display.Work.SourcePath") + ":\t{3}\n" +
              ResourceManager.GetString("Tool.Display.Work.DestPath") + ":\t{4}\n{5}\n",
              this.OwnerRule.RuleName, this.Name, this.SourcePath, fileLeftPath, fileRightPath, "----------------------------------------------------------------------------------------------------");
            (this.OwnerWork as WorkIO).innerMessageData["LOG"].AppendContent(SourceString);
        }
    }

}
