/*
 * Tests a path against custom text after stripping the owning work's source root. The comparison
 * mode comes from the ArgumentConditionCommonTextConditionOption entry named in Args. That option
 * receives the relative path and the custom text and returns the bool result.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class ConditionIOPathTextCompare : ACondition, IConditionIO, IIO
    {
        [XmlIgnore]
        public override string Name
        {
            get
            {
                return AResourceManager.ULBSetting(ResourceManager.GetString("Tool.Display.Rule.PathTextCompare"));
            }
        }

        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get
            {
                return EnumFunctionTarget.출력폴더;
            }
        }

        [XmlIgnore]
        public string SourcePath { get; set; }

        public ConditionIOPathTextCompare()
		{
			ArgumentItemArray = base.ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ConditionIOPathTextCompareDescription"));
		}
		public override bool ConditionFunction(object source)
		{

            string customText, changeText;
            customText = Args.Where(x => x.Key == typeof(ArgumentCommonCustomTextValue).Name).FirstOrDefault().Value.ToString();
            
			// Replace removes every occurrence of the root, not only the prefix. For example, root
			// C:\in and source C:\in\a\log.txt give \a\log.txt. The source must be a string.
			changeText = (source as string).Replace((OwnerWork as IWorkIO).SourcePath, "");

			return (bool)ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentConditionCommonTextConditionOption).Name).FirstOrDefault()
                .ReturnValue(Args.Where(x => x.Key == typeof(ArgumentConditionCommonTextConditionOption).Name).FirstOrDefault().Value.ToString(),
                new object[] { changeText, customText });
		}
    }
}
