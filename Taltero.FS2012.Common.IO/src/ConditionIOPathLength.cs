/*
 * Tests whether a measured length of the source passes a numeric comparison set up in the rule.
 * ConditionFunction reads three stored keys from Args: the length option, the threshold number and
 * the comparison operator. The length option turns the source into a length value. The operator
 * argument then compares that value with the threshold and returns the bool result.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using MoreLinq;
using Taltero.FS2012.Common.Log;

namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class ConditionIOPathLength : ACondition, IConditionIO
    {
        [XmlIgnore]
        public override string Name
        {
            get { return AResourceManager.ULBSetting(ResourceManager.GetString("Tool.Display.Rule.PathLength")); }
        }
        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get { return EnumFunctionTarget.Both; }
        }
        [XmlIgnore]
        public string SourcePath { get; set; }

        public ConditionIOPathLength()
        {
            this.ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ConditionIOPathLengthDescription"));
        }
        public override bool ConditionFunction(Object source)
        {
            var ArgumentLengthKey = Args.Where(x => x.Key == typeof(ArgumentConditionIOLengthOption).Name).FirstOrDefault();
            string ArgumentLengthKeyValue = ArgumentLengthKey.Value.ToString();
            var ArgumentValue = Args.Where(x => x.Key == typeof(ArgumentCommonCustomNumValue).Name).FirstOrDefault();
            // The threshold is parsed with Convert.ToUInt64, so a negative or non-numeric stored
            // value throws here.
            ulong ArgumentValueValue = Convert.ToUInt64(ArgumentValue.Value.ToString());
            var ArgumentOperatorKey = Args.Where(x => x.Key == typeof(ArgumentConditionCommonNumConditionOption).Name).FirstOrDefault();
            string ArgumentOperatorKeyValue = ArgumentOperatorKey.Value.ToString();
            object ArgumentLengthValue = this.ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentConditionIOLengthOption).Name).FirstOrDefault()
                .ReturnValue(ArgumentLengthKeyValue, source);
            // The operator receives the pair in the order measured length, then threshold, and its
            // result is cast directly to bool.
            return (bool)this.ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentConditionCommonNumConditionOption).Name).FirstOrDefault()
                .ReturnValue(ArgumentOperatorKeyValue, new object[] { ArgumentLengthValue, ArgumentValueValue});    
        }

    }
}
