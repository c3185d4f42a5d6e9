/*
 * Passes a path only when it exists as the type chosen in the rule.
 * ArgumentCommonIOFileDirectoryOption turns the stored key into an EnumIOType, and File.Exists or
 * Directory.Exists then checks the source.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml.Serialization;

namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class ConditionIOTypeSelect : ACondition, IConditionIO, IIO
    {
        [XmlIgnore]
        public override string Name
        {
            get
            {
                return AResourceManager.ULBSetting(ResourceManager.GetString("Tool.Display.Rule.TypeSelect"));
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

        public ConditionIOTypeSelect()
		{
			ArgumentItemArray = base.ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ConditionIOTypeSelectDescription"));
		}
		public override bool ConditionFunction(object source)
		{
            EnumIOType fileOption = (EnumIOType)ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonIOFileDirectoryOption).Name).FirstOrDefault()
                .ReturnValue(Args.Where(x => x.Key == typeof(ArgumentCommonIOFileDirectoryOption).Name).FirstOrDefault().Value.ToString(), null);

			switch(fileOption)
			{
				case EnumIOType.File:
					// File.Exists returns false for a null or non-string source, and also for an
					// existing folder.
					if (File.Exists(source as string))
						return true;
					return false;
				case EnumIOType.Directory:
					if (Directory.Exists(source as string))
						return true;
					return false;
			}
			// Any other EnumIOType value fails the condition.
			return false;
		}
    }

}
