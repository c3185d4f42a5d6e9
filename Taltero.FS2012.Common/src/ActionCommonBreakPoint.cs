/*
 * Defines a break-point action that applies to every function target, takes its display name from
 * the resource manager and carries one description argument. Running it through FunctionStart does
 * nothing.
 */
using System;
using System.Xml.Serialization;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// Break Point 작업
    /// </summary>
    [Serializable]
    public class ActionCommonBreakPoint : AAction, IActionCommon, ICommon
    {
        /// <summary>
        /// Name and Target are computed on each read and marked XmlIgnore, so neither is written
        /// when the action is serialized.
        /// </summary>
        [XmlIgnore]
        public override string Name
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.Break");
            }
        }

        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get
            {
                return EnumFunctionTarget.All;
            }
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public ActionCommonBreakPoint()
        {
            this.ArgumentItemArray = new System.Collections.Generic.List<AArgument>()
                {new ArgumentCommonDescription(ResourceManager.GetString("Tool.Display.Rule.CommonBreakPoint"))};
        }

        public override void FunctionStart()
        {
        }
    }
}
