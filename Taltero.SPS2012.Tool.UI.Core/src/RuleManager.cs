using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;

namespace Taltero.SPS2012.Tool.UI.Core
{
    /// <summary>
    /// Holds the rules. They are stored in Rules.xml in the startup folder, as a RuleWithOptions
    /// together with the option lists that their keys name.
    /// </summary>
    public class RuleManager
    {
        private static RuleManager m_Instance;
        private static object syncRoot = new object();

        public static RuleManager Instance
        {
            get
            {
                lock (syncRoot)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new RuleManager();
                    }
                    return m_Instance;
                }
            }
        }

        public static string RuleFilePath
        {
            get { return Application.StartupPath + "\\Rules.xml"; }
        }

        public List<ARule> RuleList { get; set; }

        public RuleManager()
        {
            RuleList = new List<ARule>();
        }

        public void RuleAdd(ARule rule)
        {
            RuleList.Add(rule);
        }

        private static XmlSerializer m_Serializer;

        /// <summary>
        /// The condition and action types found by the type scan are the serializer's extra types.
        /// Made once: a serializer with extra types builds a new assembly each time it is made.
        /// </summary>
        private static XmlSerializer Serializer
        {
            get
            {
                if (m_Serializer == null)
                    m_Serializer = new XmlSerializer(typeof(RuleWithOptions), OptionManager.Instance.FunctionTypes.Concat(new Type[] { typeof(RuleIO) }).ToArray());
                return m_Serializer;
            }
        }

        /// <summary>
        /// Reads the rules from filePath (null: Rules.xml). On a first start, with no Rules.xml,
        /// the default rules and options are seeded first, and the rules are then read back as a
        /// later start reads them: their conditions take their argument lists from the option
        /// lists, which are seeded after the rules.
        /// </summary>
        public void GetRuleFile(string filePath)
        {
            if (filePath == null && File.Exists(RuleFilePath) == false)
            {
                DefaultSetting.InitDefaultRule2();
            }

            using (Stream stream = File.OpenRead(filePath ?? RuleFilePath))
            {
                RuleList = (Serializer.Deserialize(stream) as RuleWithOptions).RuleList;
            }
        }

        /// <summary>
        /// Writes ruleList (null: RuleList) with the current option lists to filePath (null:
        /// Rules.xml).
        /// </summary>
        public void SetRuleFile(string filePath, List<ARule> ruleList)
        {
            RuleWithOptions ruleWithOptions = new RuleWithOptions();
            ruleWithOptions.RuleList = ruleList ?? RuleList;
            ruleWithOptions.FileItemList = OptionManager.Instance.FileItemList;
            ruleWithOptions.PathItemList = OptionManager.Instance.PathItemList;
            ruleWithOptions.RenameItemList = OptionManager.Instance.RenameItemList;
            ruleWithOptions.ExtensionListItem = OptionManager.Instance.ExtensionItemList;
            ruleWithOptions.DynamicScriptItemList = OptionManager.Instance.DynamicScriptItemList;

            using (Stream stream = new FileStream(filePath ?? RuleFilePath, FileMode.Create))
            {
                Serializer.Serialize(stream, ruleWithOptions);
            }
        }

        /// <summary>
        /// After a language change: rule names and rule option keys that are texts of the program
        /// take the current language's text, and every condition and action key, with the logic
        /// strings that name it, is rebuilt from its function's current Name (as RuleForm looks
        /// it up) and its arguments, whose option keys (also as the argument lists show them)
        /// follow the language too. The rule copies that works hold follow as well, and both
        /// files are saved, so that they agree at once.
        /// </summary>
        public void ResourceSetting()
        {
            char functionStartChar = Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar"));
            char functionEndChar = Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar"));

            foreach (ARule rule in RuleList.Concat(WorkManager.Instance.WorkList.SelectMany(x => x.WorkRuleList)))
            {
                rule.RuleName = CurrentText(rule.RuleName, "Tool.Display.Work.");

                foreach (ARuleFunction function in rule.RuleConditionList.Cast<ARuleFunction>().Concat(rule.RuleActionList))
                {
                    string args = function.Key.Key.Substring(function.Key.Key.IndexOf(functionStartChar) + 1).TrimEnd(functionEndChar);
                    string key = function.Name + functionStartChar + string.Join(",", args.Split(',').Select(x => CurrentText(x, RuleOptionKeyPrefix))) + functionEndChar;
                    rule.ConditionLogicString = rule.ConditionLogicString.Replace(function.Key.Key, key);
                    rule.ConditionDisplayLogicString = rule.ConditionDisplayLogicString.Replace(function.Key.Key, key);
                    function.Key = new FKeyValuePair<string, string>(key, function.Key.Value);
                    foreach (AArgument argument in function.ArgumentItemArray.Where(x => x.isOptionItem))
                        argument.ForEach(x => x.DisplayValue = CurrentText(x.DisplayValue, RuleOptionKeyPrefix));
                }
            }

            OptionManager.Instance.PathItemList.ForEach(x => x.Key = CurrentText(x.Key, RuleOptionKeyPrefix));
            OptionManager.Instance.FileItemList.ForEach(x => x.Key = CurrentText(x.Key, RuleOptionKeyPrefix));
            OptionManager.Instance.RenameItemList.ForEach(x => x.Key = CurrentText(x.Key, RuleOptionKeyPrefix));
            OptionManager.Instance.ExtensionItemList.ForEach(x => x.Key = CurrentText(x.Key, RuleOptionKeyPrefix));
            OptionManager.Instance.DynamicScriptItemList.ForEach(x => x.Key = CurrentText(x.Key, RuleOptionKeyPrefix));
            // A live script thread runs on clones that keep the old keys, so it is started again.
            foreach (IWork work in WorkManager.Instance.WorkList.Where(x => x.DynamicScriptThread != null && x.DynamicScriptThread.IsAlive))
            {
                work.DynamicScriptThread.Abort();
                work.DynamicScriptThread = null;
                work.DynamicScriptInit();
            }
            SetRuleFile(null, null);
            OptionManager.Instance.Serialize();
        }

        private const string RuleOptionKeyPrefix = "Tool.Display.RuleOption.";

        private static System.Collections.DictionaryEntry[] m_Texts;

        /// <summary>
        /// The current language's text for text when text is, in any of the program's languages,
        /// the text of a resource key that starts with keyPrefix; else text itself. The languages'
        /// texts are read once.
        /// </summary>
        private static string CurrentText(string text, string keyPrefix)
        {
            if (m_Texts == null)
                m_Texts = new string[] { "ko-KR", "ja-JP", "en-US", "zh-CN", "fr-FR" }
                    .SelectMany(culture => ResourceManager.Instance.GetResourceSet(new CultureInfo(culture), true, true).OfType<System.Collections.DictionaryEntry>()).ToArray();
            var entry = m_Texts.FirstOrDefault(e => e.Value.ToString() == text && e.Key.ToString().StartsWith(keyPrefix));
            return entry.Key != null ? ResourceManager.GetString(entry.Key.ToString()) : text;
        }
    }
}
