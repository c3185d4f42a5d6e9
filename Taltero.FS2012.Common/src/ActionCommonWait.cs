/*
 * Rule action that blocks the calling thread for the number of milliseconds held in its first
 * argument.
 */
using System;
using System.Threading;
using System.Xml.Serialization;

namespace Taltero.FS2012.Common
{
    [Serializable]
    public class ActionCommonWait
        : AAction, IActionCommon, ICommon
    {
        [XmlIgnore]
        public override String Name
        {
            get { return ResourceManager.GetString("Tool.Display.Rule.Wait"); }
        }

        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get { return EnumFunctionTarget.All; }
        }
        

        public ActionCommonWait()
        {
            ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionCommonWaitDescription"));
        }

        /// <summary>
        /// Args[0].Value goes through Convert.ToInt32, so 500 waits half a second. Zero yields the
        /// time slice, -1 waits forever and other negatives throw. Under DynamicScriptRender the
        /// wait holds up the whole polling pass.
        /// </summary>
        public override void FunctionStart()
        {
            Int32 waitTime = Convert.ToInt32(Args[0].Value);
            Thread.Sleep(waitTime);
        }
    }
}
