/*
 * Base for a unit of work whose timer, pause flag and worker thread are driven by Resume, Pause
 * and Stop, and which can run its dynamic-script rules on a separate polling thread.
 * DynamicScriptInit starts that thread and DynamicScriptRender copies the checked rules. Every 5
 * ms it rewrites each rule's condition logic string into true and false characters and evaluates
 * it through StringLogicToBoolean, GetResult and AndLogic. When the result is true, it runs the
 * rule's actions. The loop runs while DynamicScriptThread is non-null, so that property is the
 * state shared between the control methods and the loop. Subclasses supply the abstract state and
 * the Init, Analysis and Execute steps.
 */
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using Microsoft.SharePoint.Client;

using System;

namespace Taltero.FS2012.Common
{    
    public abstract class AWork
        : IWork
    {

        #region [Working proc dynamic script]

        public virtual AWork GetWork()
        {
            return this;
        }

        /// <summary>
        /// Makes sure the script thread is running before restarting the timer, then clears the
        /// CheckPoint flag that Pause sets.
        /// </summary>
        public virtual void Resume()
        {
            DynamicScriptInit();
            Timer.Start();
            CheckPoint = false;
        }

        /// <summary>
        /// Also calls DynamicScriptInit, so dynamic-script rules keep being polled while the timer
        /// is stopped.
        /// </summary>
        public virtual void Pause()
        {
            DynamicScriptInit();
            Timer.Stop();
            CheckPoint = true;
        }

        /// <summary>
        /// Does nothing while WorkThread is null; otherwise resets the elapsed time, clears
        /// CheckPoint and aborts the worker thread, and any exception from these steps is
        /// swallowed.
        /// </summary>
        public virtual void Stop()
        {
            try
            {
                if (WorkThread != null)
                {                    
                    Timer.Reset();
                    CheckPoint = false;
                    WorkThread.Abort();
                }                    
            }
            catch{}
        }

        /// <summary>
        /// Starts DynamicScriptRender on a new thread only when WorkRuleList holds at least one
        /// DynamicScript rule, checked or not. It also needs either no existing thread, or a
        /// previous one that is aborted, aborting or stopped. A live thread is left alone, so
        /// repeated Resume and Pause calls do not start a second loop.
        /// </summary>
        public virtual void DynamicScriptInit()
        {
            if (WorkRuleList.Where(x => x.DestType == EnumRuleDest.DynamicScript).ToList().Count > 0)
            {
                if (DynamicScriptThread == null)
                {
                    DynamicScriptThread = new Thread(DynamicScriptRender);
                    DynamicScriptThread.Start();
                }
                else if (DynamicScriptThread.ThreadState.HasFlag(System.Threading.ThreadState.Aborted)
                      || DynamicScriptThread.ThreadState.HasFlag(System.Threading.ThreadState.AbortRequested)
                      || DynamicScriptThread.ThreadState.HasFlag(System.Threading.ThreadState.Stopped))
                {
                    DynamicScriptThread = null;
                    DynamicScriptThread = new Thread(DynamicScriptRender);
                    DynamicScriptThread.Start();
                }
            }
        }

        /// <summary>
        /// Runs on DynamicScriptThread and works on copies of the rules, so clearing a copy's
        /// condition or action lists to retire it leaves WorkRuleList untouched.
        /// </summary>
        public virtual void DynamicScriptRender()
        {
            var cloneRuleList = new List<ARule>();

            #region [Rule가 여러개일때 실행방식 새로 정의..]
            // Only checked DynamicScript rules are copied, each through Activator.CreateInstance,
            // so every rule, condition and action type needs a public parameterless constructor;
            // copied conditions and actions point OwnerRule at the copy and OwnerWork at this
            // work.
            foreach (ARule rule in WorkRuleList.Where(x => x.IsChecked).Where(x => x.DestType == EnumRuleDest.DynamicScript).ToList())
            {
                var cloneRule = (Activator.CreateInstance(rule.GetType()) as ARule);
                cloneRule.RuleName = rule.RuleName;
                cloneRule.IsChecked = rule.IsChecked;
                cloneRule.DestType = rule.DestType;

                cloneRule.ConditionLogicString = rule.ConditionLogicString;
                cloneRule.ConditionDisplayLogicString = rule.ConditionDisplayLogicString;

                cloneRule.RuleConditionList = new List<ACondition>();
                foreach (var condition in rule.RuleConditionList)
                {
                    var cloneCondition = (Activator.CreateInstance(condition.GetType()) as ACondition);
                    cloneCondition.Key = condition.Key;
                    cloneCondition.ArgumentItemArray = condition.ArgumentItemArray;
                    cloneCondition.OwnerRule = cloneRule;
                    cloneCondition.OwnerWork = this;
                    cloneRule.RuleConditionList.Add(cloneCondition);
                }
                cloneRule.RuleActionList = new List<AAction>();
                foreach (var action in rule.RuleActionList)
                {
                    var cloneAction = (Activator.CreateInstance(action.GetType()) as AAction);
                    cloneAction.Key = action.Key;
                    cloneAction.ArgumentItemArray = action.ArgumentItemArray;
                    cloneAction.OwnerRule = cloneRule;
                    cloneAction.OwnerWork = this;
                    cloneRule.RuleActionList.Add(cloneAction);
                }
                cloneRuleList.Add(cloneRule);
            }
            #endregion
            // Each pass evaluates every remaining rule and then sleeps 5 ms; setting
            // DynamicScriptThread to null ends the loop.
            while (DynamicScriptThread != null)
            {
                // With no rules left the thread ends itself.
                if (cloneRuleList.Count == 0)
                {
                    DynamicScriptThread.Abort();
                    DynamicScriptThread = null;
                    return;
                }
                foreach (ARule cloneRule in cloneRuleList.ToList())
                {
                    var ok = true;
                    // Each condition key in the logic string is replaced by the true or false
                    // resource character, by that condition's result against this work. For
                    // example, with C1 true and C2 false, a string of C1, the and character and C2
                    // becomes true, and, false, which evaluates to false.
                    var tmpStr = cloneRule.ConditionLogicString;
                    foreach (ACondition condition in cloneRule.RuleConditionList)
                    {
                        condition.OwnerWork = this;
                        if (((ICondition)condition).ConditionFunction(this))
                            tmpStr = tmpStr.Replace(condition.Key.Key, Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.TrueChar")).ToString());
                        else
                            tmpStr = tmpStr.Replace(condition.Key.Key, Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FalseChar")).ToString());
                    }
                    ok = StringLogicToBoolean(tmpStr);
                    if (ok)
                    {
                        // A rule that evaluates true with no conditions has its actions cleared,
                        // which retires it at the end of the pass.
                        if (cloneRule.RuleConditionList.Count == 0)
                            cloneRule.RuleActionList.Clear();
                        else
                        {
                            // Actions run in list order on this thread; an ActionCommonBreakPoint
                            // clears the rule's conditions and skips the remaining actions, so the
                            // rule later takes the branch above once it evaluates true.
                            foreach (AAction action in cloneRule.RuleActionList)
                            {
                                if (action.GetType() == typeof(ActionCommonBreakPoint))
                                {
                                    cloneRule.RuleConditionList.Clear();
                                    break;
                                }
                                action.FunctionStart();
                            }
                        }
                    }

                }
                // Rules left with neither conditions nor actions are dropped; when none remain,
                // the next pass ends the thread.
                if (cloneRuleList.Where(x => x.RuleConditionList.Count == 0 && x.RuleActionList.Count == 0).ToList().Count > 0)
                {
                    cloneRuleList = cloneRuleList.ToList().Except(cloneRuleList.ToList().Where(x => x.RuleConditionList.Count == 0 && x.RuleActionList.Count == 0).ToList()).ToList();
                }

                Thread.Sleep((Int32)5);
            }
        }
        /// <summary>
        /// Evaluates a string built from the resource characters for true, false, and, or, group
        /// start and group end, ignoring every other character. Levels form a stack of character
        /// lists. A group start moves one level down. A group end reduces the current level with
        /// GetResult, appends that one character to the parent and clears the slot. Writing T, F,
        /// A, O and brackets for them, T A (F O T) reduces the group to T and leaves T A T at level
        /// 0, which gives true.
        /// </summary>
        public virtual bool StringLogicToBoolean(String value)
        {
            Int32 index = 0;
            var logicList = new List<List<Char>>();

            for (var i = 0; i < value.Length; i++)
            {
                if (logicList.Count <= index)
                    logicList.Add(new List<char>());

                // A slot cleared by a closed group is rebuilt when a later group at the same depth
                // opens.
                if (logicList[index] == null)
                    logicList[index] = new List<char>();

                if (value[i] == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.GroupStartChar")))
                {
                    index++;
                }
                else if (value[i] == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.GroupEndChar")))
                {
                    var c = GetResult(logicList[index]);
                    logicList[--index].Add(c);
                    logicList[index + 1] = null;
                }
                else if (value[i] == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.TrueChar"))
                       || value[i] == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FalseChar"))
                       || value[i] == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.AndChar"))
                       || value[i] == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.OrChar")))
                {
                    logicList[index].Add(value[i]);
                }
            }
            // Only the true character counts as true; anything else left at level 0 gives false.
            var result = GetResult(logicList[0]);
            if (result == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.TrueChar")))
                return true;

            return false;
        }
        /// <summary>
        /// Reduces one level with no groups. The string is split on the or character, and each
        /// piece longer than one character is reduced with AndLogic. The result is true if any
        /// piece is the true character; with no or character the whole string goes to AndLogic. For
        /// example, T A F O T splits into T A F and T; the first becomes F and the second is
        /// already T, so the result is T.
        /// </summary>
        public virtual Char GetResult(List<Char> list)
        {
            String str = CharListToString(list);
            String[] strList = str.Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.OrChar")));
            if (strList.Count() == 1)
                return AndLogic(str);
            else
            {
                foreach (String s in strList.ToList())
                {
                    var idx = strList.ToList().IndexOf(s);
                    if (s.Length > 1)
                        strList[idx] = AndLogic(s).ToString();
                }
                foreach (String s in strList)
                {
                    if (s == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.TrueChar")).ToString())
                        return Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.TrueChar"));
                }
                return Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FalseChar"));
            }
        }
        /// <summary>
        /// Only looks for the false character: any false gives false, and a string without one,
        /// even an empty string, gives true; and characters are not checked.
        /// </summary>
        public virtual Char AndLogic(String value)
        {
            if (value.Where(x => x == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FalseChar"))).Count() > 0)
                return Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FalseChar"));
            return Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.TrueChar"));
        }
        public virtual String CharListToString(List<Char> list)
        {
            var display = new StringBuilder();
            foreach (var value in list)
            {
                display.Append(value);
            }
            return display.ToString();
        }

        #endregion

        /// <summary>
        /// Returns true when the target is sourceDir or lies below it, ignoring case. For example,
        /// with C:\a, C:\a\b gives true and C:\ab gives false. Null or empty input gives false.
        /// </summary>
        public static bool isInPath(string sourceDir, string target)
        {
            if (String.IsNullOrEmpty(target) || String.IsNullOrEmpty(sourceDir))
                return false;
            // Trailing separators of either kind are trimmed so C:\a\ and C:\a compare alike; the
            // target is only lowercased, so it must use the primary separator to match below the
            // base.
            string baseDir = sourceDir.ToLower().TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
            return target.ToLower() == baseDir || target.ToLower().StartsWith(baseDir + System.IO.Path.DirectorySeparatorChar, StringComparison.Ordinal);
        }

        #region [Fields]

        public const string LineStm = "======================================================================================";
        public const string LineStr = "----------------------------------------------------------------------------------------------------";

        /// <summary>
        /// Category keys; LOGKEY has the same text as the key that InnerLogData gives headers,
        /// footers and an initial Flag.
        /// </summary>
        public const string LOGKEY = "LOG";
        public const string FILTERKEY = "FILTER";
        public const string RENAMEKEY = "RENAME";
        public const string ZIPKEY = "ZIP";
        public const string ERRORKEY = "ERROR";

        public int ErrorCount { get; set; }

        public int LogCount { get; set; }

        public int FilterCount { get; set; }

        public bool AnalysisMsgResult { get; set; }

        #region [Custom]

        public abstract Boolean CustomDisplay { get; set; }

        public abstract Int32 CustomTotal { get; set; }

        public abstract Int32 CustomCount { get; set; }

        public abstract Object CustomData1 { get; set; }

        #endregion

        #region [AWork]

        public abstract String WorkName { get; set; }

        public abstract string DateKey { get; set; }

        public abstract String ElapsedTime { get; }

        public abstract Boolean CheckPoint { get; set; }

        public abstract List<AAction> WorkActionList { get; set; }

        public abstract Int32 CurrentProgress { get; set; }

        public abstract Int32 TotalProgress { get; set; }

        /// <summary>
        /// Started by Resume, stopped by Pause and reset by Stop.
        /// </summary>
        public abstract Stopwatch Timer { get; set; }

        public abstract DateTime WorkStartTime { get; set; }

        public abstract EnumWorkState WorkState { get; set; }

        public abstract String StateDisplay { get; }

        public abstract Thread WorkThread { get; set; }

        /// <summary>
        /// The render loop runs while this is non-null; DynamicScriptInit replaces it once the
        /// thread has stopped or been aborted.
        /// </summary>
        public abstract Thread DynamicScriptThread { get; set; }
        #endregion

        #region [IProc]

        public abstract void Init();

        public abstract void Analysis();

        public abstract void Execute();

        #endregion

        #region [Work]

        public abstract Dictionary<string, InnerLogData> innerMessageData { get; set; }

        /// <summary>
        /// Source of the rules that DynamicScriptInit checks and DynamicScriptRender copies.
        /// </summary>
        public abstract List<ARule> WorkRuleList { get; set; }

        public abstract bool LogEnabled { get; set; }

        public abstract bool ProgressState { get; set; }

        #endregion

        #endregion
    }
}
