/*
 * Copies or moves a source to a destination as a step logged as compression, with type choosing
 * the operation: 0 copies and 1 moves. SubFunctionStart creates the destination's parent folder
 * and skips the transfer if the destination file already exists. After a transfer it replaces
 * DestPath with zipFileName plus an .fnz extension before logging, so the ZIP log entry shows that
 * name.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace Taltero.FS2012.Common.IO
{
    public class SubFunctionIOCompress : ASubFunctionIO
    {
        public override AAction OwnerAction { get; set; }
        public override string SourcePath { get; set; }
        public override string DestPath { get; set; }
        public override bool OverWrite { get; set; }
        public string zipFileName { get; set; }
        public int type { get; set; }

        public SubFunctionIOCompress(string source, string dest, string zipFileName, int type, AAction Owner)
        {
            SourcePath = source;
            DestPath = dest;
            OwnerAction = Owner;
            this.zipFileName = zipFileName;
            this.type = type;
        }

        public override void SubFunctionStart()
        {
            try
            {
                // The parent folder comes from FileInfo, so DestPath is treated as a file path,
                // not a folder.
                if (!Directory.Exists(new FileInfo(DestPath).DirectoryName))
                {
                    Directory.CreateDirectory(new FileInfo(DestPath).DirectoryName);
                }
                if (!File.Exists(DestPath))
                {
                    // The copier and mover are both given true and a trailing false; a type other
                    // than 0 or 1 transfers nothing.
                    if (type == 0)
                    {
                        SubFunctionIOFileCopy copyProc = new SubFunctionIOFileCopy(SourcePath, DestPath, true, OwnerAction, false);
                        copyProc.SubFunctionStart();
                        // DestPath is replaced after the transfer, so the log records zipFileName
                        // plus .fnz rather than the transfer target.
                        DestPath = zipFileName + ".fnz";
                        SetLog(ResourceManager.GetString("Tool.Display.Rule.CopyWithCompress"), "ZIP");
                    }
                    else if (type == 1)
                    {
                        SubFunctionIOFileMove moveProc = new SubFunctionIOFileMove(SourcePath, DestPath, true, OwnerAction, false);
                        moveProc.SubFunctionStart();
                        DestPath = zipFileName + ".fnz";
                        SetLog(ResourceManager.GetString("Tool.Display.Rule.MoveWithCompress"), "ZIP");
                    }
                }
                // Progress is set to 100 whether or not anything was transferred, but not when an
                // exception is caught below.
                OwnerAction.OwnerWork.CurrentProgress = 100;
            }
            catch (Exception ex)
            {
                // Any failure is logged under the ERROR key instead of propagating to the caller.
                SetLog(ex.Message, "ERROR");
            }
        }

        public override void SetLog(string Description, string WORKLOGKEY)
        {
            base.SetLog(Description, WORKLOGKEY);
        }
    }
}
