/*
 * Rule action that builds a chosen dynamic script and calls its entry method. The script name
 * comes from the ArgumentCommonDynamicScriptList argument and the script from the first List of
 * OptionDynamicScriptItem in the shared custom items. The method is invoked on a new instance of
 * the built type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Taltero.FS2012.Common
{
    [Serializable]
    public class ActionDynamicScript
        : AAction, IActionCommon, ICommon
    {
        [XmlIgnore]
        public override String Name
        {
            get { return ResourceManager.GetString("Tool.Display.Rule.DynamicScript"); }
        }

        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get { return EnumFunctionTarget.DynamicScript; }
        }
        

        public ActionDynamicScript()
        {
            ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionDynamicScriptDescription"));
        }

        public override void FunctionStart()
        {
            // The method name is FN plus the selected name with spaces turned into underscores, so
            // My Script gives FNMy_Script, and the lookup key drops FN again, giving My_Script.
            var MethodName = "FN" + Args.Where(x => x.Key == typeof(ArgumentCommonDynamicScriptList).Name).FirstOrDefault().Value.ToString().Replace(" ", "_");
            var script = (((IEnumerable<object>)AArgument.CustomItems).Where(x => x.GetType() == typeof(List<OptionDynamicScriptItem>)).FirstOrDefault() as List<OptionDynamicScriptItem>).Where(x => x.Key == MethodName.Replace("FN", "")).FirstOrDefault();
            // A name with no matching script does nothing.
            if (script != null)
            {
                var tmpScript = script.Value;
                tmpScript.MethodName = MethodName + "()";
                tmpScript.BuildInit();
                // GetMethod finds a public method with that name, which is then called with no
                // arguments.
                var type = tmpScript.Build();               
                MethodInfo method = type.GetMethod(MethodName);
                method.Invoke(Activator.CreateInstance(type), null);                
            }
            
        }
    }
}
