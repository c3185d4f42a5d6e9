using System;
using System.Collections.Generic;

namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// 작업에 대한 IO정보를 제공하는 인터페이스
    /// </summary>
    public interface IWorkIO : IWork, IIO
    {
        /// <summary>
        /// 읽기 경로
        /// </summary>
        string SourcePath { get; set; }
        /// <summary>
        /// 쓰기 경로
        /// </summary>
        string DestPath { get; set; }
        /// <summary>
        /// 현재 작업의 대상 경로
        /// </summary>
        /// <value>The current source path.</value>
        string CurrentSourcePath { get; set; }
        /// <summary>
        /// 현재 작업의 쓰기 경로
        /// </summary>
        /// <value>The current destination path.</value>
        string CurrentDestPath { get; set; }
        /// <summary>
        /// 지정된 단위의 값으로 읽히는 파일 크기
        /// </summary>
        /// <value>The down file size.</value>
        string DownSpeed { get;}
        /// <summary>
        /// 현재 파일의 사이즈
        /// </summary>
        long CurrentFileSize { get; set; }

        /// <summary>
        /// 읽기에 대한 통계
        /// </summary>
        /// <value>The source total folder count.</value>
        int SourceTotalFolderCount { get; set; }  //전체 폴더 수
        /// <summary>
        /// 읽기에 대한 통계
        /// </summary>
        /// <value>The source total file count.</value>
        int SourceTotalFileCount { get; set; }  //전체 파일 수
        /// <summary>
        /// 읽기에 대한 통계
        /// </summary>
        /// <value>The size of the source total file.</value>
        long SourceTotalFileSize { get; set; }  //전체 파일의 크기
       
        /// <summary>
        /// 쓰기에 대한 통계
        /// </summary>
        /// <value>The dest total folder count.</value>
        int DestTotalFolderCount { get; set; }  //전체 폴더 수
        /// <summary>
        /// 쓰기에 대한 통계
        /// </summary>
        /// <value>The dest total file count.</value>
        int DestTotalFileCount { get; set; }  //전체 파일 수
        /// <summary>
        /// 쓰기에 대한 통계
        /// </summary>
        /// <value>The size of the dest total file.</value>
        long DestTotalFileSize { get; set; }  //전체 파일의 크기
        /// <summary>
        /// 쓰기에 대한 통계
        /// </summary>
        /// <value>The size of the dest total down.</value>
        long DestTotalDownSize { get; set; }

        /// <summary>
        /// 필터 통계
        /// </summary>
        /// <value>The total filter file count.</value>
        int TotalFilterFileCount { get; set; }
        /// <summary>
        /// 필터 통계
        /// </summary>
        /// <value>The total filter directory count.</value>
        int TotalFilterDirectoryCount { get; set; }
        /// <summary>
        /// 필터 통계
        /// </summary>
        /// <value>The size of the total filter file.</value>
        long TotalFilterFileSize { get; set; }  //전체 파일의 크기

        /// <summary>
        /// 압축 리스트
        /// </summary>
        /// <value>The compress list.</value>
        List<IAction> CompressList { get; set; }

        /// <summary>
        /// 경로를 재귀적으로 루프한다.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="IsSource">if set to <c>true</c> [is source].</param>
        /// <returns>IEnumerable&lt;System.String&gt;.</returns>
        IEnumerable<string> PathLoop(string path, bool IsSource);

        /// <summary>
        /// 압축 카운트
        /// </summary>
        /// <value>The total file zip count.</value>
        int ZipCount
        {
            // Zip count sits beside CompressList; how the two relate is left to the implementer.
            get;
            set;
        }

        /// <summary>
        /// Rename count is a plain counter for renamed files with no unit attached, unlike the size
        /// totals.
        /// </summary>
        int RenameCount
        {
            get;
            set;
        }
        /// <summary>
        /// 다운로드된 전체 파일의 크기
        /// </summary>
        /// <value>The size of the total display file.</value>
        long DestTotalDisplaySize { get; set; }  //전체 파일의 크기
    }
}
