/*
 * Tests whether a work item matches a work-state option chosen for a dynamic-script rule. The
 * constructor builds the argument list from a resource description. ConditionFunction reads the
 * stored option key from Args, resolves it through the matching option argument, and compares the
 * result with the item.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Text;
namespace Taltero.FS2012.Common
{
    [Serializable]
    public class ConditionDynamicWorkState : ACondition, IConditionCommon, ICommon
    {
        [XmlIgnore]
        public override string Name
        {
            get { return Taltero.FS2012.Common.AResourceManager.ULBSetting(ResourceManager.GetString("Tool.Display.Rule.WorkState")); }
        }
        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get
            {
                return EnumFunctionTarget.DynamicScript;
            }
        }

        public ConditionDynamicWorkState()
        {
            ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ConditionDynamicWorkStateDescription"));
        }

        public override bool ConditionFunction(object source)
        {
            AWork item = source as AWork;

            // Expects Args to hold an entry keyed by the option type's name, and that entry's
            // value becomes the lookup key; the source must be an AWork.
            string StateValue = Args.Where(x => x.Key == typeof(ArgumentConditionDynamicWorkStateOption).Name).FirstOrDefault().Value.ToString();
            object WorkStateValue = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentConditionDynamicWorkStateOption).Name).FirstOrDefault().ReturnValue(StateValue, null);
            // An enum result must match WorkState exactly; any other result is cast to bool, so a
            // result that is not a bool throws.
            if (WorkStateValue is EnumWorkState)
            {
                if (item.WorkState == (EnumWorkState)WorkStateValue)
                    return true;
                else
                    return false;
            }
            else
            {
                // True matches an item at a check point, and false matches an item with no work
                // thread, so false fails for an item that has a thread.
                if (item.CheckPoint && (bool)WorkStateValue)
                    return true;
                else if (item.WorkThread == null && (bool)WorkStateValue == false)
                    return true;
                else
                    return false;
            }
        }
    }
}
