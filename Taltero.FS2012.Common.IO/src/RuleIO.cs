/*
 * Rule type for file-system work, holding its name, check state, destination type, condition logic
 * strings and the lists of conditions and actions. The constructor starts both lists empty and
 * Clone defers to the base class. TargetCheck decides whether a function target applies to a given
 * path by whether that path is an existing directory.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Taltero.FS2012.Common.Log;

namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class RuleIO : ARule
    {
        public override string RuleName
        {
            get;
            set;
        }

        public override bool IsChecked
        {
            get;
            set;
        }

        public override EnumRuleDest DestType
        {
            get;
            set;
        }

        public override string ConditionLogicString
        {
            get;
            set;
        }

        public override string ConditionDisplayLogicString
        {
            get;
            set;
        }

        public override List<ACondition> RuleConditionList
        {
            get;
            set;
        }

        public override List<AAction> RuleActionList
        {
            get;
            set;
        }

        public RuleIO()
        {
            // Both lists start empty rather than null, so conditions and actions can be added
            // straight away.
            RuleActionList = new List<AAction>();
            RuleConditionList = new List<ACondition>();
        }
        public override ARule Clone()
        {
            return base.Clone();
        }   
        public override bool TargetCheck(EnumFunctionTarget enumFunctionTarget, Object path)
        {
            bool isfile = true, isdirectory = true;
            // Anything that is not an existing directory, including a missing path, a file, or a
            // non-string argument turned null by the as cast, takes the file branch.
            bool result = Directory.Exists(path as string);
            // File branch: File, Both, All and Registry apply; Directory and Drive do not.
            if (result != isfile)
            {
                switch (enumFunctionTarget)
                {
                    case EnumFunctionTarget.File:
                    case EnumFunctionTarget.Both:
                    case EnumFunctionTarget.All:
                    case EnumFunctionTarget.Registry:
                        return true;
                    default:
                        return false;
                }
            }
            else if (result == isdirectory)
            {
                // Directory branch: Directory, Both, All and Registry apply; Drive and any other
                // value do not.
                switch (enumFunctionTarget)
                {
                    case EnumFunctionTarget.Directory:
                    case EnumFunctionTarget.Both:
                    case EnumFunctionTarget.All:
                    case EnumFunctionTarget.Registry:
                        return true;
                    case EnumFunctionTarget.Drive:
                    default:
                        return false;
                }
            }
            return false;
        }
    }
}
