/*
 * Copies one file through a fixed-size buffer while keeping the owning work's progress and total
 * counters current. SubFunctionStart skips the copy when the destination exists and either
 * overwrite is off or it has the same length and write time. Otherwise it creates missing folders,
 * streams chunks while pausing whenever the work's CheckPoint is set, and then copies the source
 * timestamps. Totals change only for destinations inside the work's DestPath. Any exception is
 * caught and, when logging is on, written as an ERROR entry instead of being thrown.
 */
using System;
using System.Threading;
using System.IO;

namespace Taltero.FS2012.Common.IO
{
    public class SubFunctionIOFileCopy : ASubFunctionIO
    {

        private byte[] m_buffer;
        private int m_readBytes;
        /// <summary>
        /// Bytes written so far; together with m_sourceSize it gives the percentage progress.
        /// </summary>
        private long m_downSize;
        private long m_sourceSize;

        private DateTime m_fTime;
        private DateTime m_sTime;
        
        private int m_BufferSize;
        private string m_Source;
        private string m_Dest;
        private bool m_OverWrite;

        public override  AAction OwnerAction
        {
            get;
            set;
        }

        /// <summary>
        /// When false, neither the success log nor the error log is written.
        /// </summary>
        private bool m_LogFlag { get; set; }

        public  int BufferSize
        {
            get
            {
                return m_BufferSize;
            }
            set
            {
                m_BufferSize = value;
            }
        }

        public override string SourcePath
        {
            get
            {
                return m_Source;
            }
            set
            {
                m_Source = value;
            }
        }
        public override string DestPath
        {
            get
            {
                return m_Dest;
            }
            set
            {
                m_Dest = value;
            }
        }

        public override bool OverWrite
        {
            get
            {
                return m_OverWrite;
            }
            set
            {
                m_OverWrite = value;
            }
        }


        /// <summary>
        /// 파일 복사 시 사용하는 생성자 입니다.
        /// </summary>
        /// <param name="source">원본 파일 주소</param>
        /// <param name="dest">대상 파일 주소</param>
        /// <param name="overwrite">동일한 파일이 있을시 덮어쓸지 클부를 입력합니다</param>
        /// <param name="Owner">Rule을 실행하는 Action</param>
        public SubFunctionIOFileCopy(string source, string dest, bool overwrite, AAction Owner)
        {
            this.OwnerAction = Owner;
            m_Source = source;
            m_Dest = dest;
            m_OverWrite = overwrite;
            // Default buffer is 262,144 bytes (256 KiB).
            m_BufferSize = 1024 * 256;
            m_LogFlag = true;
        }

        /// <summary>
        /// 파일 복사 시 사용하는 생성자 입니다.
        /// </summary>
        /// <param name="source">원본 파일 주소</param>
        /// <param name="dest">대상 파일 주소</param>
        /// <param name="overwrite">동일한 파일이 있을시 덮어쓸지 클부를 입력합니다</param>
        /// <param name="Owner">Rule을 실행하는 Action</param>
        public SubFunctionIOFileCopy(string source, string dest, bool overwrite, AAction Owner, bool logFlag)
        {
            this.OwnerAction = Owner;
            m_Source = source;
            m_Dest = dest;
            m_OverWrite = overwrite;
            m_BufferSize = 1024 * 256;
            m_LogFlag = logFlag;
        }



        /// <summary>
        /// The buffer size is used as given; zero makes the first Read return 0, so the destination
        /// is created empty.
        /// </summary>
        public SubFunctionIOFileCopy(string source, string dest, bool overwrite, int buffersize, AAction Owner)
        {
            this.OwnerAction = Owner;
            m_Source = source;
            m_Dest = dest;
            m_OverWrite = overwrite;
            m_BufferSize = buffersize;
            m_LogFlag = true;
          

        }

