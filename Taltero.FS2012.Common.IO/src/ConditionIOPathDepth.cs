/*
 * Compares how many segments a path has with a user-set number, using a chosen numeric comparison.
 * The number argument converts the stored text, and the path is split on both separators. The
 * comparison argument then receives the depth and the limit in that order.
 */
using System;
using System.Linq;
using System.Text;

namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class ConditionIOPathDepth : ACondition, IConditionIO
    {
        #region properties
        [System.Xml.Serialization.XmlIgnore]
        public override string Name
        {
            get
            {
                return AResourceManager.ULBSetting(ResourceManager.GetString("Tool.Display.Rule.PathDepth")); //"경로 깊이";
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get
            {
                return EnumFunctionTarget.IO;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string SourcePath
        {
            get;
            set;
        }
        #endregion

        public ConditionIOPathDepth()
        {
            ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ConditionIOPathDepthDescription"));
        }

        #region IConditionIO 멤버

        public override bool ConditionFunction(object source)
        {
            // Argument objects are found by type name in ArgumentItemArray, while their saved
            // values come from Args under the same name.
            AArgument num = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonCustomNumValue).Name).FirstOrDefault();

            int outValue;

            var CustomValue = Args.Where(x => x.Key == typeof(ArgumentCommonCustomNumValue).Name).FirstOrDefault();
            // The stored text is passed to the number argument as its source with a null key, and
            // the result goes through Convert.ToInt16, so limits outside -32768 to 32767 throw.
            outValue = Convert.ToInt16(num.ReturnValue(null, CustomValue.Value.ToString()));
            
           // Depth counts separator-separated segments (\ or /), so "C:\a\b.txt" gives 3, and a
           // trailing separator adds one empty segment.
           int depth = (source as string).Split('\\', '/').Length;


            AArgument opt = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentConditionCommonNumConditionOption).Name).FirstOrDefault();
            var CurrentCondition = Args.Where(x => x.Key == typeof(ArgumentConditionCommonNumConditionOption).Name).FirstOrDefault();

            // The comparison key chosen by the user selects which test runs on {depth, limit}.
            return (bool)opt.ReturnValue(CurrentCondition.Value.ToString(), new object[] { depth, outValue });
        }
        #endregion



    }
}
