/*
 * Compresses a source file, or every file under a source folder, into an archive whose folder and
 * name come from the rule's arguments, then reports the archive path as DestPath. On first read,
 * ChangedPath resolves the archive location. It looks up the chosen base folder through
 * ArgumentActionIOPathList and appends the custom text as the archive name to form zipFileDir. It
 * then passes zipFileDir, DestPath and the owner's DestPath to ArgumentActionIOPathOption.
 * FunctionStart reads ChangedPath before anything else, because zipFileDir is filled in only as a
 * side effect of that read, and it hands each file to SubFunctionIOCompress with the same archive
 * path.
 */
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using MoreLinq;
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml.Serialization;

namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class ActionIOCompressAtCustomPathWithCopy : AAction, IActionIO, IIO, IChangedPathActionType
    {
        [XmlIgnore]
        public override string Name
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.CompressACPWC");
            }
        }

        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get
            {
                return EnumFunctionTarget.출력폴더;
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
                // The value is computed once and cached in m_ChangedPath, so later changes to Args
                // or DestPath are not picked up by this instance.
                if (m_ChangedPath == null)
                {
					// Each lookup assumes Args holds an entry under the argument type's name; the
					// stored value is the option key that is then passed to ReturnValue.
					zipName = Args.Where(x => x.Key == typeof(ArgumentCommonCustomTextValue).Name).FirstOrDefault().Value.ToString();
                    string tmpOptionKey = Args.Where(x => x.Key == typeof(ArgumentActionIOPathList).Name).FirstOrDefault().Value.ToString();
                    path = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentActionIOPathList).Name).FirstOrDefault().ReturnValue(tmpOptionKey, null) as string;
                    // For example, base folder D:\out and name backup.zip give D:\out\backup.zip.
                    zipFileDir = Path.Combine(path, zipName);

                    tmpOptionKey = Args.Where(x => x.Key == typeof(ArgumentActionIOPathOption).Name).FirstOrDefault().Value.ToString();
                    m_ChangedPath = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentActionIOPathOption).Name).FirstOrDefault().ReturnValue(tmpOptionKey, new object[] { zipFileDir, DestPath, owner.DestPath }) as string;
                }

                return m_ChangedPath;
            }
        }

        private string zipName { get; set; }
        private string path { get; set; }
        private string zipFileDir { get; set; }

        [XmlIgnore]
        public string SourcePath { get; set; }

        public ActionIOCompressAtCustomPathWithCopy()
        {
            ActionSyncType = EnumActionSyncType.Action;
            IsSyncAction = true;
            
            this.ArgumentItemArray = base.ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIOCompressACPWCDescription"));
        }

        public ActionIOCompressAtCustomPathWithCopy(string dest)
            : this()
        {
            DestPath = dest;
        }

        public override void FunctionStart()
        {
            IWorkIO owner = OwnerWork as IWorkIO;

            // Replaces the constructor-supplied destination with the option-resolved one, and
            // fills zipFileDir as part of the same read.
            DestPath = this.ChangedPath;

            if (File.Exists(SourcePath))
            {
                SubFunctionIOCompress subFunc = new SubFunctionIOCompress(SourcePath, DestPath, zipFileDir, 0, this);
                subFunc.SubFunctionStart();
            }
            else if (Directory.Exists(SourcePath))
            {
                // The folder is created ahead of the loop so per-file compression has an existing
                // target folder.
                if (!Directory.Exists(DestPath))
                {
                    Directory.CreateDirectory(DestPath);
                }

                // The search recurses into every subfolder; folders without files contribute
                // nothing.
                foreach (string sourceFileName in Directory.GetFiles(SourcePath, "*.*", System.IO.SearchOption.AllDirectories))
                {
                    string tmpOptionKey = Args.Where(x => x.Key == typeof(ArgumentActionIOPathOption).Name).FirstOrDefault().Value.ToString();
                    // For each file, the path option gets the file path and the owner's SourcePath
                    // instead of DestPath and the owner's DestPath, so each destination is derived
                    // from the file's place under the source root.
                    var tmpDestPath = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentActionIOPathOption).Name).FirstOrDefault().ReturnValue(tmpOptionKey, new object[] { zipFileDir, sourceFileName, owner.SourcePath }) as string;
                    SubFunctionIOCompress subFunc = new SubFunctionIOCompress(sourceFileName, tmpDestPath, zipFileDir, 0, this);
                    subFunc.SubFunctionStart();
                }
            }

            // This runs whether or not SourcePath existed, so afterwards DestPath holds the
            // archive path rather than the resolved destination.
            DestPath = zipFileDir;
        }
    }
}
