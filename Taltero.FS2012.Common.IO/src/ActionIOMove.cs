/*
 * Moves a single file to DestPath, or moves every file and folder under a directory into the
 * work's destination tree, logging each folder it handles. In the directory case files go first
 * through SubFunctionIOFileMove. Next, each folder that held files is moved if it is still missing
 * at the destination. Last, the source root is moved whole, or deleted when its destination
 * already exists. Destination paths swap the work's SourcePath root for its DestPath root, and the
 * work's SourceTotalFolderCount is lowered for each folder handled.
 */
using Taltero.FS2012.Common.Log;
using System.IO;
using System.Linq;
using MoreLinq;
using System.Collections.Generic;
using System;
using System.Linq.Expressions;
using System.Xml.Serialization;
namespace Taltero.FS2012.Common.IO
{
    public class ActionIOMove : AAction, IActionIO, IIO
    {
        public override string Name
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.Move");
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

        public ActionIOMove()
        {
            IsSyncAction = true;
            ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIOMoveDescription"));
        }

        public ActionIOMove(string dest)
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

            // The overwrite flag is read from the stored argument keyed by the true/false
            // argument type name; a missing entry throws rather than falling back to false.
            overwrite = (bool)ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonTrueFalse).Name)
                .FirstOrDefault()
                .ReturnValue(Args.Where(x => x.Key == typeof(ArgumentCommonTrueFalse).Name).FirstOrDefault().Value.ToString(), null);

            // These are set before branching; the directory loop then replaces CurrentDestPath
            // with each file's own target.
            ownerWork.CurrentSourcePath = SourcePath;
            ownerWork.CurrentDestPath = DestPath;

            if (File.Exists(SourcePath))
            {
                // A file source goes straight to the action's DestPath, not to a path mapped from
                // the work's roots.
                var moveFileFunc = new SubFunctionIOFileMove(SourcePath, DestPath, overwrite, this);
                moveFileFunc.SubFunctionStart();
            }
            else if (Directory.Exists(SourcePath))
            {
                string log = string.Empty;
                // Each file's folder is recorded so folders can be handled once every file has
                // moved; folders with no files never enter this list and leave with the source
                // root below.
                var dirpathList = new List<string>();
                foreach (string filePath in Directory.GetFiles(SourcePath, "*.*", SearchOption.AllDirectories))
                {
                    dirpathList.Add(new FileInfo(filePath).DirectoryName);
                    // Example: with work roots C:\in and D:\out, file C:\in\proj\x\f.txt maps to
                    // D:\out\proj\x\f.txt; the mapping uses the work's roots, not this action's
                    // DestPath.
                    string destFilepath = filePath.Replace(ownerWork.SourcePath, ownerWork.DestPath);
                    ownerWork.CurrentSourcePath = SourcePath;
                    ownerWork.CurrentDestPath = destFilepath;

                    var moveFileFunc = new SubFunctionIOFileMove(filePath, destFilepath, overwrite, this);

                    moveFileFunc.SubFunctionStart();
                }

                // Distinct keeps one entry per folder: two files in C:\in\proj\x yield one move
                // check, one count decrement and one log entry.
                foreach (string dir in dirpathList.Distinct().ToList())
                {
                    // The file moves above make their folders at the destination; only a missing one is moved.
                    if (!Directory.Exists(dir.Replace(ownerWork.SourcePath, ownerWork.DestPath)))
                        Directory.Move(dir, dir.Replace(ownerWork.SourcePath, ownerWork.DestPath));

                    // The count is lowered once per distinct listed folder, whether or not that
                    // folder was moved.
                    ownerWork.SourceTotalFolderCount--;

                    log = string.Format(
                        ResourceManager.GetString("Tool.Display.Rule.RuleName") + ":\t{0}\n"
                        + ResourceManager.GetString("Tool.Display.LogViewer.ActionName") + ":\t{1}\n"
                        + ResourceManager.GetString("Tool.Display.Work.SourcePath") + ":\t{2}\n"
                        + ResourceManager.GetString("Tool.Display.Work.DestPath") + ":\t{3}\n"
                        + "{4}\n", OwnerRule.RuleName, Name, dir, dir.Replace(ownerWork.SourcePath, ownerWork.DestPath), "----------------------------------------------------------------------------------------------------");

                    ((OwnerWork as WorkIO).innerMessageData["LOG"]).AppendContent(log);
                }

                // The source root is handled last: moved whole when its destination is absent,
                // otherwise deleted recursively with anything still under it, such as empty
                // subfolders.
                if (!Directory.Exists(SourcePath.Replace(ownerWork.SourcePath, ownerWork.DestPath)))
                {
                    Directory.Move(SourcePath, SourcePath.Replace(ownerWork.SourcePath, ownerWork.DestPath));
                }
                else
                {
                    if (Directory.Exists(SourcePath))
                        Directory.Delete(SourcePath, true);
                }

                // One more decrement and one more log entry cover the source root itself.
                ownerWork.SourceTotalFolderCount--;
                log = string.Format(
                    ResourceManager.GetString("Tool.Display.Rule.RuleName") + ":\t{0}\n"
                    + ResourceManager.GetString("Tool.Display.LogViewer.ActionName") + ":\t{1}\n"
                    + ResourceManager.GetString("Tool.Display.Work.SourcePath") + ":\t{2}\n"
                    + ResourceManager.GetString("Tool.Display.Work.DestPath") + ":\t{3}\n"
                    + "{4}\n", OwnerRule.RuleName, Name, SourcePath, SourcePath.Replace(ownerWork.SourcePath, ownerWork.DestPath), "----------------------------------------------------------------------------------------------------");

                ((OwnerWork as WorkIO).innerMessageData["LOG"]).AppendContent(log);                
            }
        }
    }
}