        public override void SubFunctionStart()
        {
            try 
            {
                IWorkIO Owner = (OwnerAction as ARuleFunction).OwnerWork as IWorkIO;
                FileInfo source = new FileInfo(m_Source);
                

                Owner.CurrentFileSize = source.Length;


                m_buffer = new byte[m_BufferSize];
                using (FileStream Reader = File.OpenRead(m_Source))
                {
                    FileInfo dest = new FileInfo(m_Dest);
                    m_sourceSize = source.Length;

                    // Early returns here leave without creating the file, updating totals or
                    // logging.
                    if (File.Exists(m_Dest))
                    {
                        if (!m_OverWrite)
                        {
                            return;
                        }
                        // Equal length and last write time count as the same file, so it is not
                        // copied again.
                        if (source.Length == dest.Length && source.LastWriteTime == dest.LastWriteTime)
                        {
                            return;
                        }
                    }
                    
                    
                    string destDir = dest.DirectoryName;


                    //------------------------------
                    
                    if (Directory.Exists(destDir) == false)
                    {
                        // Folder totals grow only for a destination under the work's DestPath, and
                        // are counted while destDir is still missing; CreateDirectory then builds
                        // every missing level.
                        if (isInPath(Owner.DestPath, m_Dest))
                        {
                            Owner.DestTotalFolderCount += GetCreatedDirCount(Owner.DestPath, new DirectoryInfo(destDir));
                        }
                        Directory.CreateDirectory(destDir);
                    }
                   


                    bool IsExists = false;
                    long ExistsSize = 0;



                    // Checked after folder creation; the old length is kept so the size total can
                    // swap it for the new one.
                    if (File.Exists(m_Dest))
                    {
                        IsExists = true;
                        ExistsSize = dest.Length;
                    }



                    // File.Create truncates an existing destination, so its previous contents are
                    // lost from here on.
                    using (FileStream Writer = File.Create(m_Dest))
                    {
                        m_readBytes = 0;
                        m_downSize = 0;

                        Owner.CurrentSourcePath = m_Source;
                        Owner.CurrentDestPath = m_Dest;

                        while ((m_readBytes = Reader.Read(m_buffer, 0, m_buffer.Length)) != 0)
                        {
                            // Polls every 500 ms between chunks, so a pause takes effect after the
                            // current chunk is written.
                            while ((OwnerAction as ARuleFunction).OwnerWork.CheckPoint)
                            {
                                Thread.Sleep(500);
                            }

                            Writer.Write(m_buffer, 0, m_readBytes);


                            m_downSize = m_downSize + m_readBytes;

                            // Progress is truncated to a whole percent: a 600,000-byte source
                            // after one 262,144-byte chunk gives 43. A zero-length source never
                            // enters the loop, so no division by zero occurs.
                            Owner.DestTotalDisplaySize += m_readBytes;

                            (Owner as IWork).CurrentProgress = (Int32)(((Double)m_downSize / (Double)m_sourceSize) * 100);
                        }



                        if (isInPath(Owner.DestPath, m_Dest))
                        {
                            // Replacing a 100-byte file with 300 bytes adds 200 to the size total
                            // and leaves the file count unchanged.
                            Owner.DestTotalFileSize -= ExistsSize;
                            Owner.DestTotalFileSize += m_downSize;
                            if (!IsExists)
                            {
                                Owner.DestTotalFileCount += 1;
                            }
                        }
                    }


                    // Timestamps are set after the writer is disposed, so closing the stream
                    // cannot overwrite them with the copy time.
                    dest.CreationTime = source.CreationTime;
                    dest.CreationTimeUtc = source.CreationTimeUtc;

                    dest.LastAccessTime = source.LastAccessTime;
                    dest.LastAccessTimeUtc = source.LastAccessTimeUtc; ;

                    dest.LastWriteTime = source.LastWriteTime;
                    dest.LastWriteTimeUtc = source.LastWriteTimeUtc;
                }



                m_buffer = null;
                if (m_LogFlag == true) // IFSMain에서 호출한 경우 
                {
                    SetLog(OwnerAction.LogDescription, "LOG");
                }
                
            }
            catch (Exception ex)
            {
                // Failures are only logged; the caller gets no exception and cannot tell a failed
                // copy from a skipped one.
                if (m_LogFlag == true) // IFSMain에서 호출한 경우 
                {
                    SetLog(ex.Message, "ERROR");
                }


            }
            Thread.Sleep(1);



            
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
