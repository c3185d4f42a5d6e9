using System;
using System.Data;
using System.Data.Common;
using System.IO;

namespace Taltero.SPS2012.Tool.Plugins
{
    /// <summary>
    /// Members are numbered from 0 in declaration order: WorkNode 0, DayNode 1, CustomNode 2.
    /// Inserting or reordering members changes the numbers of every member after the change.
    /// </summary>
    internal enum EnumTopNode
    {
        /// <summary>
        /// 일별별 log.
        /// </summary>
        WorkNode = 0,

        /// <summary>
        /// 날짜별 log.
        /// </summary>
        DayNode,

        /// <summary>
        /// 임의의 폴더 추가 log.
        /// </summary>
        CustomNode
    }

    /// <summary>
    /// 노드 선택할 때, tag 정보를 가져온다.
    /// </summary>
    public class SingleNodeTag : NodeTag
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Data
        /// </summary>
        public DataTable Data { get; set; }
        
        /// <summary>
        /// 파일.
        /// </summary>
        public FileInfo FileInfo { get; set; }

        /// <summary>
        /// 루트 디렉토리.
        /// </summary>
        public string rootDir { get; set; }

        /// <summary>
        /// 업데이트중 잠금
        /// </summary>
        public bool UpdateLock { get; set; }

        /// <summary>
        /// 작업 폴더 정보.
        /// WorkNode/20160824
        /// WorkNode/20160824/20160824_11_11_11
        /// WorkNode/20160824/Normal.delayed.20160824_11_11_11
        ///
        /// 방식. 20161010
        ///
        /// WorkNode/year/yearMonth/yearMonthDay_hhmmss
        /// </summary>
        public override bool isWorkLog { get; set; }
    }



    /// <summary>
    /// 노드 정렬 코드
    ///
    /// 숫자 작은 것이 상위.
    /// 20161010
    /// </summary>
    public enum EnumNodeSort
    {
        /// <summary>
        /// [Day Log] 1. DateTime 월단위.
        ///
        /// TracingLog -> 20161011 -> ...
        /// </summary>
        DateTimeMonth = 0,
        /// <summary>
        /// [Day Log] 2. DateTime 일단위.
        ///
        /// TracingLog -> 20161011 -> 20161011_
        /// </summary>
        DateTimeDay = 1,
        /// <summary>
        /// [Day Log] 3. DateTime 시단위.
        ///
        /// TracingLog -> 20161011 -> 20161011_11 -> 
        /// </summary>
        DateTimeHour = 2,
        /// <summary>
        /// [Day Log] 4. DateTime 분단위.
        ///
        /// TracingLog -> 20161011 -> 20161011_11 -> 20161011_11_12 -> 
        /// </summary>
        DateTimeMinute = 3,
        /// <summary>
        /// [Day Log] 5. LogType별 Node for Working
        /// </summary>
        LogType = 4,
        /// <summary>
        /// [Day Log] 6. Directory
        /// </summary>
        Directory = 5,
        /// <summary>
        /// [Day Log] 7. FileName
        /// </summary>
        FileName =6,
        /// <summary>
        /// [Work Log] 작업 Node
        /// </summary>
        Default = 7
    }
}
