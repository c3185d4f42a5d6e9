/*
 * Copies a file or a whole directory tree from SourcePath to DestPath as a rule action. Two stored
 * arguments control it: an overwrite flag and an integer option. With option 1 a directory source
 * is skipped. With option 2 a file source is skipped, and a directory source gets only its folder
 * structure recreated. File copies are handed to SubFunctionIOFileCopy, while the owner work's
 * current paths and destination folder count are updated along the way.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.IO;
using System.Xml.Serialization;

namespace Taltero.FS2012.Common.IO
{
    [Serializable()]
    public class ActionIOCopy : AAction, IActionIO, IIO
    {
        [XmlIgnore]
        public override string Name
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.Copy");
            }
        }

        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get { return EnumFunctionTarget.File; }
        }

        [XmlIgnore]
        public string DestPath
        {
            get;
            set;
        }

        [XmlIgnore]
        public string SourcePath
        {
            get;
            set;
        }

        /// <summary>
        /// The parameterless constructor marks the action synchronous and builds its argument items
        /// from the description resource; the string overload chains to it, so both start from the
        /// same argument set.
        /// </summary>
        public ActionIOCopy()
        {
            IsSyncAction = true;
            ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIOCopyDescription"));
        }       

        public ActionIOCopy(string dest)
            : this()
        {
            DestPath = dest;
        }

        public override void FunctionStart() 
        {
            if (CustomAction != null)
            {
                CustomAction();
            }

            var ownerWork = OwnerWork as IWorkIO;

            bool overwrite = false;
            
            // Each lookup finds the argument item by its type name and the stored string by the
            // same key, and ReturnValue turns that string into the typed value; a missing item or
            // stored entry throws here.
            overwrite = (bool)ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonTrueFalse).Name)
                .FirstOrDefault()
                .ReturnValue(Args.Where(x => x.Key == typeof(ArgumentCommonTrueFalse).Name).FirstOrDefault().Value.ToString(), null);

            // Convert.ToInt16 narrows the option value, so a value outside the Int16 range throws
            // OverflowException.
            int doing = Convert.ToInt16(ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonCustomEnumOption).Name)
                .FirstOrDefault()
                .ReturnValue(Args.Where(x => x.Key == typeof(ArgumentCommonCustomEnumOption).Name).FirstOrDefault().Value.ToString(), null));

            ownerWork.CurrentSourcePath = SourcePath;
            ownerWork.CurrentDestPath = DestPath;

            if (File.Exists(SourcePath) && doing != 2)
            {
                var copyFileFunc = new SubFunctionIOFileCopy(SourcePath, DestPath, overwrite, this);
                copyFileFunc.SubFunctionStart();
            }
            else if (Directory.Exists(SourcePath) && doing != 1)
            {
                string tempDestFolder = this.DestPath;

                if (!Directory.Exists(tempDestFolder))
                {
                    // GetCreatedDirCount runs before CreateDirectory, so the count is taken
                    // against the tree as it stood before this folder existed.
                    ownerWork.DestTotalFolderCount += GetCreatedDirCount(ownerWork.DestPath, new DirectoryInfo(tempDestFolder));
                    Directory.CreateDirectory(tempDestFolder);
                }
 
                // Subfolders are mapped by replacing SourcePath with DestPath in the path text:
                // with SourcePath C:\a and DestPath D:\b, C:\a\x\y becomes D:\b\x\y. Folders that
                // already exist at the destination are neither created nor counted.
                foreach (string dirpath in Directory.GetDirectories(SourcePath, "*", SearchOption.AllDirectories)) 
                {
                    string destFolderPath = dirpath.Replace(SourcePath, DestPath);
                    if (!Directory.Exists(destFolderPath))
                    {
                        ownerWork.DestTotalFolderCount += GetCreatedDirCount(ownerWork.DestPath, new DirectoryInfo(destFolderPath));
                        Directory.CreateDirectory(destFolderPath);
                        
                        // With option 2 no file is copied; the sub-function is built only to write
                        // a folder-copy entry to the LOG target through SetLog, and
                        // SubFunctionStart is not called.
                        if (doing == 2)
                        {
                            var copyFileFunc = new SubFunctionIOFileCopy(SourcePath, destFolderPath, overwrite, this);
                            
                            copyFileFunc.SetLog(ResourceManager.GetString("Tool.Display.Rule.FolderCopy"), "LOG");
                        }
                    } 
                }

                if (doing == 2)
                    return;

                foreach (string filePath in Directory.GetFiles(SourcePath, "*", SearchOption.AllDirectories))
                {                  
                    string destFilepath = filePath.Replace(SourcePath, DestPath);
                    // For each file CurrentDestPath becomes that file's target, while
                    // CurrentSourcePath stays the action's root.
                    ownerWork.CurrentSourcePath = SourcePath;
                    ownerWork.CurrentDestPath = destFilepath;

                    var copyFileFunc = new SubFunctionIOFileCopy(filePath, destFilepath, overwrite, this);

                    copyFileFunc.SubFunctionStart();
                }
            }

        }
    }
}
