using System;
using System.IO;

using Taltero.FS2012.Common.Log;

namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// 액션이 가지게 되는 서브펑션 클래스 입니다.
    /// 액션 자신이 가지게 되는 단위 기능을 수행합니다.
    /// (파일 삭제)
    /// </summary>
    public class SubFunctionIOFileDelete : ASubFunctionIO
    {
        #region IIO 멤버

        public override AAction OwnerAction
        {
            get;
            set;
        }

        /// <summary>
        /// 파일 or 폴더의 처리 원 경로입니다.
        /// </summary>
        public override string SourcePath
        {
            get;
            set;
        }


        /// <summary>
        /// 파일 or 폴더의 처리 목표 경로입니다.
        /// </summary>
        public override string DestPath
        {
            get;set;
        }

        public override bool  OverWrite
        {
            get;set;
        }

        #endregion

        /// <summary>
        /// SubFunctionIOFileDelete의 새로운 인스턴스를 초기화 합니다.
        /// </summary>
        /// <param name="source">원 경로 입니다.</param>
        /// <param name="Owner">서브펑션을 가지고 있는 액션객체를 첨부합니다.</param>
        public SubFunctionIOFileDelete(string source, AAction Owner)
        {
            SourcePath = source;
            OwnerAction = Owner;
        }

        /// <summary>
        /// 서브 펑션의 실질적인 시작 부분입니다. 
        /// </summary>
        public override void SubFunctionStart()
        {
            try
            {
                OwnerAction.OwnerWork.CurrentProgress = 0;

                // The size is read before deletion, so the totals can be reduced by it afterward.
                long fileSize = new FileInfo(SourcePath).Length;

                // Truncates the file to zero length before deleting it.
                FileStream fs = File.OpenWrite(SourcePath);
                fs.SetLength(0);
                fs.Close();
                File.Delete(SourcePath);

                (OwnerAction.OwnerWork as IWorkIO).CurrentFileSize = fileSize;

                (OwnerAction.OwnerWork as IWorkIO).SourceTotalFileCount -= 1;
                (OwnerAction.OwnerWork as IWorkIO).SourceTotalFileSize -= fileSize;

                OwnerAction.OwnerWork.CurrentProgress = 100;

                SetLog(OwnerAction.LogDescription, "LOG");
            }
            catch (Exception e)
            {
                SetLog(e.Message, "ERROR");
            }
        }

        /// <summary>
        /// Adds nothing to the base behavior. It is kept as an override point.
        /// </summary>
        public override void SetLog(string Description, string WORKLOGKEY)
        {
            base.SetLog(Description, WORKLOGKEY);
        }
    }
}
