/*
 * Plans and then carries out a folder-to-folder job in two phases on the same object. Analysis
 * walks the source tree through the lazy PathLoop iterator and matches each entry against the
 * checked source rules, or plans a default copy or move when none are checked. It runs immediate
 * actions at once, queues the rest, counts the destination, and lists uncovered source entries as
 * filtered. Execute then runs the queued compression actions, packs the resulting folders, and
 * runs the other queued actions, redirecting destinations that immediate actions renamed. Both
 * phases share the counters, RenameList and log buckets, and both wait in 500 ms steps while
 * CheckPoint is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.Log;
using Taltero.FS2012.Common.Util;
using MoreLinq;

namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// Holds one job's source and destination roots, its rule list, the actions planned for it,
    /// running counters and the text shown for its state. Execute depends on the lists and totals
    /// that Analysis leaves on the same instance.
    /// </summary>
    [Serializable()]
    public class WorkIO : AWork, IWorkIO
    {
        /// <summary>
        /// Root of the tree to read; written only through SourcePath, which guarantees a trailing
        /// separator.
        /// </summary>
        private string m_SourcePath;
        /// <summary>
        /// Root of the tree to write; written only through DestPath, with the same
        /// trailing-separator rule.
        /// </summary>
        private string m_DestPath;

        /// <summary>
        /// Analysis sets this to true while it builds the work list and the filter list, and
        /// Execute while it packs folders; Init and the end of each step set it back to false.
        /// </summary>
        public override bool ProgressState
        {
            get; set;
        }
        /// <summary>
        /// Execute turns this on while it runs compression actions and packs folders, with
        /// CustomTotal and CustomCount holding that pass's numbers; Init and the end of that pass
        /// turn it off.
        /// </summary>
        private bool m_CustomDisplay = false;

        public override bool CustomDisplay
        {
            get { return m_CustomDisplay; }
            set
            {
                m_CustomDisplay = value;
            }
        }
        /// <summary>
        /// Number of deduplicated compression actions Execute will run; Init and the end of the
        /// packing pass reset it to 0.
        /// </summary>
        private int m_CustomTotal = 0;

        public override int CustomTotal
        {
            get { return m_CustomTotal; }
            set
            {
                m_CustomTotal = value;
            }
        }
        /// <summary>
        /// Compression actions finished so far in Execute, counted up from 0 towards CustomTotal.
        /// </summary>
        private int m_CustomCount = 0;

        public override int CustomCount
        {
            get { return m_CustomCount; }
            set
            {
                m_CustomCount = value;
            }
        }

        /// <summary>
        /// During Execute with logging on, carries the filter loop writer opened at the start;
        /// Execute casts it back to LoopWriterData to close it at the end.
        /// </summary>
        public override object CustomData1
        {
            get; set;
        }

        /// <summary>
        /// Handshake between Analysis and PathLoop: a directory-jump action clears it while a
        /// folder is being handled, and PathLoop, when resumed after yielding that folder, sets it
        /// back to true and does not descend into the folder. Init sets it to true.
        /// </summary>
        public bool SearchFlag { get; set; }

        public override string WorkName
        {
            get; set;
        }

        public override string DateKey
        {
            get; set;
        }

        public override bool CheckPoint
        {
            get; set;
        }

        /// <summary>
        /// Actions queued by Analysis for Execute; Analysis replaces it with a new list before
        /// every source walk.
        /// </summary>
        public override List<AAction> WorkActionList
        {
            get; set;
        }

        /// <summary>
        /// Step progress: 0 and then 100 around each default copy or move planned in Analysis, 1 at
        /// the start of the filter step and of Execute, 100 at the end of each phase.
        /// </summary>
        public override int CurrentProgress
        {
            get; set;
        }


        public override Stopwatch Timer
        {
            get; set;
        }

        public override DateTime WorkStartTime
        {
            get; set;
        }

        /// <summary>
        /// Overall percentage; Execute sets it from m_TotalWorks / m_TotalWorksMax before each
        /// action, and both phases set it to 100 on completion.
        /// </summary>
        public override int TotalProgress
        {
            get; set;
        }

        public override EnumWorkState WorkState
        {
            get; set;
        }

        /// <summary>
        /// Analysis and Execute set this to null when they finish normally; Analysis also does so
        /// on its early returns for missing roots.
        /// </summary>
        public override Thread WorkThread
        {
            get; set;
        }

        public override Thread DynamicScriptThread
        {
            get; set;
        }

        public override List<ARule> WorkRuleList
        {
            get; set;
        }

        /// <summary>
        /// Detail text appended to the Analysis and Execute labels in StateDisplay: a step name,
        /// the current action's name or a root-path error. Init clears it.
        /// </summary>
        public string m_StateDisplayPlus = string.Empty;

        /// <summary>
        /// The constructor turns this on. It gates every LogManager call and loop writer, but the
        /// in-memory innerMessageData entries are written either way.
        /// </summary>
        public override bool LogEnabled
        {
            get; set;
        }

        /// <summary>
        /// Builds the status text from resource strings: a paused label while CheckPoint is set,
        /// otherwise a label for the current WorkState.
        /// </summary>
        public override string StateDisplay
        {
            get
            {
                if (CheckPoint == true)
                {
                    return ResourceManager.GetString("Tool.Information.Work.Paused");
                }
                // With no detail text the label and the empty detail are joined directly; with
                // detail text a hyphen separates them, so a missing source root shows the Analysis
                // label, a hyphen, then SourcePath Error.
                string tempDisplay = "{0}{1}";
                if (!string.IsNullOrEmpty(m_StateDisplayPlus))
                {
                    tempDisplay = "{0}-{1}";
                }
                // Only Analysis and Execute show the detail; Ready and the two completion states
                // show their label alone, and any other state yields null.
                switch (WorkState)
                {
                    case EnumWorkState.Ready:
                        return ResourceManager.GetString("Tool.Information.Work.Ready");
                    case EnumWorkState.Analysis:
                        return string.Format(tempDisplay, ResourceManager.GetString("Tool.Information.Work.Analysis"), m_StateDisplayPlus);
                    case EnumWorkState.AnalysisComplate:
                        return ResourceManager.GetString("Tool.Information.Work.AnalysisComplate");
                    case EnumWorkState.Execute:
                        return string.Format(tempDisplay, ResourceManager.GetString("Tool.Information.Work.Execute"), m_StateDisplayPlus);
                    case EnumWorkState.ExecuteComplate:
                        return ResourceManager.GetString("Tool.Information.Work.ExecuteComplate");
                    default:
                        return null;
                }
            }
        }

        public string SourcePath
        {
            get
            {
                return m_SourcePath;
            }
            // An empty value becomes a lone separator, since LastOrDefault returns '\0' for an
            // empty string; a null value makes LastOrDefault throw ArgumentNullException.
            set
            {
                // The stored path always ends with the directory separator, so later code can build a
                // destination path by string replacement (pathName.Replace(SourcePath, DestPath))
                // and compare paths segment for segment. A value that already ends with one is
                // kept as it is.
                m_SourcePath = (value.LastOrDefault() != Path.DirectorySeparatorChar) ? value + Path.DirectorySeparatorChar : value;
            }
        }
        public string DestPath
        {
            get
            {
                return m_DestPath;
            }
            set
            {
                // Same rule as SourcePath: a trailing separator is added when missing, so the
                // prefix swap from source to destination keeps the separator.
                m_DestPath = (value.LastOrDefault() != Path.DirectorySeparatorChar) ? value + Path.DirectorySeparatorChar : value;
            }
        }

        public string CurrentSourcePath
        {
            get; set;
        }

        public string CurrentDestPath
        {
            get; set;
        }

        public long CurrentFileSize
        {
            get; set;
        }

        /// <summary>
        /// PathLoop adds to this while walking the source, including whole subtrees skipped by a
        /// directory jump; Init keeps it when the state is Execute.
        /// </summary>
        public int SourceTotalFolderCount
        {
            get; set;
        }

        public int SourceTotalFileCount
        {
            get; set;
        }

        public long SourceTotalFileSize
        {
            get; set;
        }

        /// <summary>
        /// The DestTotal counts are filled by PathLoop when Analysis walks the destination tree
        /// after the source walk.
        /// </summary>
        public int DestTotalFolderCount
        {
            get; set;
        }

        public int DestTotalFileCount
        {
            get; set;
        }

        /// <summary>
        /// Added to DestTotalDownSize for the Execute byte rate in DownSpeed; in this class only
        /// Init writes it, setting it to 0.
        /// </summary>
        public long DestTotalDisplaySize
        {
            get; set;
        }

        public long DestTotalFileSize
        {
            get; set;
        }

        /// <summary>
        /// Counted in the destination size of both summaries and in the DownSpeed byte rate.
        /// </summary>
        public long DestTotalDownSize
        {
            get; set;
        }

        /// <summary>
        /// The TotalFilter values are filled at the end of Analysis from source entries that no
        /// planned action covers.
        /// </summary>
        public int TotalFilterFileCount
        {
            get; set;
        }

        public int TotalFilterDirectoryCount
        {
            get; set;
        }

        public long TotalFilterFileSize
        {
            get; set;
        }

        /// <summary>
        /// Compression actions queued by Analysis; Execute deduplicates them and runs them before
        /// any other queued action.
        /// </summary>
        public List<IAction> CompressList
        {
            get; set;
        }

        public int LogCount
        {
            get; set;
        }

        /// <summary>
        /// Raised once for each hidden or system source file that PathLoop skips and once for each
        /// uncovered entry listed at the end of Analysis.
        /// </summary>
        public int FilterCount
        {
            get; set;
        }

        public int ZipCount
        {
            get; set;
        }

        /// <summary>
        /// Raised once per failed path in Analysis, once per unreadable source entry in PathLoop
        /// and once per failed action in Execute.
        /// </summary>
        public int ErrorCount
        {
            get; set;
        }

        public int RenameCount
        {
            get; set;
        }

        /// <summary>
        /// Rate text for the status display: bytes per second during Execute, entries per second
        /// during Analysis, and an empty string in any other state.
        /// </summary>
        public String DownSpeed
        {
            get
            {
                if (WorkState == EnumWorkState.Execute)
                {
                    string format = "{0:F1}";
                    // Double division, so a zero elapsed time gives infinity or NaN instead of an
                    // exception.
                    double Byte = (DestTotalDownSize + DestTotalDisplaySize) / Timer.Elapsed.TotalSeconds;
                    if (Byte <= 1024)
                    {
                        // With no bytes counted, the item rate is shown instead: 30 finished works
                        // after 3 seconds gives 10/s.
                        if (Byte == 0)
                        {
                            return string.Format("{0:#,##0}/s", m_TotalWorks / Timer.Elapsed.TotalSeconds);
                        }
                        return string.Format(format, Byte) + " Byte/s";
                    }
                    else if (Byte <= 1048576)
                    {
                        // Units step at 1024: for example 5,242,880 bytes in 2 seconds is
                        // 2,621,440 per second, above 1,048,576 and below 1,073,741,824, so it
                        // prints 2.5 MB/s. Exactly 1024 still prints 1024.0 Byte/s.
                        return string.Format(format, Byte / 1024) + " KB/s";
                    }
                    else if (Byte <= 1073741824)
                    {
                        return string.Format(format, Byte / 1048576) + " MB/s";
                    }
                    return string.Format(format, Byte / 1073741824) + " GB/s";
                }
                else if (WorkState == EnumWorkState.Analysis)
                {
                    // Here m_TotalWorks is the number of paths taken from the source walk plus
                    // filter entries listed so far.
                    return string.Format("{0:#,##0}/s", m_TotalWorks / Timer.Elapsed.TotalSeconds);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Uses the hour, minute and second components of the elapsed span, so whole days are
        /// dropped: 1 day, 2 h, 3 min, 4 s prints as 02:03:04. With no Timer it prints 00:00:00.
        /// </summary>
        public override string ElapsedTime
        {
            get
            {
                int hours = 0;
                int minutes = 0;
                int seconds = 0;
                if (Timer != null)
                {
                    hours = Timer.Elapsed.Hours;
                    minutes = Timer.Elapsed.Minutes;
                    seconds = Timer.Elapsed.Seconds;
                }
                return string.Format("{0:d2}:{1:d2}:{2:d2}", hours, minutes, seconds);
            }
        }

        /// <summary>
        /// Chooses between the default copy and move when no source rule is checked; taken from
        /// OptionManager at construction.
        /// </summary>
        public EnumDefaultActionType WorkDefaultActionType { get; set; }

        /// <summary>
        /// Per-rule step count in Analysis: the conditions plus actions of the rule being checked,
        /// with m_CurrentWorks counting the steps done so far.
        /// </summary>
        private int m_CurrentWorksMax
        {
            get; set;
        }

        private int m_CurrentWorks { get; set; }

        /// <summary>
        /// Number of actions Execute will run, compression actions included; the denominator of
        /// TotalProgress.
        /// </summary>
        private int m_TotalWorksMax { get; set; }

        /// <summary>
        /// In Analysis, paths taken from the walk plus filter entries listed; in Execute, actions
        /// finished. Init resets it, and DownSpeed and TotalProgress read it.
        /// </summary>
        private int m_TotalWorks { get; set; }

        /// <summary>
        /// In-memory log buckets keyed LOG, ZIP, ERROR, FILTER and RENAME; both phases index them
        /// by these keys directly, so each key must be present.
        /// </summary>
        public override Dictionary<string, InnerLogData> innerMessageData { get; set; }

        /// <summary>
        /// Pairs of planned destination and the destination an immediate action left behind,
        /// gathered in Analysis; Execute swaps any queued destination equal to a key for its value.
        /// </summary>
        public List<KeyValuePair<string, string>> RenameList { get; set; }

        /// <summary>
        /// Sets up what both phases rely on: the five log buckets, a Stopwatch that Init resets and
        /// restarts, and logging turned on.
        /// </summary>
        public WorkIO() : base()
        {
            WorkDefaultActionType = OptionManager.Instance.DefaultActionType;
            CompressList = new List<IAction>();

            innerMessageData = new Dictionary<string, InnerLogData>();
            innerMessageData.Add("LOG", new InnerLogData("LOG"));
            innerMessageData.Add("ZIP", new InnerLogData("ZIP"));
            innerMessageData.Add("ERROR", new InnerLogData("ERROR"));
            innerMessageData.Add("FILTER", new InnerLogData("FILTER"));
            innerMessageData.Add("RENAME", new InnerLogData("RENAME"));

            Timer = new Stopwatch();
            LogEnabled = true;
        }

        /// <summary>
        /// Restarts the Timer and WorkStartTime and clears the per-run progress, pause and display
        /// state before a phase begins.
        /// </summary>
        public override void Init()
        {
            WorkStartTime = DateTime.Now;
            Timer.Reset();
            Timer.Start();
            CheckPoint = false;
            ProgressState = false;
            CustomDisplay = false;
            m_StateDisplayPlus = string.Empty;
            m_CurrentWorksMax = 0;
            m_CurrentWorks = 0;
            m_TotalWorksMax = 0;
            m_TotalWorks = 0;

            CustomTotal = 0;
            CustomCount = 0;

            SearchFlag = true;

            // Execute sets WorkState to Execute before calling Init, so the source and destination
            // totals, filter counts, compression list and log buckets from Analysis carry over;
            // Analysis sets its own state first, so for it they all start over.
            if (WorkState != EnumWorkState.Execute)
            {
                CompressList = new List<IAction>();
                SourceTotalFolderCount = 0;
                SourceTotalFileCount = 0;
                SourceTotalFileSize = 0;
                TotalFilterFileCount = 0;
                TotalFilterFileSize = 0;
                TotalFilterDirectoryCount = 0;
                LogCount = 0;
                FilterCount = 0;
                ErrorCount = 0;
                RenameCount = 0;
                ZipCount = 0;

                innerMessageData = new Dictionary<string, InnerLogData>();
                innerMessageData.Add("LOG", new InnerLogData("LOG"));
                innerMessageData.Add("ZIP", new InnerLogData("ZIP"));
                innerMessageData.Add("ERROR", new InnerLogData("ERROR"));
                innerMessageData.Add("FILTER", new InnerLogData("FILTER"));
                innerMessageData.Add("RENAME", new InnerLogData("RENAME"));

                DestTotalFolderCount = 0;
                DestTotalFileCount = 0;
                DestTotalFileSize = 0;
                DestTotalDownSize = 0;
                DestTotalDisplaySize = 0;
            }
            CurrentSourcePath = string.Empty;
            CurrentDestPath = string.Empty;
            CurrentFileSize = 0;
            CurrentProgress = 0;
            TotalProgress = 0;
        }

        /// <summary>
        /// Walks the source, plans or runs the actions each entry's rules call for, counts the
        /// destination, then lists uncovered source entries as filtered and writes the summary.
        /// </summary>
        public override void Analysis()
        {
            DynamicScriptInit();
            try
            {
                // A missing root ends the phase before Init: the state becomes Analysis with the
                // error as detail text, so StateDisplay shows it, and counters from any earlier
                // run stay as they were. The finally block still stops the Timer.
                if (!Directory.Exists(SourcePath))
                {
                    m_StateDisplayPlus = "SourcePath Error";
                    WorkState = EnumWorkState.Analysis;
                    WorkThread = null;
                    return;
                }
                else if (!Directory.Exists(DestPath))
                {
                    m_StateDisplayPlus = "TargetPath Error";
                    WorkState = EnumWorkState.Analysis;
                    WorkThread = null;
                    return;
                }
                WorkState = EnumWorkState.Analysis;
                Init();
                if (LogEnabled)
                {
                    LogManager.WriteLog(LogType.Normal, ResourceManager.GetString("Tool.Information.LogViewer.AnalysisStart"),
                        string.Format("WorkName={0},DateKey={1}", WorkName, DateKey));
                }
                string InnerLog = string.Format("{0}\n{1}\n{2}\n",
                    ResourceManager.GetString("Tool.Information.LogViewer.AnalysisStart"), DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"),
                    "======================================================================================");
                innerMessageData["LOG"].Header.Add(InnerLog);
                ProgressState = true;
                m_StateDisplayPlus = ResourceManager.GetString("Tool.Information.Work.RuleCheck");

                // Only checked rules aimed at the source take part; the loop below casts each to
                // RuleIO.
                List<ARule> checkRuleList = WorkRuleList.Where(x => x.IsChecked).Where(x => x.DestType == EnumRuleDest.SOURCE).ToList();
                m_StateDisplayPlus = ResourceManager.GetString("Tool.Information.Work.GetWorkList");
                // Every path taken from the source walk, kept so the filter step can subtract the
                // covered ones.
                List<string> RuleWorkListCache = new List<string>();
                WorkActionList = new List<AAction>();
                m_TotalWorks = 0;
                RenameList = new List<KeyValuePair<string, string>>();
                int CachePoint = 0;
                string argGroupStart = ResourceManager.GetString("Tool.Display.Rule.GroupStartChar");
                string argFalse = ResourceManager.GetString("Tool.Display.Rule.FalseChar");
                string argTrue = ResourceManager.GetString("Tool.Display.Rule.TrueChar");
                string argGroupEnd = ResourceManager.GetString("Tool.Display.Rule.GroupEndChar");
                string argCopy = ResourceManager.GetString("Tool.Display.Rule.Copy");
                string argMove = ResourceManager.GetString("Tool.Display.Rule.Move");

                // PathLoop is lazy: it counts and yields one entry at a time and reads SearchFlag
                // when resumed, so a directory jump set while this body handles a folder keeps the
                // walk out of that folder.
                foreach (string pathName in PathLoop(SourcePath, true))
                {
                    RuleWorkListCache.Add(pathName);
                    m_TotalWorks++;
                    try
                    {
                        bool BreakFlag = false;
                        // With no checked source rule, every path gets the default copy or move in
                        // the else branch.
                        if (checkRuleList.Count() > 0)
                        {
                            foreach (RuleIO rule in checkRuleList)
                            {
                                bool ConditionResult = false;
                                m_CurrentWorksMax = rule.RuleConditionList.Count() + rule.RuleActionList.Count();
                                m_CurrentWorks = 0;
                                // The logic string names each condition by its key; each key is
                                // replaced in turn by the true or false character, and
                                // StringLogicToBoolean reduces the filled-in string to the rule's
                                // result.
                                string strLogic = rule.ConditionLogicString;
                                foreach (ARuleFunction ruleFunction in rule.RuleConditionList)
                                {
                                    // When a condition does not apply to this path's target, the
                                    // whole expression becomes a group holding only the false
                                    // mark, so the rule fails for this path.
                                    if (!rule.TargetCheck(ruleFunction.Target, pathName))
                                    {
                                        strLogic = argGroupStart + argFalse + argGroupEnd;
                                        break;
                                    }

                                    ruleFunction.OwnerWork = this;
                                    //条件実行
                                    if ((ruleFunction as ICondition).ConditionFunction(pathName))
                                    {
                                        // Convert.ToChar on a string needs exactly one character,
                                        // otherwise it throws and the path is recorded as an error
                                        // by the catch below.
                                        strLogic = strLogic.Replace(ruleFunction.Key.Key, Convert.ToChar(argTrue).ToString());
                                    }
                                    else
                                    {
                                        strLogic = strLogic.Replace(ruleFunction.Key.Key, Convert.ToChar(argFalse).ToString());
                                    }
                                    m_CurrentWorks++;
                                    // While CheckPoint is set, the walk waits here, checking every
                                    // 500 ms.
                                    while (CheckPoint)
                                    {
                                        Thread.Sleep(500);
                                    }
                                }
                                ConditionResult = StringLogicToBoolean(strLogic);
                                if (ConditionResult == false)
                                {
                                    // A failed rule still counts its actions as done for the
                                    // per-rule progress.
                                    m_CurrentWorks += rule.RuleActionList.Count();
                                    continue;
                                }
                                foreach (AAction ruleAction in rule.RuleActionList)
                                {
                                    if (rule.TargetCheck(ruleAction.Target, pathName))
                                    {
                                        // Exact type tests, so subclasses of these actions are
                                        // handled as ordinary actions. A breakpoint ends this
                                        // rule's remaining actions and, through BreakFlag, skips
                                        // later rules for this path; a directory jump only clears
                                        // SearchFlag and lets the remaining actions run.
                                        if (ruleAction.GetType() == typeof(ActionCommonBreakPoint))
                                        {
                                            BreakFlag = true;
                                            break;
                                        }
                                        else if (ruleAction.GetType() == typeof(ActionIODirectoryJump))
                                        {
                                            SearchFlag = false;
                                            continue;
                                        }

                                        // Each match gets a fresh instance of the rule's action
                                        // type, built with its parameterless constructor, so the
                                        // rule's own action object is not reused across paths;
                                        // only Key and the owners are set on it.
                                        Type type = ruleAction.GetType();
                                        var action = Activator.CreateInstance(type) as AAction;
                                        action.Key = ruleAction.Key;
                                        action.OwnerWork = this;
                                        action.OwnerRule = rule;
                                        string BeforePath = string.Empty;
                                        // Wait actions get no paths. For the rest the destination
                                        // is the source path with the source root swapped for the
                                        // destination root: with roots C:\src\ and D:\bk\,
                                        // C:\src\a\b.txt maps to D:\bk\a\b.txt. BeforePath keeps
                                        // that planned destination.
                                        if (action.GetType() != typeof(ActionCommonWait))
                                        {
                                            (action as IActionIO).SourcePath = pathName;
                                            (action as IActionIO).DestPath = pathName.Replace(SourcePath, DestPath);
                                            BeforePath = (action as IActionIO).DestPath.ToString();
                                        }

                                        // Immediate actions run now; if one changed its DestPath,
                                        // the old and new values go to RenameList so Execute can
                                        // redirect queued actions aimed at the old one.
                                        // Compression actions wait in CompressList and all others
                                        // in WorkActionList.
                                        if (action.ActionSyncType == EnumActionSyncType.IMMEDIATE)
                                        {
                                            action.FunctionStart();
                                            if (BeforePath != (action as IActionIO).DestPath)
                                            {
                                                RenameList.Add(new KeyValuePair<string, string>(BeforePath, (action as IActionIO).DestPath));
                                            }
                                        }
                                        else if (action.ActionSyncType == EnumActionSyncType.COMPLESSION)
                                        {
                                            CompressList.Add(action as IAction);
                                        }
                                        else
                                        {
                                            WorkActionList.Add(action);
                                        }

                                        m_CurrentWorks++;
                                        while (CheckPoint)
                                        {
                                            Thread.Sleep(500);
                                        }
                                    }
                                }
                                // After a breakpoint no further rule is checked for this path.
                                if (BreakFlag == true)
                                {
                                    m_CurrentWorks = 100;
                                    break;
                                }
                                while (CheckPoint)
                                {
                                    Thread.Sleep(500);
                                }
                            }
                        }
                        else
                        {
                            // Default plan: one copy or move per path, keyed and named from
                            // resource strings, with the same root swap as rule actions.
                            string dest = pathName.Replace(SourcePath, DestPath);
                            CurrentProgress = 0;
                            AAction copyMoveAction = null;
                            switch (WorkDefaultActionType)
                            {
                                case EnumDefaultActionType.COPY:
                                    copyMoveAction = new ActionIOCopy();
                                    copyMoveAction.OwnerRule = new RuleIO { RuleName = argCopy };
                                    copyMoveAction.Key = new FKeyValuePair<string, string>(argCopy + "[type.file,type.true]", "ArgumentCommonCustomEnumOption|ArgumentCommonTrueFalse");
                                    break;

                                case EnumDefaultActionType.MOVE:
                                    copyMoveAction = new ActionIOMove();
                                    copyMoveAction.OwnerRule = new RuleIO { RuleName = argMove };
                                    copyMoveAction.Key = new FKeyValuePair<string, string>(argMove + "[type.file,type.true]", "ArgumentCommonCustomEnumOption|ArgumentCommonTrueFalse");
                                    break;
                            }
                            // For a source folder whose counterpart does not exist yet, the
                            // action's CustomAction creates the destination folder.
                            if (Directory.Exists(pathName) && !Directory.Exists(dest))
                            {
                                copyMoveAction.CustomAction = () =>
                                {
                                    Directory.CreateDirectory(dest);
                                };
                            }
                            (copyMoveAction as IActionIO).SourcePath = pathName;
                            (copyMoveAction as IActionIO).DestPath = dest;

                            WorkActionList.Add(copyMoveAction);
                            CurrentProgress = 100;
                        }

                        while (CheckPoint)
                        {
                            Thread.Sleep(500);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception while handling one path is recorded with line breaks
                        // flattened to spaces, and the walk goes on with the next path; continue
                        // also skips the CachePoint step below.
                        ErrorCount++;
                        string tempLog = string.Format("Type:\t{0}\nSource:\t{1}\nException:\t{2}\n{3}", "ERROR", pathName, ex.Message.Replace("\r\n", " ").Replace("\n", " "), "----------------------------------------------------------------------------------------------------");
                        innerMessageData["ERROR"].AppendContent(tempLog);
                        if (LogEnabled)
                        {
                            LogManager.WriteLog(LogType.Error, ex.Message,
                                string.Format("WorkName={0},DateKey={1}", WorkName, DateKey));
                        }
                        continue;
                    }
                    // A 5 ms yield on the 1st, 101st, 201st and so on among paths handled without
                    // error.
                    if (CachePoint % 100 == 0)
                    {
                        Thread.Sleep(5);
                    }
                    ++CachePoint;
                }

                m_StateDisplayPlus = ResourceManager.GetString("Tool.Display.Work.DestPath");
                // Walking the destination to the end is what fills the DestTotal counts;
                // unreadable entries there are skipped without being recorded, since IsSource is
                // false.
                List<string> DestPathList = PathLoop(DestPath, false).ToList();

                ProgressState = false;
                m_StateDisplayPlus = ResourceManager.GetString("Tool.Information.Work.MakeFilterList");
                ProgressState = true;
                CurrentProgress = 1;
                string Filter = ResourceManager.GetString("Tool.Display.Main.Filter");
                // The filter loop writer is opened only with logging on and closed after the
                // filter loop under the same condition.
                LoopWriterData loopWriter = null;
                if (LogEnabled)
                {
                    loopWriter = LogManager.GetWriteLog(LogType.Filter, WorkName, DateKey);
                    loopWriter.init();
                }
                // These lines gather the source paths that at least one planned action covers
                // inside the destination tree. Actions with a changed path are keyed on that path,
                // and the other IO actions (a wait has no path) on their destination path, with duplicates removed by MoreLINQ
                // DistinctBy.
                var WorkSourceList = WorkActionList.Where(x => x is IChangedPathActionType).Where(x => AWork.isInPath(DestPath, (x as IChangedPathActionType).ChangedPath)).DistinctBy(x => (x as IChangedPathActionType).ChangedPath);
                var WorkTargetList = WorkActionList.Where(x => x is IActionIO && !(x is IChangedPathActionType)).Where(x => AWork.isInPath(DestPath, (x as IActionIO).DestPath)).DistinctBy(x => (x as IActionIO).DestPath);
                IEnumerable<string> AbleSourceList = WorkTargetList.Concat(WorkSourceList).DistinctBy(x => (x as IActionIO).DestPath).Select(x => (x as IActionIO).SourcePath).Distinct();
                // tempDestFileList keeps the covered paths that exist as folders and
                // tempDestDirectoryList those that exist as files; tempDirectoryList is the
                // distinct folders holding those files.
                IEnumerable<string> tempDestFileList = AbleSourceList.Where(x => Directory.Exists(x));
                IEnumerable<string> tempDestDirectoryList = AbleSourceList.Where(x => File.Exists(x));
                IEnumerable<string> tempDirectoryList = tempDestDirectoryList.Select(x => new FileInfo(x).DirectoryName).Distinct();
                List<string> tempHierarchiList = new List<string>();

                // For each covered folder (and each covered file's folder), except the source root
                // itself, every ancestor up to the source root is added. Parents of a kept entry
                // therefore do not count as filtered. Paths are compared case-insensitively with
                // all directory separators removed.
                foreach (string dir in tempDirectoryList.Concat(tempDestFileList).Distinct().Where(x => x.Replace(Path.DirectorySeparatorChar.ToString(), string.Empty).ToLower() != SourcePath.Replace(Path.DirectorySeparatorChar.ToString(), string.Empty).ToLower()))
                {
                    // With source C:\src\ and a covered file C:\src\a\b\c.txt, its folder
                    // C:\src\a\b is added, then C:\src\a; the next parent, C:\src, matches the
                    // root and ends the climb.
                    DirectoryInfo parent = new DirectoryInfo(dir);
                    tempHierarchiList.Add(dir);
                    while (true)
                    {
                        string Hi = parent.Parent.FullName;
                        if (SourcePath.Replace(Path.DirectorySeparatorChar.ToString(), string.Empty).ToLower() == Hi.Replace(Path.DirectorySeparatorChar.ToString(), string.Empty).ToLower())
                        {
                            break;
                        }
                        tempHierarchiList.Add(Hi);
                        parent = new DirectoryInfo(Hi);
                    }
                }

                string InnerMessageData = string.Empty;
                // Except returns distinct entries and compares strings ordinally, so each entry is
                // listed once and must match the walk's spelling exactly. Continuing the example,
                // C:\src\a, C:\src\a\b and C:\src\a\b\c.txt stay out, while an uncovered
                // C:\src\d.txt is counted as a filtered file.
                foreach (string filterInfo in RuleWorkListCache.Except(tempDestDirectoryList.Concat(tempHierarchiList)))
                {
                    m_TotalWorks++;
                    if (File.Exists(filterInfo))
                    {
                        TotalFilterFileCount++;
                        TotalFilterFileSize += new FileInfo(filterInfo).Length;
                    }
                    else if (Directory.Exists(filterInfo))
                    {
                        TotalFilterDirectoryCount++;
                    }
                    ++FilterCount;
                    InnerMessageData = string.Format("Type:\t{0}\nSource:\t{1}\n{2}\n",
                        "FILTER", filterInfo, "----------------------------------------------------------------------------------------------------");
                    innerMessageData["FILTER"].AppendContent(InnerMessageData);
                    if (LogEnabled)
                    {
                        loopWriter.WriteLog(Filter,
                            string.Format("WorkName={0},Source={1},DateKey={2}", WorkName, filterInfo, DateKey));
                    }
                    while (CheckPoint)
                    {
                        Thread.Sleep(500);
                    }
                    // Each filtered entry is followed by a 2 ms sleep, after any pause has ended.
                    Thread.Sleep(2);
                }
                if (LogEnabled)
                {
                    loopWriter.Close();
                }
                ProgressState = false;
                if (LogEnabled)
                {
                    LogManager.WriteLog(LogType.Normal, ResourceManager.GetString("Tool.Information.LogViewer.Analyzed"),
                        string.Format("WorkName={0},DateKey={1}", WorkName, DateKey));
                    int ElapsedSecond = (int)Timer.Elapsed.TotalSeconds;
                    LogManager.WritePerformance(ResourceManager.GetString("Tool.Display.Main.Analysis"),
                        string.Format("WorkName={0},DateKey={1}", WorkName, DateKey), WorkStartTime,
                        DateTime.Now, ElapsedSecond);
                }
                // The destination size reported is DestTotalFileSize plus DestTotalDownSize;
                // Execute writes its summary in the same layout.
                InnerLog = string.Format("{0}\n[{1}] [{2}: {3:#,#0}] [{4}: {5:#,#0}] [{6}: {7:#,#0}]\n[{8}] [{9}: {10:#,#0}] [{11}: {12:#,#0}] [{13}: {14:#,#0}]\n{15}\n{16}\n",
                    ResourceManager.GetString("Tool.Information.LogViewer.Analyzed"),
                    ResourceManager.GetString("Tool.Display.Work.SourcePath"), ResourceManager.GetString("Tool.Display.Main.TotalFileCount"), SourceTotalFileCount, ResourceManager.GetString("Tool.Display.Main.TotalFolderCount"), SourceTotalFolderCount, ResourceManager.GetString("Tool.Display.Main.TotalSize"), SourceTotalFileSize,
                    ResourceManager.GetString("Tool.Display.Work.DestPath"), ResourceManager.GetString("Tool.Display.Main.TotalFileCount"), DestTotalFileCount, ResourceManager.GetString("Tool.Display.Main.TotalFolderCount"), DestTotalFolderCount, ResourceManager.GetString("Tool.Display.Main.TotalSize"), DestTotalFileSize + DestTotalDownSize,
                    DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"),
                    "======================================================================================");
                innerMessageData["LOG"].Header.Add(InnerLog);
                m_StateDisplayPlus = string.Empty;
                CurrentProgress = 100;
                TotalProgress = 100;
                WorkState = EnumWorkState.AnalysisComplate;
                WorkThread = null;
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                // Runs on every exit, the early returns included.
                Timer.Stop();
            }
        }

        /// <summary>
        /// Depth-first listing of everything under a folder: each file is yielded, and each
        /// subfolder is yielded before its own contents. Nothing is caught, so an unreadable folder
        /// ends the enumeration with its exception.
        /// </summary>
        private IEnumerable<FileSystemInfo> GetAllFileSystemInfos(DirectoryInfo directoryInfo)
        {
            foreach (FileSystemInfo item in directoryInfo.GetFileSystemInfos())
            {
                if (File.Exists(item.FullName))
                {
                    yield return item;
                }
                if (Directory.Exists(item.FullName))
                {
                    yield return item;
                    foreach (var dirItem in GetAllFileSystemInfos(item as DirectoryInfo))
                    {
                        yield return dirItem;
                    }
                }
            }
        }

        /// <summary>
        /// Passes straight to the AWork implementation; Analysis uses it to turn a filled-in
        /// condition string into the rule's result.
        /// </summary>
        public override bool StringLogicToBoolean(string value)
        {
            return base.StringLogicToBoolean(value);
        }

        public override char GetResult(List<char> list)
        {
            return base.GetResult(list);
        }

        public override char AndLogic(string value)
        {
            return base.AndLogic(value);
        }

        public override string CharListToString(List<char> list)
        {
            return base.CharListToString(list);
        }

        /// <summary>
        /// Counts a source entry that could not be read and records it in the error view and,
        /// when logging is on, in the log.
        /// </summary>
        private void SourceError(string path, Exception ex)
        {
            // Unlike the per-path error in Analysis, the in-memory entry carries no exception
            // text; the message goes only to LogManager.
            ErrorCount++;
            string tempLog = string.Format("Type:\t{0}\nSource:\t{1}\n{2}\n", "ERROR", path, LineStr);
            innerMessageData["ERROR"].AppendContent(tempLog);
            if (LogEnabled)
            {
                LogManager.WriteLog(LogType.Error, ex.Message,
                    string.Format("WorkName={0},Source={1},DateKey={2}", WorkName, path, DateKey));
            }
        }

        /// <summary>
        /// Lazily yields every entry under Path, folders before their contents, adding to the
        /// source or destination totals as it goes; hidden or system files and unreadable entries
        /// are not yielded.
        /// </summary>
        public IEnumerable<string> PathLoop(string Path, bool IsSource)
        {
            //アクセス権限によりフォルダにアクセスできない場合があるのでその対策として
            //Exceptionを捕まえて継続
            string rootFolderPath = Path;
            // Listing Path itself is outside any try, so a failure here reaches whoever is
            // enumerating, which for the source walk is the foreach in Analysis.
            string[] subEntries = Directory.GetFileSystemEntries(Path);
            foreach (string subEntry in subEntries)
            {
                rootFolderPath = subEntry;

                // The *.taltero listing is discarded; it only tests that the folder can be read.
                // An exception whose exact type is not IOException skips the entry, recorded as an
                // error for the source; an IOException itself falls through and the entry is
                // handled normally.
                try
                {
                    if (Directory.Exists(rootFolderPath))
                    {
                        Directory.GetFiles(rootFolderPath, "*.taltero");
                    }
                }
                catch (Exception ex)
                {
                    if (ex.GetType() != typeof(IOException))
                    {
                        if (IsSource)
                        {
                            SourceError(rootFolderPath, ex);
                        }
                        continue;
                    }
                }

                if (Directory.Exists(rootFolderPath))
                {
                    if (IsSource)
                    {
                        SourceTotalFolderCount++;
                    }
                    else
                    {
                        DestTotalFolderCount++;
                    }

                    // The folder is yielded before deciding whether to descend, which gives the
                    // consumer the chance to clear SearchFlag for it.
                    yield return rootFolderPath;
                    // Jump: reset the flag, and for the source add the file count, folder count
                    // and size of the whole subtree in one pass instead of yielding its entries.
                    // If any of that listing fails, the error is recorded and nothing from the
                    // subtree is added.
                    if (!SearchFlag)
                    {
                        SearchFlag = true;
                        if (IsSource)
                        {
                            try
                            {
                                List<FileInfo> jumpFileList = new DirectoryInfo(rootFolderPath).GetFiles("*", SearchOption.AllDirectories).ToList();
                                int jumpFolderCount = Directory.GetDirectories(rootFolderPath, "*", SearchOption.AllDirectories).Count();
                                long jumpFileSize = jumpFileList.Sum(x => x.Length);
                                SourceTotalFolderCount += jumpFolderCount;
                                SourceTotalFileSize += jumpFileSize;
                                SourceTotalFileCount += jumpFileList.Count;
                            }
                            catch (Exception ex)
                            {
                                SourceError(rootFolderPath, ex);
                            }
                        }
                        continue;
                    }
                    // Descends recursively; each child yielded from below waits out any pause
                    // first.
                    foreach (string childPath in PathLoop(rootFolderPath, IsSource))
                    {
                        string nextPath = childPath;

                        while (CheckPoint)
                        {
                            Thread.Sleep(500);
                        }

                        yield return nextPath;
                    }
                }
                else
                {
                    FileInfo rootFolderInfo = null;
                    try
                    {
                        rootFolderInfo = new FileInfo(rootFolderPath);
                    }
                    catch (Exception ex)
                    {
                        if (IsSource)
                        {
                            SourceError(rootFolderPath, ex);
                        }
                        continue;
                    }
                    // Attributes are compared with ==, so only a file whose attributes are exactly
                    // Hidden or exactly System is filtered; Hidden together with Archive, for
                    // example, passes as a normal file. Such files are skipped silently in the
                    // destination and counted and logged as filtered in the source.
                    if (rootFolderInfo.Attributes == FileAttributes.Hidden || rootFolderInfo.Attributes == FileAttributes.System)
                    {
                        if (!IsSource)
                        {
                            continue;
                        }
                        string filterType = string.Empty;
                        if (rootFolderInfo.Attributes == FileAttributes.Hidden)
                        {
                            filterType = "Hidden File";
                        }
                        if (rootFolderInfo.Attributes == FileAttributes.System)
                        {
                            filterType = "System File";
                        }
                        ++FilterCount;
                        string tempLog = string.Format("Type:\t{0}\nSource:\t{1}\nMsg:\t{2}\n{3}\n",
                            "FILTER", rootFolderPath, filterType, "----------------------------------------------------------------------------------------------------");
                        innerMessageData["FILTER"].AppendContent(tempLog);
                        if (LogEnabled)
                        {
                            LogManager.WriteLog(LogType.Filter, "FILTER",
                                string.Format("WorkName={0},Source={1},FilterType={2},DateKey={3}", WorkName, rootFolderPath, filterType, DateKey));
                        }
                        continue;
                    }
                    else
                    {
                        if (IsSource)
                        {
                            SourceTotalFileSize += new FileInfo(rootFolderPath).Length;
                            SourceTotalFileCount++;
                        }
                        else
                        {
                            DestTotalFileSize += new FileInfo(rootFolderPath).Length;
                            DestTotalFileCount++;
                        }

                        while (CheckPoint)
                        {
                            Thread.Sleep(500);
                        }

                        yield return rootFolderPath;
                    }
                }
            }
            // A 5 ms sleep after all entries of one folder; it runs only when the consumer
            // enumerates that folder to the end.
            Thread.Sleep(5);
        }

        /// <summary>
        /// Runs what Analysis queued: compression actions first, then packing of their destination
        /// folders, then the other queued actions, and writes the summary to the LOG footer.
        /// </summary>
        public override void Execute()
        {
            DynamicScriptInit();
            if (LogEnabled)
            {
                LogManager.WriteLog(LogType.Normal, ResourceManager.GetString("Tool.Information.LogViewer.SyncStart"),
                       string.Format("WorkName={0},DateKey={1}", WorkName, DateKey));
            }
            string InnerMessageData = string.Format("{0}\n{1}\n{2}\n",
                ResourceManager.GetString("Tool.Information.LogViewer.SyncStart"), DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"),
                "======================================================================================");
            // The start line is added before Init; because WorkState is set to Execute first, Init
            // keeps the buckets and the line survives.
            innerMessageData["LOG"].Header.Add(InnerMessageData);

            WorkState = EnumWorkState.Execute;
            // Init still restarts the Timer and WorkStartTime, so the elapsed time and the
            // performance log cover this phase only.
            Init();
            // The run list is drawn from WorkActionList; m_TotalWorksMax counts it together with
            // the deduplicated compression list.
            List<AAction> CommandActionOnlyList = WorkActionList.Where(x => x.GetType() == typeof(IActionIO)).DistinctBy(x => new { Key = (x as ARuleFunction).Key, SourcePath = (x as IActionIO).SourcePath, DestPath = (x as IActionIO).DestPath }).ToList().Concat(
                WorkActionList.Where(x => x.GetType() != typeof(IActionIO)).ToList()).ToList();
            // Compression actions count once per source path joined with changed path as a single
            // string.
            List<IAction> SyncList = CompressList.DistinctBy(x => ((x as IActionIO).SourcePath + (x as IChangedPathActionType).ChangedPath)).ToList();
            m_TotalWorksMax = CommandActionOnlyList.Count + SyncList.Count;
            if (LogEnabled)
            {
                CustomData1 = LogManager.GetWriteLog(LogType.Filter, WorkName, DateKey);
                (CustomData1 as LoopWriterData).init();
            }

            CustomDisplay = true;
            CurrentProgress = 1;
            CustomTotal = SyncList.Count;
            CustomCount = 0;
            if (SyncList.Count > 0)
            {
                try
                {
                    // A failure while reading the first action's name is ignored, leaving the
                    // previous detail text.
                    m_StateDisplayPlus = ((SyncList.FirstOrDefault() as AAction)).Name;
                }
                catch
                {
                }
                foreach (IAction x in SyncList)
                {
                    // Progress before each action: with 3 of 12 finished, this gives 25.
                    TotalProgress = (int)(((double)m_TotalWorks / (double)m_TotalWorksMax) * 100);
                    while (CheckPoint)
                    {
                        Thread.Sleep(500);
                    }
                    // Exceptions from compression actions and from packing are not caught in this
                    // method, so they end Execute with WorkState still Execute.
                    x.FunctionStart();
                    m_TotalWorks++;
                    CustomCount++;
                    Thread.Sleep(1);
                }
            }
            CustomDisplay = false;
            ProgressState = true;
            CustomDisplay = true;
            CustomTotal = -1656;
            // Each distinct destination that exists as a folder after the compression actions is
            // handed to CompressUtil with its parent folder and the .fnz extension, then deleted
            // with everything in it; destinations that are not folders are passed over.
            foreach (IActionIO compressionAction in SyncList.DistinctBy(x => (x as IActionIO).DestPath))
            {
                if (Directory.Exists(compressionAction.DestPath))
                {
                    while (CheckPoint)
                    {
                        Thread.Sleep(500);
                    }
                    string CreatePath = new DirectoryInfo(compressionAction.DestPath).Parent.FullName;
                    CompressUtil.SaveAsCompressedDirectory(compressionAction.DestPath, CreatePath, compressionAction.DestPath, ".fnz");
                    Directory.Delete(compressionAction.DestPath, true);
                    Thread.Sleep(3);
                }
            }
            CustomTotal = 0;
            CustomDisplay = false;
            ProgressState = false;

            // Each queued action runs on its own: a failure is recorded and the loop moves on, and
            // only successful actions raise m_TotalWorks.
            foreach (AAction ruleAction in CommandActionOnlyList)
            {
                try
                {
                    TotalProgress = (int)(((double)m_TotalWorks / (double)m_TotalWorksMax) * 100);
                    ruleAction.OwnerWork = this;
                    m_StateDisplayPlus = ruleAction.Name;
                    if (ruleAction is IActionIO)
                    {
                        string dest = (ruleAction as IActionIO).DestPath;
                        // If an immediate action in Analysis renamed this destination, the first
                        // matching RenameList pair supplies the new path and the log description
                        // says renamed; otherwise the description is the action's name.
                        if (RenameList.Where(x => x.Key == dest).Count() > 0)
                        {
                            (ruleAction as IActionIO).DestPath = RenameList.Where(x => x.Key == dest).FirstOrDefault().Value;
                            ruleAction.LogDescription = ResourceManager.GetString("Tool.Information.Work.Renamed");
                        }
                        else
                        {
                            ruleAction.LogDescription = ruleAction.Name;
                        }
                    }
                    ruleAction.FunctionStart();
                    m_TotalWorks++;
                }
                catch (Exception ex)
                {
                    // IO actions are reported by source path, others by action name, with line
                    // breaks in the message flattened to spaces.
                    ErrorCount++;
                    string InnerMessage = string.Empty;
                    if (ruleAction is IActionIO)
                    {
                        InnerMessage = string.Format("Type:\t{0}\nSource:\t{1}\nException:\t{2}\n{3}", "ERROR", (ruleAction as IActionIO).SourcePath, ex.Message.Replace("\r\n", " ").Replace("\n", " "), "----------------------------------------------------------------------------------------------------");
                    }
                    else
                    {
                        InnerMessage = string.Format("Type:\t{0}\nActionName:\t{1}\nException:\t{2}\n{3}", "ERROR", ruleAction.Name, ex.Message.Replace("\r\n", " ").Replace("\n", " "), "----------------------------------------------------------------------------------------------------");
                    }
                    innerMessageData["ERROR"].AppendContent(InnerMessage);
                    if (LogEnabled)
                    {
                        if (ruleAction is IActionIO)
                        {
                            LogManager.WriteLog(LogType.Error, ex.Message,
                                string.Format("WorkName={0},Source={1},DateKey={2}", WorkName, (ruleAction as IActionIO).SourcePath, DateKey));
                        }
                        else
                        {
                            LogManager.WriteLog(LogType.Error, ex.Message,
                                string.Format("WorkName={0},FunctionName={1},DateKey={2}", WorkName, ruleAction.Name, DateKey));
                        }
                    }
                }
                // A 2 ms sleep after every action, failed or not.
                Thread.Sleep(2);
            }
            if (LogEnabled)
            {
                (CustomData1 as LoopWriterData).Close();
            }
            m_StateDisplayPlus = ResourceManager.GetString("Tool.Information.Work.UpdateDestPath");
            CurrentProgress = 100;
            TotalProgress = 100;
            m_StateDisplayPlus = string.Empty;
            if (LogEnabled)
            {
                LogManager.WriteLog(LogType.Normal, ResourceManager.GetString("Tool.Information.LogViewer.Synced"),
                    string.Format("WorkName={0},DateKey={1}", WorkName, DateKey));
                int ElapsedSecond = (int)Timer.Elapsed.TotalSeconds;
                LogManager.WritePerformance(ResourceManager.GetString("Tool.Display.Main.Execute"), string.Format("WorkName={0},DateKey={1}",
                    WorkName, DateKey), WorkStartTime, DateTime.Now, ElapsedSecond);
            }
            InnerMessageData = string.Format("{0}\n[{1}] [{2}: {3:#,#0}] [{4}: {5:#,#0}] [{6}: {7:#,#0}]\n[{8}] [{9}: {10:#,#0}] [{11}: {12:#,#0}] [{13}: {14:#,#0}]\n{15}\n{16}\n",
                    ResourceManager.GetString("Tool.Information.LogViewer.Synced"),
                    ResourceManager.GetString("Tool.Display.Work.SourcePath"), ResourceManager.GetString("Tool.Display.Main.TotalFileCount"), SourceTotalFileCount, ResourceManager.GetString("Tool.Display.Main.TotalFolderCount"), SourceTotalFolderCount, ResourceManager.GetString("Tool.Display.Main.TotalSize"), SourceTotalFileSize,
                    ResourceManager.GetString("Tool.Display.Work.DestPath"), ResourceManager.GetString("Tool.Display.Main.TotalFileCount"), DestTotalFileCount, ResourceManager.GetString("Tool.Display.Main.TotalFolderCount"), DestTotalFolderCount, ResourceManager.GetString("Tool.Display.Main.TotalSize"), DestTotalFileSize + DestTotalDownSize,
                    DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"),
                    "======================================================================================");
            // The summary goes to the footer of the LOG bucket, after the headers written by both
            // phases.
            innerMessageData["LOG"].Footer.Add(InnerMessageData);
            WorkState = EnumWorkState.ExecuteComplate;
            WorkThread = null;
            // Stops the Timer restarted by Init, so ElapsedTime keeps this phase's duration.
            Timer.Stop();
        }
    }
}
