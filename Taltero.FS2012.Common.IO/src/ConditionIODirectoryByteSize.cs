/*
 * Tests whether the total size of the files under a folder meets a configured comparison, as a
 * rule condition on folder targets. It reads three stored arguments: a size option, a number and a
 * comparison option. It sums the file lengths found by PathLoop, then passes the measured size and
 * the configured value to the comparison item, whose bool result is returned.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

namespace Taltero.FS2012.Common.IO
{
    [Serializable()]
    public class ConditionIODirectoryByteSize : ACondition, IConditionIO, IIO
    {
        [XmlIgnore]
        public override string Name
        {
            get
            {
                return AResourceManager.ULBSetting(ResourceManager.GetString("Tool.Display.Rule.DirectoryByteSize"));
            }
        }

        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get { return EnumFunctionTarget.Folder; }
        }

        [XmlIgnore]
        public string SourcePath
        {
            get;
            set;

        }

        public ConditionIODirectoryByteSize()
        {
            ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ConditionIOByteSizeDescription"));
        }

        /// <summary>
        /// A source that is not a string naming an existing directory, null included, yields false
        /// before any argument is read.
        /// </summary>
        public override bool ConditionFunction(object source)
        {
            if (!Directory.Exists(source as string))
            {
                return false;
            }

            FKeyValuePair<string, string> firstItem =
                                        Args.Where(x => x.Key == typeof(ArgumentConditionIOByteSizeOption).Name)
                                            .FirstOrDefault();

            string firstLbOption = firstItem.Value.ToString();


            FKeyValuePair<string, string> secondItem =
                                       Args.Where(x => x.Key == typeof(ArgumentCommonCustomNumValue).Name)
                                           .FirstOrDefault();
            // Convert.ToUInt64 throws on a negative or non-numeric stored value, and a missing
            // entry throws on ToString.
            ulong value2ndLbNumberOption = Convert.ToUInt64(secondItem.Value.ToString());

            FKeyValuePair<string, string> thridItem =
                                       Args.Where(x => x.Key == typeof(ArgumentConditionCommonNumConditionOption).Name)
                                           .FirstOrDefault();

            string thridLbOption = thridItem.Value.ToString();

            // Each path PathLoop yields is measured with FileInfo.Length and summed as a long, so
            // a folder for which PathLoop yields nothing gives 0.
            long directoryByteSize = 0;
            if (Directory.Exists(source as string))
                directoryByteSize = PathLoop(source as string).ToList()
                                                                                    .Sum(x => new FileInfo(x).Length);

            // The size option's ReturnValue combines the chosen option and the number into the
            // value the measured size is compared with.
            object leftArgValue = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentConditionIOByteSizeOption).Name).FirstOrDefault()
                .ReturnValue(firstLbOption, value2ndLbNumberOption);

            // The comparison item receives the measured size first and the configured value
            // second; its result must be a bool, or the cast throws.
            return (bool)(ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentConditionCommonNumConditionOption).Name).FirstOrDefault().ReturnValue(thridLbOption, new object[] { directoryByteSize, leftArgValue }));

        }
    }
}
