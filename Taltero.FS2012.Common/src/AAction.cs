using System;
using System.IO;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// 액션형태의 함수를 Toolset에서 관리하기 용이하게 만든 함수
    /// </summary>
   
    [Serializable]
    public abstract class AAction : ARuleFunction, IAction
    {
        #region IAction 멤버
        /// <summary>
        /// 조건 명칭을 반환한다.
        /// UI 상에 표시되며 로컬라이징된 문구들 중 하나를 반환하여야 한다.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public abstract override string Name { get; }
        
        /// <summary>
        /// 해당 조건의 대상을 반환한다.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public abstract override EnumFunctionTarget Target { get; }
        #endregion

        #region IAction 멤버
        /// <summary>
        /// 동적 조건을 실행하기 위해 실제 실행될 메서드
        /// </summary>
        /// <returns></returns>
        public abstract void FunctionStart();
        #endregion
                
        /// <summary>
        /// Hook 개체
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual Action CustomAction { set; get; }

        /// <summary>
        /// 로그 메시지 설정
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string LogDescription { set; get; }

        /// <summary>
        /// 현재 동기적 동작을 설정합니다.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public EnumActionSyncType ActionSyncType { set; get; }

        /// <summary>
        /// 해당 Rule이 실행될때 비동기로 동작하고 있었는지를 가져옴.(RuleRuning Back 제어에서 쓰임)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsSyncAction { set; get; }

        /// <summary>
        /// 생성자
        /// </summary>
        public AAction()
        {
            // Starts as "-", so a log line is never blank or null unless a caller sets it so.
            LogDescription = "-";
        }

        /// <summary>
        /// 입력된 경로가 기준경로에 포함되어 있는지 체크한다.
        /// </summary>
        /// <param name="sourceDir"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public virtual bool isInPath(string sourceDir,string target)
        {
            // Compares the folder holding target, not target itself: "C:\Data\a\f.txt" against
            // "c:\data" gives true; "D:\x\f.txt" or "C:\Data2\f.txt" gives false.
            return AWork.isInPath(sourceDir, new FileInfo(target).Directory.FullName);
        }

        /// <summary>
        /// 새롭게 생성 되는 폴더의 갯수를 가져옵니다. (폴더 복사/이동이 호출되는 곳에서 사용합니다.)
        /// </summary>
        /// <param name="LimitDir">생성 상한 리미트 디렉토리</param>
        /// <param name="CreatedDir">생성할 디렉토리 정보</param>
        /// <returns></returns>
        public virtual int GetCreatedDirCount(string LimitDir, System.IO.DirectoryInfo CreatedDir)
        {
            // Returns 0 when CreatedDir already exists. Otherwise it counts CreatedDir plus each
            // missing ancestor below LimitDir.
            int CreatedCount = 0;
            if (!Directory.Exists(CreatedDir.FullName))
            {
                CreatedCount++;
                while (true)
                {
                    // Stops at the root when LimitDir is never met.
                    if (CreatedDir.Parent == null)
                        break;
                    else
                        CreatedDir = CreatedDir.Parent;

                    // LimitDir itself is never counted. Names must match exactly apart from case,
                    // trailing separator included. With LimitDir "C:\a" and "C:\a\b\c" where b is
                    // missing, the result is 2.
                    if (LimitDir.ToLower() == CreatedDir.FullName.ToLower())
                        break;
                    if (!Directory.Exists(CreatedDir.FullName))
                    {
                        CreatedCount++;
                    }
                }
            }
            return CreatedCount;
        }
    }
}
