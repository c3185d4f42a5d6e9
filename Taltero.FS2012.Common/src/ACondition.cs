using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// 조건형태의 함수를 Toolset에서 관리하기 용이하게 만든 함수
    /// </summary>
    [Serializable]
    public abstract class ACondition : ARuleFunction, ICondition
    {
        /// <summary>
        /// 조건 명칭을 반환한다.
        /// UI 상에 표시되며 로컬라이징된 문구들 중 하나를 반환하여야 한다.
        /// </summary>
        [XmlIgnore]
        public abstract override string Name
        {
            get;
        }

        /// <summary>
        /// 해당 조건의 대상을 반환한다.
        /// </summary>
        [XmlIgnore]
        public abstract override EnumFunctionTarget Target { get; }

        /// <summary>
        /// 조건을 수행시키기 위한 함수
        /// </summary>
        /// <param name="source">원하는 개체(보내는 원 개체, source)</param>
        /// <returns></returns>
        public abstract bool ConditionFunction(object source);

        /// <summary>
        /// 특정 경로의 하위 폴더 및 파일을 무한 반복하는 대상
        /// </summary>
        /// <param name="Path">시작 경로</param>
        /// <returns>로딩된 각 파일 및 폴더의 경로</returns>
        public virtual IEnumerable<string> PathLoop(string Path)
        {
            // The walk is lazy, and errors while listing the starting folder itself are not
            // caught.
            foreach (string filename in Directory.GetFileSystemEntries(Path))
            {
                var SubDir = filename;
                if (Directory.Exists(filename))
                {
                    try
                    {
                        // Listing is tried only as a probe. A folder that throws here is skipped
                        // along with everything below it.
                        Directory.GetFiles(SubDir, "*.taltero");
                    }
                    catch
                    {
                        continue;
                    }
                    if (Directory.Exists(SubDir))
                    {
                        // Only the contents of a subfolder are yielded, never the folder itself.
                        // Hidden and system folders are still walked.
                        foreach (string p in this.PathLoop(SubDir))
                        {
                            yield return p;
                        }
                        continue;
                    }
                }
                // Reached by files, or by a folder that vanished between the two existence checks.
                FileInfo fi = null;
                try
                {
                    fi = new FileInfo(SubDir);
                }
                catch
                {
                    continue;
                }
                // Hidden and system entries are left out of the results.
                if ((fi.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden || (fi.Attributes & FileAttributes.System) == FileAttributes.System)
                {
                    continue;
                }
                string Item = SubDir;
                yield return Item;
                continue;
            }
            yield break;
        }
    }
}
