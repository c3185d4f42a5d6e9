/*
 * Moves one file with File.Move and updates the owning work's source and destination totals.
 * SubFunctionStart applies the same skip rules as the copy, deletes an existing destination it is
 * allowed to replace, and creates missing folders. It then moves the file and reports progress as
 * 0, then 100. Destination totals change only for paths inside the work's DestPath, while source
 * totals always shrink. Exceptions are logged when logging is on and never rethrown.
 */
using System;
using System.IO;

namespace Taltero.FS2012.Common.IO
{
    public class SubFunctionIOFileMove : ASubFunctionIO
    {

        /// <summary>
        /// When false, neither the success log nor the error log is written.
        /// </summary>
        private bool m_LogFlag;

        public override  AAction OwnerAction
        {
            get;
            set;
        }

        public override string SourcePath
        {
            get;
            set;
        }

        public override string DestPath
        {
            get;
            set;
        }

        public override bool OverWrite
        {
            get;
            set;
        }

        /// <summary>
        /// 파일 이동을 위한 생성자입니다.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        ///<param name="overwrite"></param>
        /// <param name="Owner"></param>
        public SubFunctionIOFileMove(string source, string dest, bool overwrite, AAction Owner)
        {
            this.SourcePath = source;
            this.DestPath = dest;
            this.OverWrite = overwrite;
            this.OwnerAction = Owner;
            m_LogFlag = true;
        }

        /// <summary>
        /// 파일 이동을 위한 생성자입니다.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        ///<param name="overwrite"></param>
        /// <param name="Owner"></param>
        public SubFunctionIOFileMove(string source, string dest, bool overwrite, AAction Owner, bool logFlag)
        {
            this.SourcePath = source;
            this.DestPath = dest;
            this.OverWrite = overwrite;
            this.OwnerAction = Owner;
            m_LogFlag = logFlag;
        }


        public override void SubFunctionStart()
        {
            try
            {
                var source = new FileInfo(SourcePath);
                var dest = new FileInfo(DestPath);
                // isCreate is true when the destination already exists, and createSize keeps its
                // length so the size total can replace it later.
                bool isCreate = false;
                long createSize = 0;

                if (File.Exists(DestPath))
                {
                    isCreate = true;
                    createSize = dest.Length;
                }

                if (File.Exists(DestPath))
                {
                    if (!OverWrite)
                    {
                        return;
                    }
                    // Equal length and last write time count as the same file, and the source then
                    // stays where it is.
                    if (source.Length == dest.Length && source.LastWriteTime == dest.LastWriteTime)
                    {
                        return;
                    }
                    // File.Move refuses an existing destination, so the old file is removed first.
                    File.Delete(DestPath);
                }

                (OwnerAction as ARuleFunction).OwnerWork.CurrentProgress = 0;
                var SourceSize = source.Length;
                ((OwnerAction as ARuleFunction).OwnerWork as IWorkIO).CurrentFileSize = SourceSize;
                //------------------------------


                string destDir = dest.DirectoryName;
                
                if (Directory.Exists(destDir) == false)
                {
                    // Folder totals grow only for destinations under the work's DestPath, counted
                    // before CreateDirectory builds the missing levels.
                    if (isInPath(((OwnerAction as ARuleFunction).OwnerWork as IWorkIO).DestPath, DestPath))
                    {
                        ((OwnerAction as ARuleFunction).OwnerWork as IWorkIO).DestTotalFolderCount += GetCreatedDirCount(((OwnerAction as ARuleFunction).OwnerWork as IWorkIO).DestPath, new DirectoryInfo(destDir));
                    }
                    Directory.CreateDirectory(destDir);
                }

                // Between volumes File.Move copies and deletes, so the time taken depends on file
                // size.
                File.Move(SourcePath, DestPath);

                ((OwnerAction as ARuleFunction).OwnerWork as IWorkIO).CurrentFileSize = SourceSize;

                ((OwnerAction as ARuleFunction).OwnerWork as IWorkIO).SourceTotalFileCount -= 1;
                ((OwnerAction as ARuleFunction).OwnerWork as IWorkIO).SourceTotalFileSize -= SourceSize;
                // The source totals above shrink whatever the destination. Here, replacing a
                // 100-byte file with a 300-byte one adds 200 and keeps the file count.
                if (isInPath(((OwnerAction as ARuleFunction).OwnerWork as IWorkIO).DestPath, DestPath))
                {
                    ((OwnerAction as ARuleFunction).OwnerWork as IWorkIO).DestTotalFileSize -= createSize;
                
                    ((OwnerAction as ARuleFunction).OwnerWork as IWorkIO).DestTotalFileSize += SourceSize;
                    if (!isCreate)
                    {
                        ((OwnerAction as ARuleFunction).OwnerWork as IWorkIO).DestTotalFileCount += 1;
                    }
                }

                //------------------------------

                (OwnerAction as ARuleFunction).OwnerWork.CurrentProgress = 100;
                // The success log uses the owning action's LogDescription; the early returns above
                // skip it.
                if (m_LogFlag == true) // IFSMain에서 호출한 경우 
                {
                    SetLog(OwnerAction.LogDescription, "LOG");
                }

            }
            catch (Exception ex)
            {
                // Failures are only logged, so the caller cannot tell a failed move from a skipped
                // one.
                if (m_LogFlag == true) // IFSMain에서 호출한 경우
                {
                    SetLog(ex.Message, "ERROR");
                }


            }

        }

        public override bool isInPath(string sourceDir, string target)
        {
            return base.isInPath(sourceDir, target);
        }

        public override void SetLog(string Description, string WORKLOGKEY)
        {
            base.SetLog(Description, WORKLOGKEY);
        }

        
    }



}
