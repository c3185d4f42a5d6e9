/*
 * Provides the base for rules that pair condition and action lists with a destination type. It
 * also holds the static table that decides which function targets a destination accepts.
 */
using System;
using System.Collections.Generic;
using Taltero.FS2012.Common;

namespace Taltero.FS2012.Common
{
    [Serializable]
    public abstract class ARule : IRule 
    {
        public abstract string RuleName { get; set; }
        public abstract bool IsChecked { get; set; }
        public abstract EnumRuleDest DestType { get; set; }
        public abstract  List<ACondition> RuleConditionList { get; set; }
        public abstract List<AAction> RuleActionList { get; set; }
        public abstract string ConditionLogicString { get; set; }
        public abstract string ConditionDisplayLogicString { get; set; }
        public abstract bool TargetCheck(EnumFunctionTarget enumFunctionTarget, object source);
        public virtual ARule Clone()
        {
            // MemberwiseClone is shallow: the clone shares the condition and action lists with the
            // original, so changing one list changes both.
            return this.MemberwiseClone() as ARule;
        }

        /// <summary>
        /// An IOType rule accepts the file, directory, file-with-directory, inner-common and All
        /// targets; a DynamicScript rule accepts only DynamicScript and All. Any other destination,
        /// or any other target, gives false.
        /// </summary>
        public static bool TargetCheck(EnumFunctionTarget enumFunctionTarget, EnumRuleDest enumRuleDest)
        {
            switch (enumRuleDest)
            {
                case EnumRuleDest.IOType:
                    switch (enumFunctionTarget)
                    {
                        case EnumFunctionTarget.OnlyFile:
                        case EnumFunctionTarget.OnlyDirectory:
                        case EnumFunctionTarget.FileWithDirectory:
                        case EnumFunctionTarget.InnerCommon:
                        case EnumFunctionTarget.All:
                            return true;
                        default:
                            return false;
                    }
                case EnumRuleDest.DynamicScript:
                    switch (enumFunctionTarget)
                    {
                        case EnumFunctionTarget.DynamicScript:
                        case EnumFunctionTarget.All:
                            return true;
                        default:
                            return false;
                    }
                default:
                    return false;
            }
        }
    }
}
