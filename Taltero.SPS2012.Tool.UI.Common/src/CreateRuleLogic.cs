/*
 * Builds the C# source of a method named InitDefaultRule from the current rules and option lists,
 * and puts that source on the clipboard. MakeRuleLogic first takes copies of RuleManager's rules
 * through CopyRule. It then rewrites any text that matches a resource value into a
 * ResourceManager.GetString call, and emits one block of statements per rule, condition and
 * action. Next it emits one guarded block per option list, each rebuilding that list only when the
 * running program's list is empty, followed by fixed save and reload calls. EscapeLiteral and
 * EscapeLogic turn stored text into the body of a string literal, and EscapeLogic also lets the
 * inserted GetString calls through as real code.
 */
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.SPS2012.Tool.UI.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OptionManager = Taltero.SPS2012.Tool.UI.Core.OptionManager;

namespace Taltero.SPS2012.Tool.UI.Common
{
    public class CreateRuleLogic
    {
        /// <summary>
        /// Reads RuleManager.Instance, both OptionManager singletons and ResourceManager, but its
        /// only output is the clipboard text; every key and logic-string rewrite lands on the
        /// copies made by CopyRule.
        /// </summary>
        public static void MakeRuleLogic()
        {
            StringBuilder sb = new StringBuilder();
            // ind1 numbers the rules, while ind2 and ind3 number the conditions and actions within
            // the current rule; together they keep the emitted variable names unique, so the
            // second condition of the first rule becomes c0_1.
            int ind1 = 0;
            int ind2 = 0;
            int ind3 = 0;
            sb.AppendLine("public static void InitDefaultRule()");
            sb.AppendLine("{");
            sb.AppendLine("List<Taltero.FS2012.Common.ARule> RuleList = new List<Taltero.FS2012.Common.ARule>();");
            // Iterating copies keeps the rewrites below from reaching the live rules held by
            // RuleManager.
            foreach (ARule rule in CopyRule(RuleManager.Instance.RuleList))
            {
                // Every emitted rule is a RuleIO whatever the source rule's own type, and
                // IsChecked is emitted as true rather than copied from the rule.
                sb.AppendLine(string.Format("RuleIO rule{0} = new RuleIO();", ind1));
                // The emitted right-hand side is the value's type full name, a dot and the value's
                // ToString text, so it relies on that text being a member name of the type.
                sb.AppendLine(string.Format("rule{0}.DestType = {1};",ind1, rule.DestType.GetType().FullName + "." + rule.DestType));
                sb.AppendLine(string.Format("rule{0}.IsChecked = true;", ind1));
                // When GetFirstKey finds a resource key for the name, the emitted code looks the
                // name up at run time instead of embedding the current text.
                if (ResourceManager.GetFirstKey(rule.RuleName) != null)
                {
                    sb.AppendLine(string.Format("rule{0}.RuleName = Taltero.FS2012.Common.ResourceManager.GetString(\"{1}\");", ind1, ResourceManager.GetFirstKey(rule.RuleName)));
                }
                else
                {
                    sb.AppendLine(string.Format("rule{0}.RuleName = \"{1}\";", ind1, rule.RuleName));
                }
                sb.AppendLine(string.Format("rule{0}.RuleConditionList = new List<FS2012.Common.ACondition>();", ind1));
                // Each extension key that appears in the logic string and has a resource key is
                // replaced in both strings by a fragment that closes the literal, calls GetString
                // and reopens the literal; EscapeLogic later turns that fragment's escaped quotes
                // into real ones.
                foreach (OptionExtensionItem oei in OptionManager.Instance.ExtensionItemList)
                {
                    if (rule.ConditionLogicString.Contains(oei.Key) && ResourceManager.GetFirstKey(oei.Key) != null)
                    {
                        rule.ConditionLogicString = rule.ConditionLogicString.Replace(oei.Key, string.Format("\\\" + Taltero.FS2012.Common.ResourceManager.GetString(\\\"{0}\\\") + \\\"", ResourceManager.GetFirstKey(oei.Key)));
                        rule.ConditionDisplayLogicString = rule.ConditionDisplayLogicString.Replace(oei.Key, string.Format("\\\" + Taltero.FS2012.Common.ResourceManager.GetString(\\\"{0}\\\") + \\\"", ResourceManager.GetFirstKey(oei.Key)));
                    }
                }
                // Example: with logic text x==K, where K has resource key R, the emitted line is
                // rule0.ConditionLogicString = "x==" +
                // Taltero.FS2012.Common.ResourceManager.GetString("R") + "";
                sb.AppendLine(string.Format("rule{0}.ConditionLogicString = \"{1}\";", ind1,
                    EscapeLogic(rule.ConditionLogicString)));
                // Line breaks are turned into escape sequences, because a raw newline inside
                // the emitted string literal would not compile.
                sb.AppendLine(string.Format("rule{0}.ConditionDisplayLogicString = \"{1}\";", ind1,
                    EscapeLogic(rule.ConditionDisplayLogicString).Replace("\r\n", "\\r\\n").Replace("\n", "\\n")));
                // Condition numbering restarts at zero for each rule.
                ind2 = 0;
                // Looked up once per rule; Convert.ToChar throws unless the resource string is
                // exactly one character long.
                char functionStartChar = Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar"));
                foreach (ACondition condition in rule.RuleConditionList)
                {
                    // extItemIndex records which option-item arguments occur, counting positions
                    // only over arguments that are array or input values; these positions index
                    // the comma-separated values inside the key.
                    List<int> extItemIndex = new List<int>();
                    int ind = 0;
                    foreach (AArgument argument in condition.ArgumentItemArray)
                    {
                        if (argument.isArrayValue || argument.isInputValue)
                        {
                            if (argument.isOptionItem)
                            {
                                extItemIndex.Add(ind);
                            }
                            ind += 1;
                        }
                    }
                    if (extItemIndex.Count > 0)
                    {
                        // Worked example, taking '(' as the start char for illustration: key
                        // Fn(a,b,c) gives prefix Fn(, key a,b,c), pureKey a,b,c, val [a,b,c], and
                        // suffix ), which is the last character whatever it is.
                        string immediatePrefix = condition.Key.Key.Split(functionStartChar).FirstOrDefault() + functionStartChar.ToString();
                        string key = condition.Key.Key.Split(functionStartChar).LastOrDefault();
                        string pureKey = key.Substring(0, key.Length - 1);
                        string[] val = pureKey.Split(',');
                        string immediateSuffix = key.Substring(key.Length - 1);
                        // val needs an entry at every recorded position or val[n] throws
                        // IndexOutOfRangeException; values with no resource key are left as they
                        // are.
                        foreach (int n in extItemIndex)
                        {
                            if (ResourceManager.GetFirstKey(val[n]) != null)
                            {
                                val[n] = string.Format("\\\" + Taltero.FS2012.Common.ResourceManager.GetString(\\\"{0}\\\") + \\\"", ResourceManager.GetFirstKey(val[n]));
                            }
                        }
                        StringBuilder sbValue = new StringBuilder();
                        foreach (string s in val)
                        {
                            sbValue.Append(s);
                            sbValue.Append(',');
                        }
                        // A comma follows every value and the last character is then cut, so the
                        // final comma goes and the suffix returns; with no replacement, Fn(a,b,c)
                        // is rebuilt unchanged.
                        string conKey = immediatePrefix + sbValue.ToString();
                        conKey = conKey.Substring(0, conKey.Length - 1) + immediateSuffix;
                        // A new pair keeps Value and replaces only Key, and it changes just the
                        // copied condition.
                        condition.Key = new FKeyValuePair<string, string>(conKey, condition.Key.Value);
                    }
                    // The emitted code instantiates the condition's short type name, so each
                    // condition type's namespace has to be in scope wherever the output is pasted.
                    sb.AppendLine(string.Format("ACondition c{0}_{1} = new {2}();", ind1, ind2, condition.GetType().Name));
                    // The key goes through EscapeLogic so that the inserted GetString fragments
                    // become real calls in the emitted code.
                    sb.AppendLine(string.Format("c{0}_{1}.Key = new FKeyValuePair<string, string>(\"{2}\",\"{3}\");", ind1, ind2, EscapeLogic(condition.Key.Key), condition.Key.Value));
                    sb.AppendLine(string.Format("rule{0}.RuleConditionList.Add(c{1}_{2});", ind1, ind1, ind2));
                    ind2++;
                }
                ind3 = 0;
                // Actions go through the same index scan and key rewrite as conditions, with ind3
                // numbering them a0_0, a0_1 and so on.
                foreach (AAction action in rule.RuleActionList)
                {
                    List<int> extItemIndex = new List<int>();
                    int ind = 0;
                    foreach (AArgument argument in action.ArgumentItemArray)
                    {
                        if (argument.isArrayValue || argument.isInputValue)
                        {
                            if (argument.isOptionItem)
                            {
                                extItemIndex.Add(ind);
                            }
                            ind += 1;
                        }
                    }
                    if (extItemIndex.Count > 0)
                    {
                        string immediatePrefix = action.Key.Key.Split(functionStartChar).FirstOrDefault() + functionStartChar.ToString();
                        string key = action.Key.Key.Split(functionStartChar).LastOrDefault();
                        string pureKey = key.Substring(0, key.Length - 1);
                        string[] val = pureKey.Split(',');
                        string immediateSuffix = key.Substring(key.Length - 1);
                        foreach (int n in extItemIndex)
                        {
                            if (ResourceManager.GetFirstKey(val[n]) != null)
                            {
                                val[n] = string.Format("\\\" + Taltero.FS2012.Common.ResourceManager.GetString(\\\"{0}\\\") + \\\"", ResourceManager.GetFirstKey(val[n]));
                            }
                        }
                        StringBuilder sbValue = new StringBuilder();
                        foreach (string s in val)
                        {
                            sbValue.Append(s);
                            sbValue.Append(',');
                        }
                        string conKey = immediatePrefix + sbValue.ToString();
                        conKey = conKey.Substring(0, conKey.Length - 1) + immediateSuffix;
                        action.Key = new FKeyValuePair<string, string>(conKey, action.Key.Value);
                    }
                    sb.AppendLine(string.Format("AAction a{0}_{1} = new {2}();", ind1, ind3, action.GetType().Name));
                    sb.AppendLine(string.Format("a{0}_{1}.Key = new FKeyValuePair<string, string>(\"{2}\",\"{3}\");", ind1, ind3, EscapeLogic(action.Key.Key), action.Key.Value));
                    sb.AppendLine(string.Format("rule{0}.RuleActionList.Add(a{1}_{2});", ind1, ind1, ind3));
                    ind3++;
                }
                // Each rule block ends by adding the rule to RuleList and writing a blank
                // separator line.
                sb.AppendLine(string.Format("RuleList.Add(rule{0});", ind1));
                sb.AppendLine();
                ind1++;
            }
            // The emitted method replaces RuleManager's whole rule list unconditionally, unlike
            // the option lists that follow.
            sb.AppendLine("RuleManager.Instance.RuleList = RuleList;");
            // Each option list is restored only when the running program's list is empty, so any
            // list the program already has is kept; every block follows the same steps: create an
            // item, set its key, set its value, then add it.
            sb.AppendLine("if (Taltero.SPS2012.Tool.UI.Core.OptionManager.Instance.PathItemList.Count == 0)");
            sb.AppendLine("{");
            sb.AppendLine("List<OptionPathItem> opiList = new List<OptionPathItem>();");
            int optionPathIndex = 0;
            foreach (OptionPathItem opi in OptionManager.Instance.PathItemList)
            {
                sb.AppendLine(string.Format("OptionPathItem opi{0} = new OptionPathItem();", optionPathIndex));
                // Keys follow the same choice as rule names: a resource lookup when GetFirstKey
                // finds a key, otherwise the literal text.
                if (ResourceManager.GetFirstKey(opi.Key) != null)
                {
                    sb.AppendLine(string.Format("opi{0}.Key = Taltero.FS2012.Common.ResourceManager.GetString(\"{1}\");", optionPathIndex, ResourceManager.GetFirstKey(opi.Key)));
                }
                else
                {
                    sb.AppendLine(string.Format("opi{0}.Key = \"{1}\";", optionPathIndex, opi.Key));
                }
                // Path values have their backslashes doubled, so C:\x is written as C:\\x inside
                // the literal and reads back as C:\x.
                sb.AppendLine(string.Format("opi{0}.Value = \"{1}\";", optionPathIndex, opi.Value.Replace("\\", "\\\\")));
                sb.AppendLine(string.Format("opiList.Add(new OptionPathItem(opi{0}.Key, opi{0}.Value));", optionPathIndex));
                optionPathIndex++;
            }
            sb.AppendLine("Taltero.SPS2012.Tool.UI.Core.OptionManager.Instance.PathItemList = opiList;");

            sb.AppendLine("}");
            sb.AppendLine();


            sb.AppendLine("if (Taltero.SPS2012.Tool.UI.Core.OptionManager.Instance.FileItemList.Count == 0)");
            sb.AppendLine("{");
            sb.AppendLine("List<OptionFileItem> ofiList = new List<OptionFileItem>();");
            int optionFileIndex = 0;
            foreach (OptionFileItem ofi in OptionManager.Instance.FileItemList)
            {
                sb.AppendLine(string.Format("OptionFileItem ofi{0} = new OptionFileItem();", optionFileIndex));
                if (ResourceManager.GetFirstKey(ofi.Key) != null)
                {
                    sb.AppendLine(string.Format("ofi{0}.Key = Taltero.FS2012.Common.ResourceManager.GetString(\"{1}\");", optionFileIndex, ResourceManager.GetFirstKey(ofi.Key)));
                }
                else
                {
                    sb.AppendLine(string.Format("ofi{0}.Key = \"{1}\";", optionFileIndex, ofi.Key));
                }
                // The pair's Value can also become a resource lookup, while its Key is always
                // embedded as an escaped literal.
                if (ResourceManager.GetFirstKey(ofi.Value.Value) != null)
                {
                    sb.AppendLine(string.Format("ofi{0}.Value = new FKeyValuePair<string, string>(\"{1}\",Taltero.FS2012.Common.ResourceManager.GetString(\"{2}\"));", optionFileIndex, EscapeLiteral(ofi.Value.Key), ResourceManager.GetFirstKey(ofi.Value.Value)));
                }
                else
                {
                    sb.AppendLine(string.Format("ofi{0}.Value = new FKeyValuePair<string, string>(\"{1}\",\"{2}\");", optionFileIndex, EscapeLiteral(ofi.Value.Key), EscapeLiteral(ofi.Value.Value)));
                }
                sb.AppendLine(string.Format("ofiList.Add(new OptionFileItem(ofi{0}.Key, ofi{0}.Value));", optionFileIndex));
                optionFileIndex++;
            }

            sb.AppendLine("Taltero.SPS2012.Tool.UI.Core.OptionManager.Instance.FileItemList = ofiList;");

            sb.AppendLine("}");
            sb.AppendLine();

            sb.AppendLine("if (Taltero.SPS2012.Tool.UI.Core.OptionManager.Instance.RenameItemList.Count == 0)");
            sb.AppendLine("{");
            sb.AppendLine("List<OptionRenameItem> oriList = new List<OptionRenameItem>();");
            int optionRenameIndex = 0;
            foreach (OptionRenameItem ori in OptionManager.Instance.RenameItemList)
            {
                sb.AppendLine(string.Format("OptionRenameItem ori{0} = new OptionRenameItem();", optionRenameIndex));
                if (ResourceManager.GetFirstKey(ori.Key) != null)
                {
                    sb.AppendLine(string.Format("ori{0}.Key = Taltero.FS2012.Common.ResourceManager.GetString(\"{1}\");", optionRenameIndex, ResourceManager.GetFirstKey(ori.Key)));
                }
                else
                {
                    sb.AppendLine(string.Format("ori{0}.Key = \"{1}\";", optionRenameIndex, ori.Key));
                }
                // kvlistN is named after the item index, so each rename item's pairs go into a
                // separate variable.
                sb.AppendLine(string.Format("List<FKeyValuePair<string, string>> kvlist{0} = new List<FKeyValuePair<string, string>>();",optionRenameIndex));
                foreach (FKeyValuePair<string, string> kv in ori.Value)
                {
                    // Keys and values here and in the extension list have backslashes and quotes
                    // escaped for the emitted string literal.
                    sb.AppendLine(string.Format("kvlist{0}.Add(new FKeyValuePair<string, string>(\"{1}\",\"{2}\"));", optionRenameIndex, EscapeLiteral(kv.Key), EscapeLiteral(kv.Value)));
                }
                sb.AppendLine(string.Format("ori{0}.Value = kvlist{0};",optionRenameIndex));
                sb.AppendLine(string.Format("oriList.Add(new OptionRenameItem(ori{0}.Key, ori{0}.Value));", optionRenameIndex));
                optionRenameIndex++;
            }

            sb.AppendLine("Taltero.SPS2012.Tool.UI.Core.OptionManager.Instance.RenameItemList = oriList;");

            sb.AppendLine("}");
            sb.AppendLine();

            sb.AppendLine("if (Taltero.SPS2012.Tool.UI.Core.OptionManager.Instance.ExtensionItemList.Count == 0)");
            sb.AppendLine("{");
            sb.AppendLine("List<OptionExtensionItem> oeiList = new List<OptionExtensionItem>();");
            int optionExtensionIndex = 0;
            foreach (OptionExtensionItem oei in OptionManager.Instance.ExtensionItemList)
            {
                sb.AppendLine(string.Format("OptionExtensionItem oei{0} = new OptionExtensionItem();", optionExtensionIndex));
                if (ResourceManager.GetFirstKey(oei.Key) != null)
                {
                    sb.AppendLine(string.Format("oei{0}.Key = Taltero.FS2012.Common.ResourceManager.GetString(\"{1}\");", optionExtensionIndex, ResourceManager.GetFirstKey(oei.Key)));
                }
                else
                {
                    sb.AppendLine(string.Format("oei{0}.Key = \"{1}\";", optionExtensionIndex, oei.Key));
                }
                sb.AppendLine(string.Format("List<string> slist{0} = new List<string>();", optionExtensionIndex));
                // One slistN.Add line is emitted per string in the item's list; an empty list
                // yields an empty slistN.
                foreach (string s in oei.Value)
                {
                    sb.AppendLine(string.Format("slist{0}.Add(\"{1}\");", optionExtensionIndex, EscapeLiteral(s)));
                }
                sb.AppendLine(string.Format("oei{0}.Value = slist{0};", optionExtensionIndex));
                sb.AppendLine(string.Format("oeiList.Add(new OptionExtensionItem(oei{0}.Key, oei{0}.Value));", optionExtensionIndex));
                optionExtensionIndex++;
            }

            sb.AppendLine("Taltero.SPS2012.Tool.UI.Core.OptionManager.Instance.ExtensionItemList = oeiList;");

            sb.AppendLine("}");
                 sb.AppendLine();

            sb.AppendLine("if (Taltero.SPS2012.Tool.UI.Core.OptionManager.Instance.DynamicScriptItemList.Count == 0)");
            sb.AppendLine("{");
            // Dynamic script items use the FS2012.Common type, written with that namespace prefix.
            sb.AppendLine("List<FS2012.Common.OptionDynamicScriptItem> odsiList = new List<FS2012.Common.OptionDynamicScriptItem>();");
            int optionDynamicScriptItemIndex = 0;
            foreach (OptionDynamicScriptItem odsi in OptionManager.Instance.DynamicScriptItemList)
            {
                sb.AppendLine(string.Format("FS2012.Common.OptionDynamicScriptItem odsi{0} = new FS2012.Common.OptionDynamicScriptItem();", optionDynamicScriptItemIndex));
                if (ResourceManager.GetFirstKey(odsi.Key) != null)
                {
                    sb.AppendLine(string.Format("odsi{0}.Key = Taltero.FS2012.Common.ResourceManager.GetString(\"{1}\");", optionDynamicScriptItemIndex, ResourceManager.GetFirstKey(odsi.Key)));
                }
                else
                {
                    sb.AppendLine(string.Format("odsi{0}.Key = \"{1}\";", optionDynamicScriptItemIndex, odsi.Key));
                }
                // The script source has its backslashes, quotes, CRLF pairs and lone LFs escaped.
                sb.AppendLine(string.Format("odsi{0}.Value = new Script(\"{1}\");", optionDynamicScriptItemIndex, odsi.Value.SourceCode.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r\n", "\\r\\n").Replace("\n", "\\n")));
                sb.AppendLine(string.Format("odsiList.Add(new OptionDynamicScriptItem(odsi{0}.Key, odsi{0}.Value));", optionDynamicScriptItemIndex));
                optionDynamicScriptItemIndex++;
            }

            // Include is set inside the same guarded block, so it is restored only when the
            // dynamic script list is empty.
            sb.AppendLine("OptionManager.Instance.DynamicScriptItemList = odsiList;");
            // Emitted as a verbatim literal, so backslashes in the include path stay as they are.
            sb.AppendLine(string.Format("Taltero.FS2012.Common.OptionManager.Instance.Include = @\"{0}\";", Taltero.FS2012.Common.OptionManager.Instance.Include));

            sb.AppendLine("}");
            sb.AppendLine();

            // The emitted tail runs in this order: save both option managers, init,
            // SetRuleFile(null, null), then ResourceSetting.
            sb.AppendLine(
"FS2012.Common.OptionManager.Instance.Serialize();\r\n            OptionManager.Instance.Serialize();\r\n            OptionManager.Instance.init();\r\n            RuleManager.Instance.SetRuleFile(null, null);\r\n            RuleManager.Instance.ResourceSetting();");


            sb.AppendLine("}");

            // Clipboard.SetText needs an STA thread and otherwise throws ThreadStateException; the
            // text is never empty, because the method header is always emitted.
            Clipboard.SetText(sb.ToString());
        }

        /// <summary>
        /// As EscapeLiteral, but a quote that is already escaped (as in the resource lookups put
        /// into the logic above) becomes a bare quote, which ends and reopens the literal.
        /// </summary>
        private static string EscapeLogic(string s)
        {
            // Worked example: x\"K\"y becomes x||\||K||\||y, then x||\\||K||\\||y after the
            // backslashes are doubled, and finally x"K"y; a lone quote, as in q", becomes q\", and
            // a backslash not followed by a quote is doubled.
            return s.Replace("\\\"", "||\\||").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("||\\\\||", "\"");
        }

        private static string EscapeLiteral(string s)
        {
            // Backslashes must be doubled before quotes are escaped: in the reverse order, the
            // backslash added for a quote would be doubled too, turning a"b into a\\"b; null comes
            // back as null, which string.Format prints as nothing.
            return s == null ? s : s.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Makes fresh rule, condition and action objects of the same runtime types, each of which
        /// needs a public parameterless constructor for Activator.CreateInstance, along with new
        /// key pairs and lists; later assignments on the copies therefore leave RuleManager's rules
        /// untouched, while the argument entries are added from the source lists as they are.
        /// </summary>
        private static List<ARule> CopyRule(List<ARule> list)
        {
            List<ARule> l = new List<ARule>();
            foreach (ARule r in list)
            {
                ARule rule = Activator.CreateInstance(r.GetType()) as ARule;
                rule.RuleName = r.RuleName.ToString();
                rule.IsChecked = r.IsChecked;
                rule.DestType = r.DestType;
                rule.ConditionDisplayLogicString = r.ConditionDisplayLogicString.ToString();
                rule.ConditionLogicString = r.ConditionLogicString.ToString();
                rule.RuleConditionList = new List<ACondition>();
                rule.RuleActionList = new List<AAction>();
                foreach (ACondition con in r.RuleConditionList)
                {
                    ACondition c = Activator.CreateInstance(con.GetType()) as ACondition;
                    c.Key = new FKeyValuePair<string, string>(con.Key.Key, con.Key.Value);
                    c.ArgumentItemArray = new List<AArgument>();
                    foreach (AArgument arg in con.ArgumentItemArray)
                    {
                        AArgument a = arg;
                        c.ArgumentItemArray.Add(a);
                    }
                    rule.RuleConditionList.Add(c);
                }

                foreach (AAction act in r.RuleActionList)
                {
                    AAction a = Activator.CreateInstance(act.GetType()) as AAction;
                    a.Key = new FKeyValuePair<string, string>(act.Key.Key, act.Key.Value);
                    a.ArgumentItemArray = new List<AArgument>();
                    foreach (AArgument arg in act.ArgumentItemArray)
                    {
                        AArgument aa = arg;
                        a.ArgumentItemArray.Add(aa);
                    }
                    rule.RuleActionList.Add(a);
                }
                l.Add(rule);
            }
            return l;
        }
    }
}
