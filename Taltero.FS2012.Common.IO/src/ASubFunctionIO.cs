/*
 * Base class for IO sub-functions that work on one source and destination path on behalf of an
 * owning action. Subclasses set the paths and owner, implement SubFunctionStart, and report each
 * outcome through SetLog. SetLog turns a log key into counter updates on the owning work and
 * builds a labelled message block. When logging is enabled it may also write an external log
 * entry, and it always appends the block to the work's message buffer for that key.
 * GetCreatedDirCount counts how many directories along a path are still missing below a limit
 * folder, and isInPath passes straight to AWork.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

using Taltero.FS2012.Common.Log;

namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// IO 핸들러 접근 입니다.
    /// </summary>
    public abstract class ASubFunctionIO : ASubFunction, IIO
    {
        #region IIO 멤버

        /// <summary>
        /// 액션 소유객체
        /// </summary>
        public abstract override AAction OwnerAction
        {
            get;
            set;
        }

        /// <summary>
        /// 파일 or 폴더의 처리 원 경로입니다.
        /// </summary>
        public abstract string SourcePath
        {
            get;set;
        }


        /// <summary>
        /// 파일 or 폴더의 처리 목표 경로입니다.
        /// </summary>
        public abstract string DestPath
        {
            get;set;
        }

        public abstract bool OverWrite
        {
            get;set;
        }

        #endregion


        /// <summary>
        /// 서브 펑션의 실질적인 시작 부분입니다. 
        /// </summary>
        public abstract override void SubFunctionStart();

        /// <summary>
        /// 로그 메시지를 저장합니다.
        /// </summary>
        /// <param name="Description">로그의 내용입니다.</param>
        /// <param name="WORKLOGKEY">로그 키 입니다.</param>
        public virtual void SetLog(string Description, string WORKLOGKEY)
        {
            // logtype stays None unless the key is "ERROR". Only Error entries go to LogManager
            // further down; every other logged entry goes to the loop writer.
            LogType logtype = LogType.None;
            string customdata = string.Empty;
            // Keys are compared exactly and case-sensitively. A key other than ERROR, FILTER, ZIP
            // or LOG changes no counter in this chain; RENAME is counted separately below.
            if (WORKLOGKEY == "ERROR")
            {
                logtype = LogType.Error;
                OwnerAction.OwnerWork.ErrorCount++;
            } else if (WORKLOGKEY == "FILTER")
            {
                OwnerAction.OwnerWork.FilterCount++;
            } else if (WORKLOGKEY == "ZIP")
            {
                (OwnerAction.OwnerWork as IWorkIO).ZipCount++;
            } else if (WORKLOGKEY == "LOG")
            {
                OwnerAction.OwnerWork.LogCount++;
            } 
            
            if (WORKLOGKEY == "RENAME")
            {
                // Each path has the work's root source or destination removed. If what is left is
                // the same, the rename changed nothing, so the method returns before counting,
                // logging or appending. Example: work roots C:\A and C:\B with C:\A\x.txt and
                // C:\B\x.txt both leave "\x.txt".
                if(SourcePath.Replace((OwnerAction.OwnerWork as IWorkIO).SourcePath,"") == DestPath.Replace((OwnerAction.OwnerWork as IWorkIO).DestPath,""))
                {
                    return;
                }
            }
            // Every key gets this block: rule name, action name, source path and destination path
            // on four labelled lines, then a dash separator line.
            var baMessage = string.Format(

           ResourceManager.GetString("Tool.Display.Rule.RuleName") + ":\t{0}\n"
+ ResourceManager.GetString("Tool.Display.LogViewer.ActionName") + ":\t{1}\n"
+ ResourceManager.GetString("Tool.Display.Work.SourcePath") + ":\t{2}\n"
+ ResourceManager.GetString("Tool.Display.Work.DestPath") + ":\t{3}\n{4}\n"
           , OwnerAction.OwnerRule.RuleName
           , OwnerAction.Name
           , SourcePath, DestPath
           , "----------------------------------------------------------------------------------------------------");

            if (WORKLOGKEY == "RENAME")
            {
                // For a rename whose destination is 255 or more characters, both paths are wrapped
                // in the (FN&r) markers. The work's AnalysisMsgResult flag is also set.
                if(DestPath.Length >= 255)
                {
                    baMessage = string.Format(
                   ResourceManager.GetString("Tool.Display.Rule.RuleName") + ":\t{0}\n"
            + ResourceManager.GetString("Tool.Display.LogViewer.ActionName") + ":\t{1}\n"
            + ResourceManager.GetString("Tool.Display.Work.SourcePath") + ":\t(FN&r){2}(/FN&r)\n"
            + ResourceManager.GetString("Tool.Display.Work.DestPath") + ":\t(FN&r){3}(/FN&r)\n{4}\n"
                   , OwnerAction.OwnerRule.RuleName
                   , OwnerAction.Name
                   , SourcePath, DestPath
                   , "----------------------------------------------------------------------------------------------------");
                    OwnerAction.OwnerWork.AnalysisMsgResult = true;
                }
                (OwnerAction.OwnerWork as IWorkIO).RenameCount++;
            }

            // Nothing goes to an external log unless the work enables logging. RENAME entries
            // never do; they only reach the message buffer.
            if (OwnerAction.OwnerWork.LogEnabled)
            {
                if (WORKLOGKEY != "RENAME")
                {
                    // Line breaks and '|' characters are removed, so the description is written as
                    // one line with no pipe characters.
                    Description = Description.Replace("\r\n", "").Replace("\n", "").Replace("|", "").ToString();

                    // The custom data uses the owning action's source and destination paths, not
                    // this sub-function's, plus the work name, rule name and the work's DateKey.
                    customdata = string.Format("WorkName={0},RuleName={1},FunctionName={2},Source={3},Target={4},DateKey={5}", OwnerAction.OwnerWork.WorkName, OwnerAction.OwnerRule.RuleName, OwnerAction.Name, (OwnerAction as IActionIO).SourcePath, (OwnerAction as IActionIO).DestPath, OwnerAction.OwnerWork.DateKey);

                    // Non-error entries depend on the work's CustomData1 holding a LoopWriterData
                    // instance.
                    LoopWriterData LWS = OwnerAction.OwnerWork.CustomData1 as LoopWriterData;

                    if (logtype == LogType.Error)
                    {
                        LogManager.WriteLog(logtype, Description, customdata);
                    }
                    else
                    {
                        LWS.WriteLog(Description, customdata);
                    }
                }
            }

            ((OwnerAction.OwnerWork as WorkIO)).innerMessageData[WORKLOGKEY].AppendContent(baMessage);
        }

        /// <param name="sourceDir">
        /// 기준 경로 입니다.
        /// </param>
        /// <param name="target">
        /// 판단하려는 경로 입니다.
        /// </param>
        /// <returns>
        /// 기준값이 판단하려는 기준 경로에 포함 되는지 여부
        /// </returns>
        public virtual bool isInPath(string sourceDir, string target)
        {
            return AWork.isInPath(sourceDir, target);
        }

        /// <summary>
        /// Returns 0 when CreatedDir already exists. Otherwise it counts CreatedDir, then climbs
        /// parent by parent, counting each missing one, until it reaches LimitDir (the limit itself
        /// is never counted) or the root. Example: limit C:\out with C:\out\a\b missing and
        /// C:\out\a missing gives 2.
        /// </summary>
        public virtual int GetCreatedDirCount(string LimitDir, DirectoryInfo CreatedDir)
        {
            int DirCount = 0;

            if (!Directory.Exists(CreatedDir.FullName))
            {
                DirCount++;
                do
                {
                    // At a drive root Parent is null, so the walk stops there if LimitDir was
                    // never matched.
                    if (CreatedDir.Parent == null)
                    {
                        break;
                    }

                    CreatedDir = CreatedDir.Parent;
                    // The limit is matched by comparing lower-cased full names, so letter case
                    // does not matter.
                    if (LimitDir.ToLower() == CreatedDir.FullName.ToLower())
                        break;

                    if (!Directory.Exists(CreatedDir.FullName))
                    {
                        DirCount++;
                    }
                } while (true);
            }
            return DirCount;
        }
    }
}
