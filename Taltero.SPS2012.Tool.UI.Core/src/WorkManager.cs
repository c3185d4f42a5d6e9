/*
 * Keeps one process-wide list of IWork items and starts their analysis or execution on background
 * threads, either for one work picked by name or for all works in turn on the shared SingleThread.
 * Work states control each step: batch runs analyse only STAND_BY works and execute only
 * ANALYSIS_END works, and they set ANALYSIS or EXECUTING before calling into the work. UpdateRule
 * gives a work new copies of the checked rule templates from RuleManager. IsSourceSafe reports
 * whether a work's actions delete or move files, and ExecuteSingle asks the user before running
 * such works.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;

using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Core
{
    public class WorkManager
    {
        private static WorkManager m_Instance;
        /// <summary>
        /// The lock guards only the creation of the instance, while WorkList and SingleThread are
        /// read and written without it.
        /// </summary>
        private static object syncRoot = new object();

        public static WorkManager Instance
        {
            get
            {
                lock (syncRoot)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new WorkManager();
                    }
                    return m_Instance;
                }
            }
        }

        /// <summary>
        /// Lookups by name take the first match, so a later work with a duplicate name cannot be
        /// reached by name.
        /// </summary>
        public List<IWork> WorkList { get; set; }

        /// <summary>
        /// Set while a batch run is active, then cleared by the batch delegate when it finishes.
        /// </summary>
        public System.Threading.Thread SingleThread { get; set; }

        public bool SingleCheckPoint { get; set; }

        public WorkManager()
        {
            WorkList = new List<IWork>();
        }

        public void AnalysisOne(String WorkName)
        {

            if (WorkList.Count > 0)
            {
                // WorkName must name a work in the list, because WorkSelect returns null otherwise
                // and the state check below would throw.
                IWork CurrentWork = WorkSelect(WorkName);

                if (CurrentWork.WorkState != EnumWorkState.ANALYSIS && CurrentWork.WorkState != EnumWorkState.EXECUTING)
                {
                    // A work is not restarted while its previous thread is still in any state
                    // other than Stopped.
                    if (CurrentWork.WorkThread == null || CurrentWork.WorkThread.ThreadState == System.Threading.ThreadState.Stopped)
                    {
                        // The state is set before the thread starts, so a repeated call during
                        // start-up sees ANALYSIS and does nothing.
                        CurrentWork.WorkState = EnumWorkState.ANALYSIS;

                        CurrentWork.WorkThread = new System.Threading.Thread(new System.Threading.ThreadStart(CurrentWork.Analysis));
                        CurrentWork.WorkThread.Start();
                    }
                }
            }
        }

        public void AnalysisSingle(Action LastAction)
        {
            System.Threading.ThreadStart currentWork = null;

            if (WorkList.Count > 0)
            {
                if (SingleThread == null || SingleThread.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    // currentWork is always null at this point, so a new delegate is built on
                    // every call.
                    if (currentWork == null)
                    {
                        currentWork = delegate()
                        {
                            // Iterating a snapshot lets WorkAdd or WorkDelete change WorkList
                            // during the run without breaking the loop, though works removed
                            // meanwhile are still processed.
                            foreach (IWork CurrentWork in WorkList.ToList())
                            {
                                if (CurrentWork.WorkState == EnumWorkState.STAND_BY)
                                {
                                    CurrentWork.WorkState = EnumWorkState.ANALYSIS;
                                    CurrentWork.Analysis();
                                }
                            }
                            // LastAction runs on the background thread, even when no work was
                            // analysed, and must not be null. If Analysis throws, LastAction is
                            // skipped, but the Stopped check still allows a new run.
                            LastAction();

                            SingleThread = null;
                        };
                    }

                    SingleThread = new System.Threading.Thread(currentWork);
                    SingleThread.Start();
                }
            }
        }

        public void ExecuteOne(String WorkName)
        {
            if (WorkList.Count > 0)
            {
                IWork CurrentWork = WorkSelect(WorkName);

                if (CurrentWork.WorkState != EnumWorkState.ANALYSIS && CurrentWork.WorkState != EnumWorkState.EXECUTING)
                {
                    if (CurrentWork.WorkThread == null || CurrentWork.WorkThread.ThreadState == System.Threading.ThreadState.Stopped)
                    {
                        // A work is executed only if it has an action list. The batch path in
                        // ExecuteSingle does not make this check.
                        if (CurrentWork.WorkActionList != null)
                        {
                            CurrentWork.WorkState = EnumWorkState.EXECUTING;

                            CurrentWork.WorkThread = new System.Threading.Thread(new System.Threading.ThreadStart(CurrentWork.Execute));
                            CurrentWork.WorkThread.Start();
                        }
                    }
                }
            }
        }

        public void ExecuteSingle(Action LastAction)
        {
            System.Threading.ThreadStart currentWork = null;

            if (WorkList.Count > 0)
            {
                if (SingleThread == null || SingleThread.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    if (currentWork == null)
                    {
                        currentWork = delegate()
                        {
                            foreach (IWork CurrentWork in WorkList.ToList())
                            {
                                if (CurrentWork.WorkState == EnumWorkState.ANALYSIS_END)
                                {
                                    // The warning box is shown from the background thread.
                                    // Answering No skips the work and leaves it in ANALYSIS_END.
                                    if (IsSourceSafe(CurrentWork.WorkName) == false)
                                    {
                                        DialogResult dr = MessageBox.Show(CurrentWork.WorkName + " " + ResourceManager.GetString("Tool.Information.Main.SourceSafeCheck"), "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                        if (dr == DialogResult.No)
                                        {
                                            continue;
                                        }
                                    }

                                    CurrentWork.WorkState = EnumWorkState.EXECUTING;
                                    CurrentWork.Execute();
                                }
                            }
                            LastAction();

                            SingleThread = null;
                        };
                    }

                    SingleThread = new System.Threading.Thread(currentWork);
                    SingleThread.Start();
                }
            }
        }

        public void WorkAdd(IWork Work)
        {
            WorkList.Add(Work);
        }

        /// <summary>
        /// Rules from RuleManager whose names appear in checkedList are rebuilt in RuleManager's
        /// order, and names that match no rule are ignored. Each copy is marked checked and gets
        /// new condition and action instances bound to this rule and work. DynamicScriptInit runs
        /// only after WorkRuleList has been replaced.
        /// </summary>
        public void UpdateRule(IWork Work, List<string> checkedList)
        {
            List<ARule> ruleList = new List<ARule>();

            foreach (RuleIO ruleIO in RuleManager.Instance.RuleList.Where(x => checkedList.Contains(x.RuleName)))
            {
                RuleIO RuleItem = new RuleIO();
                RuleItem.RuleName = ruleIO.RuleName;
                RuleItem.IsChecked = true;
                RuleItem.ConditionDisplayLogicString = ruleIO.ConditionDisplayLogicString;
                RuleItem.ConditionLogicString = ruleIO.ConditionLogicString;
                RuleItem.DestType = ruleIO.DestType;
                RuleItem.RuleConditionList = new List<ACondition>();

                foreach (ACondition existFunc in ruleIO.RuleConditionList)
                {
                    // Each function type must have a parameterless constructor for Activator to
                    // create a fresh instance.
                    ACondition createdFunc = Activator.CreateInstance(existFunc.GetType()) as ACondition;
                    createdFunc.Key = existFunc.Key;
                    createdFunc.ArgumentItemArray = existFunc.ArgumentItemArray;
                    createdFunc.OwnerRule = RuleItem;
                    createdFunc.OwnerWork = Work;

                    RuleItem.RuleConditionList.Add(createdFunc);
                }


                RuleItem.RuleActionList = new List<AAction>();
                foreach (AAction existFunc in ruleIO.RuleActionList)
                {
                    AAction createdFunc = Activator.CreateInstance(existFunc.GetType()) as AAction;
                    createdFunc.Key = existFunc.Key;
                    createdFunc.ArgumentItemArray = existFunc.ArgumentItemArray;
                    createdFunc.OwnerRule = RuleItem;
                    createdFunc.OwnerWork = Work;
                    // The template's CustomAction is carried over to the copy.
                    createdFunc.CustomAction = existFunc.CustomAction;
                    
                    RuleItem.RuleActionList.Add(createdFunc);
                }

                ruleList.Add(RuleItem);
            }

            Work.WorkRuleList = ruleList;
            Work.DynamicScriptInit();
        }

        public IWork WorkSelect(String WorkName)
        {
            IWork resultWork = WorkList.Where(x => x.WorkName == WorkName).FirstOrDefault();

            return resultWork;
        }

        public void WorkDelete(String WorkName)
        {
            IWork deleteWork = WorkList.Where(x => x.WorkName == WorkName).FirstOrDefault();

            try
            {
                // A missing work or missing script thread throws here and is swallowed. Remove
                // then gets null, which removes nothing.
                deleteWork.DynamicScriptThread.Abort();
                deleteWork.DynamicScriptThread = null;
            }
            catch { }

            WorkList.Remove(deleteWork);
        }

        public List<string> GetCheckedRuleList(IWork Work)
        {
            List<string> ruleCheckedNameList = new List<string>();

            // A work without a rule list gives an empty list, and otherwise the names of its
            // checked rules are returned in list order.
            if (Work.WorkRuleList != null)
            {
                var ruleChecked = from test in Work.WorkRuleList
                                  where test.IsChecked == true
                                  select test;

                if (ruleChecked != null)
                {
                    ruleCheckedNameList = ruleCheckedNameList.Concat(ruleChecked.Select(x => x.RuleName).ToList()).ToList();
                }
            }

            return ruleCheckedNameList.ToList();
        }

        public int GetWorkCount()
        {
            return WorkList.Count;
        }

        public Boolean IsSourceSafe(String workName)
        {
            IWork currentWork = WorkList.Where(x => x.WorkName == workName).FirstOrDefault();
            bool checkWork = true;
            // A work without an action list counts as safe. Otherwise the first delete, move,
            // custom-path move or compress-with-move action makes the result false. workName must
            // exist in WorkList.
            if (currentWork.WorkActionList != null)
            {
                foreach (AAction run in currentWork.WorkActionList)
                {
                    if (run is ActionIODelete || run is ActionIOMove || run is ActionIOMoveAtCustomPath || run is ActionIOCompressAtCustomPathWithMove)
                    {
                        checkWork = false;
                        break;
                    }
                }
            }
            else
            {
                return true;
            }

            return checkWork;
        }
    }
}
