/*
 * Provides a condition for dynamic-script targets that returns true for any source. Its name is a
 * resource string passed through ULBSetting, so the words are joined and capitalized, and the
 * constructor fills ArgumentItemArray from a description resource.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Taltero.FS2012.Common
{
    [Serializable]
    public class ConditionDynamicAlways : ACondition, IConditionCommon
    {
        [XmlIgnore]
        public override string Name
        {
            get { return ResourceManager.ULBSetting(ResourceManager.GetString("Tool.Display.Rule.Always")); }
        }

        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get { return EnumFunctionTarget.DynamicScript; }
        }

        public ConditionDynamicAlways()
            : base()
        {
            ArgumentItemArray = this.ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ConditionCommonAlwaysDescription"));
        }

        public override bool ConditionFunction(Object source)
        {
            return true;
        }
    }
}
