using System;
using System.Text;

using Taltero.FS2012.Common.Log;

namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// 액션이 가지게 되는 서브펑션 클래스 입니다.
    /// 액션 자신이 가지게 되는 단위 기능을 수행합니다.
    /// (파일 또는 디렉토리 이름 재 설정)
    /// </summary>
    public class SubFunctionIOFileRename : ASubFunctionIO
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
            get;
            set;
        }

        public override bool  OverWrite
        {
            get;set;
        }

        #endregion

        /// <summary>
        /// SubFunctionIOFileRename의 새로운 인스턴스를 초기화 합니다.
        /// </summary>
        /// <param name="source">원 경로 입니다.</param>
        /// <param name="dest">대상 경로 입니다.</param>
        /// <param name="Owner">서브펑션을 가지고 있는 액션객체를 첨부합니다.</param>
        public SubFunctionIOFileRename(string source, string dest, AAction Owner)
        {
            SourcePath = source;
            DestPath = dest;
            OwnerAction = Owner;
        }

        /// <summary>
        /// 서브 펑션의 실질적인 시작 부분입니다. 
        /// </summary>
        public override void SubFunctionStart()
        {
            try
            {
                // Only progress is reported and the rename is logged. No file is moved here.
                OwnerAction.OwnerWork.CurrentProgress = 100;

                // The RENAME key makes the base skip paths whose relative part is unchanged and
                // count the ones that changed.
                SetLog(ResourceManager.GetString("Tool.Display.Rule.Rename"), "RENAME");
            }
            catch (Exception e)
            {
                SetLog(e.Message, "ERROR");
            }
        }

        public override void SetLog(string Description, string WORKLOGKEY)
        {
            base.SetLog(Description, WORKLOGKEY);
        }
    }
}
