/*
 * Condition that compares a file's or folder's timestamp with a configured date. ConditionFunction
 * reads three arguments: an enum option choosing which timestamp to use, the configured date, and
 * a numeric comparison option. It takes the chosen timestamp's ticks from the path and passes the
 * actual and configured ticks to the comparison argument, whose boolean result is returned. A path
 * that is neither an existing file nor an existing directory gives false.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// 날자 
    /// </summary>
    [Serializable]
    public class ConditionIODateTime : ACondition, IConditionIO,IIO
    {
        [System.Xml.Serialization.XmlIgnore]
        public override string Name
        {
            get
            {
                return AResourceManager.ULBSetting(ResourceManager.GetString("Tool.Display.Rule.DateTime"));
            }
        }

        /// <summary>
        /// 조건이 수행되어야 하는 대상 입니다. .
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get
            {
                return EnumFunctionTarget.Folder;
            }
        }

        /// <summary>
        /// 파일 or 폴더의 처리 원 경로입니다.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string SourcePath
        {
            get;set;
        }

        /// <summary>
        /// ConditionIODateTime의 새로운 인스턴스를 초기화 합니다.
        /// </summary>
        public ConditionIODateTime()
        {
            ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ConditionIODateTimeDescription"));
        }

        /// <summary>
        /// 조건식 입니다.
        /// </summary>
        /// <param name="source">조건 비교값입니다.</param>
        /// <returns>조건 결과 입니다.</returns>
        public override bool ConditionFunction(object source)
        {
            var arg = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonCustomEnumOption).Name).FirstOrDefault() as AArgument;
            var argv = Args.Where(x => x.Key == typeof(ArgumentCommonCustomEnumOption).Name).FirstOrDefault();
            // Per the switches below, 0 selects creation time, 1 last access time and 2 last write
            // time.
            int timeType = Convert.ToInt16(arg.ReturnValue(argv.Value.ToString(), null));

            var arg2 = Args.Where(x => x.Key == typeof(ArgumentConditionCommonCustomDateTimeValue).Name).FirstOrDefault();
            // DateTime.Parse uses the current culture and throws FormatException on text it cannot
            // read.
            DateTime dt = DateTime.Parse(arg2.Value.ToString());
            long datatime = dt.Ticks;
            
            var arg3 = Args.Where(x => x.Key == typeof(ArgumentConditionCommonNumConditionOption).Name).FirstOrDefault();
            var arg3v = arg3.Value.ToString();

            // Stays 0 when the time type is not 0, 1 or 2, and 0 is then what gets compared.
            long currenttimelong = 0;
            // Files are checked before directories; FileInfo and DirectoryInfo return local times.
            if (File.Exists(source as string))
            {
                var fi = new FileInfo(source as string);
                switch (timeType)
                {
                    case 0:
                        currenttimelong = fi.CreationTime.Ticks;
                        break;
                    case 1:
                        currenttimelong = fi.LastAccessTime.Ticks;
                        break;
                    case 2:
                        currenttimelong = fi.LastWriteTime.Ticks;
                        break;
                }
            }
            else if (Directory.Exists(source as string))
            {
                var fi = new DirectoryInfo(source as string);
                switch (timeType)
                {
                    case 0:
                        currenttimelong = fi.CreationTime.Ticks;
                        break;
                    case 1:
                        currenttimelong = fi.LastAccessTime.Ticks;
                        break;
                    case 2:
                        currenttimelong = fi.LastWriteTime.Ticks;
                        break;
                }
            }
            else
            {
                // A missing path fails the condition without consulting the comparison option.
                return false;
            }
            // The order matters: the path's ticks come first and the configured date's ticks
            // second. Example: a file last written at ticks T1 against a configured date at T2
            // passes {T1, T2}.
            return (bool)ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentConditionCommonNumConditionOption).Name).FirstOrDefault().ReturnValue(arg3v, new object[] { currenttimelong, datatime });
        }
    }
}
