/*
 * Handles the main window's button, list and tab events: starting works, opening the option, rule,
 * product-info and work editor windows, deleting and reordering works, switching result text views
 * and collapsing split panels. The work list box and the tab control are kept in step by index,
 * and each handler that changes one of them first detaches the other's SelectedIndexChanged
 * handler so the two don't keep resetting each other. Works are looked up in the WorkManager
 * singleton by the list item's text, and settings such as the work type come from OptionManager.
 * Every handler except the delete handler wraps its body in an empty catch, so an exception ends
 * the handler quietly and keeps any changes already made.
 */
namespace Taltero.SPS2012.Tool.UI.Forms
{
    using Common;
    using Core;
    using Taltero.FS2012.Common;
    using Taltero.FS2012.Common.IO;
    using Taltero.FS2012.Common.Log;
    using Taltero.FS2012.Common.Util;
    using Taltero.SPS2012.Tool.UI.Controls;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using OptionManager = Taltero.FS2012.Common.OptionManager;
    using LogManager = Taltero.FS2012.Common.Log.LogManager;

    public partial class MainForm : FSForm
    {
        /// <summary>
        /// Starts works according to OptionManager's work type and does nothing when no list item
        /// is selected. SingleFile runs only the selected work, MultiFile walks every work in
        /// WorkList, and OtherProcess hands the whole run to ExecuteSingle. Any other type runs
        /// nothing but still reaches DisplayStart.
        /// </summary>
        private void tbtnStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (lbxWorkState.SelectedItem != null)
                {
                    string workName = lbxWorkState.SelectedItem.ToString();
                    // The looked-up work is read only by the SingleFile branch, for its state
                    // check.
                    IWork work = WorkManager.Instance.WorkSelect(workName);

                    if (OptionManager.Instance.WorkType == EnumWorkType.SingleFile)
                    {
                        // A work stopped at a checkpoint needs confirmation before it runs again;
                        // answering No returns before DisplayStart, so the view isn't refreshed
                        // either.
                        if (work.WorkState == EnumWorkState.CheckPoint)
                        {
                            DialogResult re = MessageHelper.Instance.DisplayConfirm(ResourceManager.GetString("Tool.Information.Main.ExecuteCheck").Replace("@", workName), EnumButtonType.YESNO);
                            if (re == DialogResult.No) return;
                        }                        

                        // A second confirmation follows when IsSourceSafe reports false, with the
                        // work name placed before the resource text. Both prompts can appear for
                        // the same work.
                        if (!WorkManager.Instance.IsSourceSafe(workName))
                        {
                            DialogResult re = MessageHelper.Instance.DisplayConfirm(string.Format("{0} {1}", workName, ResourceManager.GetString("Tool.Information.Main.SourceSafeCheck")), EnumButtonType.YESNO);
                            if (re == DialogResult.No) return;
                        }

                        WorkManager.Instance.ExecuteOne(workName);
                    }
                    else if (OptionManager.Instance.WorkType == EnumWorkType.MultiFile)
                    {
                        // Works are visited in WorkList order. Declining either prompt skips only
                        // that work through continue, so later works still get their own prompts
                        // and can run.
                        foreach (IWork tmpWork in WorkManager.Instance.WorkList)
                        {
                            if (tmpWork.WorkState == EnumWorkState.CheckPoint)
                            {
                                DialogResult re = MessageHelper.Instance.DisplayConfirm(ResourceManager.GetString("Tool.Information.Main.ExecuteCheck").Replace("@", tmpWork.WorkName), EnumButtonType.YESNO);
                                if (re == DialogResult.No) continue;
                            }

                            if (!WorkManager.Instance.IsSourceSafe(tmpWork.WorkName))
                            {
                                DialogResult re = MessageHelper.Instance.DisplayConfirm(string.Format("{0} {1}", tmpWork.WorkName, ResourceManager.GetString("Tool.Information.Main.SourceSafeCheck")), EnumButtonType.YESNO);
                                if (re == DialogResult.No) continue;
                            }

                            WorkManager.Instance.ExecuteOne(tmpWork.WorkName);
                        }
                    }
                    else if (OptionManager.Instance.WorkType == EnumWorkType.OtherProcess)
                    {
                        // Up and Down stay disabled for the whole OtherProcess run and are enabled
                        // again only by the callback handed to ExecuteSingle.
                        this.btnUp.Enabled = false;
                        this.btnDown.Enabled = false;

                        // Selects the first finished work before the run starts. If no work is in
                        // the Finish state, the selection stays, and the run still gives the
                        // buttons back.
                        IWork otherWork = WorkManager.Instance.WorkList.Where(x => x.WorkState == EnumWorkState.Finish).FirstOrDefault();
                        // IndexOf works on the list's item strings: with items A, B, C and B the
                        // first work in Finish, the index is 1. A name that isn't in the list
                        // gives -1, and assigning -1 clears the list selection.
                        int selectedIndex = otherWork == null ? lbxWorkState.SelectedIndex : lbxWorkState.Items.Cast<string>().ToList().IndexOf(otherWork.WorkName);

                        // Assigning a different index raises lbxWorkState_SelectedIndexChanged,
                        // which refreshes the view and moves the tab to match.
                        lbxWorkState.SelectedIndex = selectedIndex;

                        // Invoke runs the re-enable on the form's UI thread, so the callback works
                        // whichever thread ExecuteSingle calls it from.
                        WorkManager.Instance.ExecuteSingle(() => this.Invoke(new Action(() => { this.btnUp.Enabled = true; this.btnDown.Enabled = true; })));
                    }

                    // Runs after any of the three branches, refreshing the display for the current
                    // selection.
                    DisplayStart();
                }
            }
            catch
            {

            }
        }

        #region UsingToolTip
        /// <summary>
        /// Clears the tooltip that the count handlers below put up.
        /// </summary>
        private void ToolTipLeave(object sender, EventArgs e)
        {
            try
            {
                MessageHelper.Instance.RemoveToolTip();
            }
            catch
            {
            }
        }
        #endregion

        #region LogViewer
        /// <summary>
        /// Opens the log viewer through ShowLogViewer; a failure while opening it is swallowed.
        /// </summary>
        private void fsButton1_Click(object sender, EventArgs e)
        {
            try
            {
                ShowLogViewer();
            }
            catch { }
        }
        #endregion        

        #region FSSplitContainer
        /// <summary>
        /// Each of the five view buttons passes its own text box first and the other four after it
        /// to ControlVisible. The content is refilled through DisplayStart only when a work is
        /// selected.
        /// </summary>
        private void btnLog_Click(object sender, EventArgs e)
        {
            try
            {
                ControlVisible(this.txtLogInfo, this.txtZipInfo, this.txtErrorInfo, this.txtFilterInfo, this.txtRenameInfo);

                if (this.lbxWorkState.SelectedItem != null)
                {
                    DisplayStart();
                }
            }
            catch { }
        }

        private void btnZip_Click(object sender, EventArgs e)
        {
            try
            {
                ControlVisible(this.txtZipInfo, this.txtLogInfo, this.txtErrorInfo, this.txtFilterInfo, this.txtRenameInfo);

                if (this.lbxWorkState.SelectedItem != null)
                {
                    DisplayStart();
                }
            }
            catch { }
        }

        private void btnError_Click(object sender, EventArgs e)
        {
            try
            {
                ControlVisible(this.txtErrorInfo, this.txtLogInfo, this.txtZipInfo, this.txtFilterInfo, this.txtRenameInfo);

                if (this.lbxWorkState.SelectedItem != null)
                {
                    DisplayStart();
                }
            }
            catch { }
        }

        /// <summary>
        /// Unlike the other four view buttons, this one changes the visible box only when a work is
        /// selected, so with no selection the view stays as it was.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lbxWorkState.SelectedItem != null)
                {
                    ControlVisible(this.txtFilterInfo, this.txtLogInfo, this.txtZipInfo, this.txtErrorInfo, this.txtRenameInfo);
                    DisplayStart();
                }                
            }
            catch { }
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            try
            {
                ControlVisible(this.txtRenameInfo, this.txtLogInfo, this.txtZipInfo, this.txtErrorInfo, this.txtFilterInfo);

                if (this.lbxWorkState.SelectedItem != null)
                {
                    DisplayStart();
                }
            }
            catch { }
        }

        /// <summary>
        /// The five count tooltips share one pattern: any open tooltip is removed first, so only
        /// one shows at a time. The text is "label : count", so a work with 12 log entries shows
        /// the resource label, " : ", then "12". The 5000 and the (0, -75) offset are the same in
        /// all five.
        /// </summary>
        private void btnLog_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (this.SelectedWork != null)
                {
                    MessageHelper.Instance.RemoveToolTip();

                    // The button that raised the event supplies the tooltip's anchor and its
                    // title, taken from its Text.
                    Control control = sender as Control;

                    int logCount = this.SelectedWork.LogCount;
                    string countText = string.Format("{0} : {1}", ResourceManager.GetString("Tool.Display.Main.LogCount"), logCount.ToString());

                    MessageHelper.Instance.ToolTipMessage(control, ToolTipIcon.Info, control.Text, countText, 5000, new Point(0, -75));
                }

            }
            catch { }
        }

        private void btnZip_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (this.SelectedWork != null)
                {
                    MessageHelper.Instance.RemoveToolTip();

                    Control control = sender as Control;

                    // ZipCount is on IWorkIO, not IWork, so the selected work is cast. If the work
                    // doesn't implement IWorkIO, the cast gives null, the property read throws,
                    // and the catch leaves no tooltip.
                    int zipCount = (this.SelectedWork as IWorkIO).ZipCount;
                    string countText = string.Format("{0} : {1}", ResourceManager.GetString("Tool.Display.Main.ZipCount"), zipCount.ToString());

                    MessageHelper.Instance.ToolTipMessage(control, ToolTipIcon.Info, control.Text, countText, 5000, new Point(0, -75));
                }
            }
            catch { }
        }

        private void btnError_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (this.SelectedWork != null)
                {
                    MessageHelper.Instance.RemoveToolTip();

                    Control control = sender as Control;

                    // ErrorCount is read from IWork directly, so no cast is needed here.
                    int errorCount = this.SelectedWork.ErrorCount;
                    string countText = string.Format("{0} : {1}", ResourceManager.GetString("Tool.Display.Main.ErrorCount"), errorCount.ToString());

                    MessageHelper.Instance.ToolTipMessage(control, ToolTipIcon.Info, control.Text, countText, 5000, new Point(0, -75));
                }
            }
            catch { }
        }

        private void btnFilter_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (this.SelectedWork != null)
                {
                    MessageHelper.Instance.RemoveToolTip();

                    Control control = sender as Control;

                    int filterCount = this.SelectedWork.FilterCount;
                    string countText = string.Format("{0} : {1}", ResourceManager.GetString("Tool.Display.Main.FilterCount"), filterCount.ToString());

                    MessageHelper.Instance.ToolTipMessage(control, ToolTipIcon.Info, control.Text, countText, 5000, new Point(0, -75));
                }
            }
            catch { }
        }

        private void btnRename_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (this.SelectedWork != null)
                {
                    MessageHelper.Instance.RemoveToolTip();

                    Control control = sender as Control;

                    // RenameCount also needs the IWorkIO cast, with the same null outcome as the
                    // zip tooltip.
                    int renameCount = (this.SelectedWork as IWorkIO).RenameCount;
                    string countText = string.Format("{0} : {1}", ResourceManager.GetString("Tool.Display.Main.RenameCount"), renameCount.ToString());

                    MessageHelper.Instance.ToolTipMessage(control, ToolTipIcon.Info, control.Text, countText, 5000, new Point(0, -75));
                }
            }
            catch { }
        }
        #endregion
        
        #region FSForm Opetation
        
        #region  환경설정 버튼 클릭
        /// <summary>
        /// The settings windows are single shared instances. A hidden one is reset with SetNull,
        /// reloads its resources, is owned by this form and is shown modeless. A visible one is
        /// only brought to the front and keeps its current contents.
        /// </summary>
        private void btnShowCommonOption_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CommonOptionForm.Instance.Visible)
                {
                    CommonOptionForm.Instance.SetNull();
                    CommonOptionForm.Instance.ResourceSetting();
                    CommonOptionForm.Instance.Owner = this;
                    CommonOptionForm.Instance.Show();
                }
                else
                {
                    CommonOptionForm.Instance.Activate();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region  옵션 버튼 클릭
        /// <summary>
        /// Follows the same show-or-activate pattern as the common option window.
        /// </summary>
        private void btnShowTriggerOption_Click(object sender, EventArgs e)
        {
            try
            {
                if (!RuleOptionForm.Instance.Visible)
                {
                    RuleOptionForm.Instance.SetNull();
                    RuleOptionForm.Instance.ResourceSetting();
                    RuleOptionForm.Instance.Owner = this;
                    RuleOptionForm.Instance.Show();
                }
                else
                {
                    RuleOptionForm.Instance.Activate();
                }
            }
            catch { }
        }
        #endregion

        #region  룰 설정 버튼 클릭
        /// <summary>
        /// Besides the reset and resources, the rule window is set up for creation and put in
        /// Create mode each time it opens from hidden.
        /// </summary>
        private void btnShowRule_Click(object sender, EventArgs e)
        {
            try
            {
                if (!RuleForm.Instance.Visible)
                {
                    RuleForm.Instance.SetNull();
                    RuleForm.Instance.ResourceSetting();
                    RuleForm.Instance.InitFormCreate();
                    RuleForm.Instance.CRUDType = EnumCRUDType.Create;
                    RuleForm.Instance.Owner = this;
                    RuleForm.Instance.Show();
                }
                else
                {
                    RuleForm.Instance.Activate();
                }
            }
            catch { }
        }
        #endregion

        #region 제품정보 버튼 클릭
        /// <summary>
        /// Product info syncs the users' key to the current user key after the reset and before
        /// Show; an already visible window is only activated, with no key sync.
        /// </summary>
        private void btnProductInfo_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ProductInfoForm.Instance.Visible)
                {
                    ProductInfoForm.Instance.SetNull();
                    ProductInfoForm.Instance.ResourceSetting();
                    ProductInfoForm.Instance.Owner = this;
                    Cryption.UsersKeySyncToCurrentUserKey();
                    ProductInfoForm.Instance.Show();
                }
                else
                {
                    ProductInfoForm.Instance.Activate();
                }
            }
            catch { }
        }
        #endregion
        #endregion

        /// <summary>
        /// 선택한 Work 삭제 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWorkDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts only on the selected list item, and the work is found by the item's text.
                if (this.lbxWorkState.SelectedItem != null)
                {
                    string wName = this.lbxWorkState.SelectedItem.ToString();
                    string dateKey = string.Empty;

                    IWork work = WorkManager.Instance.WorkSelect(wName);

                    // DateKey is read before deletion because it is needed for the log entry
                    // written after the work is gone.
                    dateKey = work.DateKey;

                    // A work whose CheckPoint flag is set can be deleted after confirmation.
                    // Otherwise a Working or Waiting work is refused silently with no message, and
                    // any other state asks for the normal delete confirmation.
                    if (work.CheckPoint)//Pause상태
                    {
                        DialogResult re = MessageHelper.Instance.DisplayConfirm(string.Format("{0} {1}", wName, ResourceManager.GetString("Tool.Information.Main.PausedWorkDelete")), EnumButtonType.YESNO);
                        if (re == DialogResult.No) return;
                    }
                    else 
                    {
                        if (work.WorkState == EnumWorkState.Working || work.WorkState == EnumWorkState.Waiting) return;
                        DialogResult re = MessageHelper.Instance.DisplayConfirm(string.Format("{0} {1}", wName, ResourceManager.GetString("Tool.Information.Main.WorkDelete")), EnumButtonType.YESNO);
                        if (re == DialogResult.No) return;
                    }

                    // The tab handler is detached before the selected tab is removed. Removing it
                    // can change the tab index, and the handler would then move the list
                    // selection, so the later Items.Remove(SelectedItem) would drop a different
                    // work's item.
                    this.tabWork.SelectedIndexChanged -= new EventHandler(this.tabWork_SelectedIndexChanged);
                    this.tabWork.TabPages.Remove(this.tabWork.SelectedTab);

                    // The work is removed from WorkManager between the tab removal and the list
                    // item removal, while the tab handler is still detached.
                    WorkManager.Instance.WorkDelete(wName);

                    // The list handler is detached so removing the item doesn't run the refresh
                    // and the tab sync while the two controls are still out of step.
                    this.lbxWorkState.SelectedIndexChanged -= new EventHandler(this.lbxWorkState_SelectedIndexChanged);
                    this.lbxWorkState.Items.Remove(this.lbxWorkState.SelectedItem);

                    // Both handlers are attached again only after the tab and the item are gone,
                    // so later selection changes sync the controls again.
                    this.tabWork.SelectedIndexChanged += new EventHandler(tabWork_SelectedIndexChanged);
                    this.lbxWorkState.SelectedIndexChanged += new EventHandler(this.lbxWorkState_SelectedIndexChanged);

                    // The log entry records the name and DateKey as "WorkName=...,DateKey=...",
                    // and only when logging is enabled in options.
                    if (OptionManager.Instance.LogEnabled)
                        LogManager.WriteLog(LogType.INFO, ResourceManager.GetString("Tool.Information.LogViewer.Deleted"), string.Format("WorkName={0},DateKey={1}", wName, dateKey));

                    // Selecting index 0 raises the reattached list handler, which refreshes the
                    // view and moves the tab. With no works left, PageSetting runs instead.
                    if (this.lbxWorkState.Items.Count > 0)
                    {
                        this.lbxWorkState.SelectedIndex = 0;
                    }
                    else
                    {
                        PageSetting();
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, a failure here is shown to the user and published
                // through ExceptionManager.
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }


        /// <summary>
        /// tab 인덱스 변경 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void tabWork_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the tab choice into the list. This raises the list handler, which sets
                // the tab index back with this handler detached, so the two handlers don't loop.
                this.lbxWorkState.SelectedIndex = this.tabWork.SelectedIndex;
            }
            catch { }
        }


        private void lbxWorkState_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The interval settings and the display are refreshed for the new selection before
                // the log box is cleared.
                IntervalSetting();
                DisplayStart();
                this.txtLogInfo.ResetText();

                // In OtherProcess mode, the selection is pulled back to the first work found
                // Working or Waiting. This is skipped when SingleCheckPoint is set or SingleThread
                // is null, and later matches are never checked because every path ends in break.
                if (OptionManager.Instance.WorkType == EnumWorkType.OtherProcess)
                {
                    foreach (IWork work in WorkManager.Instance.WorkList)
                    {
                        if (work.WorkState == EnumWorkState.Working || work.WorkState == EnumWorkState.Waiting)
                        {
                            int selindex = 0;

                            // selindex counts the items before the one whose text equals the
                            // running work's name. With items A, B, C and B running, it ends at 1.
                            foreach (var item in this.lbxWorkState.Items)
                            {
                                if (item.ToString() == work.WorkName)
                                    break;

                                selindex++;
                            }

                            if (WorkManager.Instance.SingleCheckPoint || WorkManager.Instance.SingleThread == null)
                                break;

                            // Setting the index re-enters this handler. That pass finds the same
                            // running work and assigns the same index, which raises no further
                            // change, so the recursion stops after one level.
                            this.lbxWorkState.SelectedIndex = selindex;
                            break;
                        }
                    }
                }

                // The tab is moved to match the list with the tab handler detached, so the
                // tab-to-list handler doesn't fire back.
                this.tabWork.SelectedIndexChanged -= new EventHandler(this.tabWork_SelectedIndexChanged);
                this.tabWork.SelectedIndex = this.lbxWorkState.SelectedIndex;
                this.tabWork.SelectedIndexChanged += new EventHandler(this.tabWork_SelectedIndexChanged);
            }
            catch
            {
            }
        }


        #region FSButton Setting

        #region New Work Click 이벤트
        /// <summary>
        /// New Work 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnNewWork_Click(object sender, EventArgs e)
        {
            try
            {                
                // The users' key is synced before the product type is read, so the checks below
                // use the current user key.
                Cryption.UsersKeySyncToCurrentUserKey();
                // Under FreeKey or TrialKey, the window doesn't open when WorkList holds 3 works;
                // the message offers OptionManager's AboutFree as its second argument.
                if ((Cryption.GetCurrentProductType() == Cryption.FreeKey || Cryption.GetCurrentProductType() == Cryption.TrialKey) && WorkManager.Instance.WorkList.Count == 3) //Trial | Free
                {
                    MessageHelper.Instance.DisplayInfo(ResourceManager.GetString("Tool.Information.Common.FreeLimitMessage"), OptionManager.Instance.AboutFree);
                    return;
                }
                else if(WorkManager.Instance.GetWorkCount() >= 30)
                {
                    MessageHelper.Instance.DisplayInfo(string.Format(ResourceManager.GetString("Tool.Information.Common.WorkMaxCount"), 30));
                    return;
                }
                else if (!WorkForm.Instance.Visible && !LoginForm.Instance.Visible)
                {
                    WorkForm.Instance.SetNull();
                    WorkForm.Instance.ResourceSetting();

                    //무료버전 일때, workCount가 30 이상이면 경고 메세지 처리
                    if (Cryption.GetCurrentProductType() == Cryption.FreeKey && WorkManager.Instance.WorkList.Count >= 30)
                    {
                        MessageHelper.Instance.DisplayInfo(ResourceManager.GetString("Tool.Information.Common.FreeLimitMessage"), OptionManager.Instance.AboutFree);
                        return;
                    }

                    // Create mode is set before InitFormCreate, and focus goes to the name box
                    // before ShowDialog. ShowDialog blocks this handler until the editor closes.
                    WorkForm.Instance.CRUDType = EnumCRUDType.Create;
                    WorkForm.Instance.InitFormCreate();

                    WorkForm.Instance.txtWorkName.Focus();
                    WorkForm.Instance.Owner = this;
                    WorkForm.Instance.ShowDialog(this);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Modify Work Click 이벤트
        /// <summary>
        /// Modify Work 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWorkModify_Click(object sender, EventArgs e)
        {
            try
            {
                // The guard requires a non-empty list, a non-empty WorkList and a selected index
                // inside the list's range before the editor is touched.
                if (this.lbxWorkState.Items.Count > 0 && WorkManager.Instance.WorkList.Count > 0 && this.lbxWorkState.SelectedIndex >= 0 && this.lbxWorkState.SelectedIndex < lbxWorkState.Items.Count)
                {
                    // The editor is reset for creation first, then filled for the chosen work
                    // below.
                    WorkForm.Instance.InitFormCreate();

                    string wName = this.lbxWorkState.SelectedItem.ToString();
                    IWork work = WorkManager.Instance.WorkSelect(wName);

                    // NotRunning, CheckPoint and Finish works open editable in Update mode with
                    // their name, paths, checked rules and list position loaded. Every other state
                    // opens the editor read-only.
                    switch (work.WorkState)
                    {
                        case EnumWorkState.NotRunning:
                        case EnumWorkState.CheckPoint:
                        case EnumWorkState.Finish:

                            WorkForm.Instance.InitFormModify(wName);

                            WorkForm.Instance.CRUDType = EnumCRUDType.Update;
                            WorkForm.Instance.UpdateWorkName = wName;
                            // The paths come from IWorkIO, so the work is cast, as in the tooltip
                            // handlers.
                            WorkForm.Instance.UpdateSourcePath = (work as IWorkIO).SourcePath;
                            WorkForm.Instance.UpdateDestPath = (work as IWorkIO).DestPath;
                            WorkForm.Instance.UpdateCheckedRule = WorkManager.Instance.GetCheckedRuleList(work);
                            // The list position is stored so the editor knows where the edited
                            // work sits.
                            WorkForm.Instance.UpdateWorkIndex = this.lbxWorkState.SelectedIndex;
                            // When the name box is enabled, the caret goes to its start with no
                            // text selected.
                            if(WorkForm.Instance.txtWorkName.Enabled)
                                WorkForm.Instance.txtWorkName.Select(0,0);

                            break;

                        default:

                            WorkForm.Instance.InitFormModify(wName);
                            WorkForm.Instance.InitFormReadOnly(wName);

                            WorkForm.Instance.CRUDType = EnumCRUDType.ReadOnly;
                            WorkForm.Instance.UpdateWorkName = wName;
                            break;
                    }

                    // Resources are applied after the mode is chosen, and Show(this) opens the
                    // editor modeless, unlike the modal create path.
                    WorkForm.Instance.ResourceSetting();
                    WorkForm.Instance.Show(this);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Up Click 이벤트
        /// <summary>
        /// 선택한 Work을 윗 배열로 이동 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex > 0 keeps the top item from moving up.
                if (this.lbxWorkState.Items.Count > 0 && this.lbxWorkState.SelectedIndex > 0 && WorkManager.Instance.GetWorkCount() > 0)
                {
                    // For index 2, items 1 and 2 trade places and tabs 1 and 2 trade only their
                    // Text. The tab pages themselves stay where they are.
                    int index = this.lbxWorkState.SelectedIndex;
                    object value = this.lbxWorkState.Items[index - 1];
                    string tabText = this.tabWork.TabPages[index - 1].Text;

                    this.lbxWorkState.Items[index - 1] = this.lbxWorkState.Items[index];
                    this.lbxWorkState.Items[index] = value;

                    this.tabWork.TabPages[index - 1].Text = this.tabWork.TabPages[index].Text;
                    this.tabWork.TabPages[index].Text = tabText;

                    // The selection follows the moved item, and the list handler brings the tab
                    // index along.
                    this.lbxWorkState.SelectedIndex = index - 1;
                }
            }
            catch
            {

            }
        }
        #endregion

        #region Down Click 이벤트
        /// <summary>
        /// 선택한 Work을 아래 배열로 이동 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                // The last item can't move down, because its index isn't below Count - 1.
                if (this.lbxWorkState.Items.Count > 0 && this.lbxWorkState.SelectedIndex < this.lbxWorkState.Items.Count - 1 && WorkManager.Instance.GetWorkCount() > 0)
                {
                    // For index 1, items 1 and 2 trade places and tabs 1 and 2 swap their Text,
                    // mirroring the Up handler.
                    int index = this.lbxWorkState.SelectedIndex;
                    object value = this.lbxWorkState.Items[index + 1];
                    string tabText = this.tabWork.TabPages[index + 1].Text;

                    this.lbxWorkState.Items[index + 1] = this.lbxWorkState.Items[index];
                    this.lbxWorkState.Items[index] = value;

                    this.tabWork.TabPages[index + 1].Text = this.tabWork.TabPages[index].Text;
                    this.tabWork.TabPages[index].Text = tabText;

                    // Moving the selection to index + 1 raises the list handler, which moves the
                    // tab to match.
                    this.lbxWorkState.SelectedIndex = index + 1;
                }
            }
            catch
            {

            }
        }
        #endregion

        #region SplitContainer 컨트롤러 토글 버튼 클릭
        /// <summary>
        /// Invalidates all six split containers so each repaints after a collapse change.
        /// </summary>
        private void InValidatePages()
        {
            try
            {
                this.fsSptDefaultPage.Invalidate();
                this.fsSptDefaultTop.Invalidate();

                this.fsSptResultPage.Invalidate();
                this.fsSptResultTop.Invalidate();

                this.fsSptStatePage.Invalidate();
                this.fsSptStateTop.Invalidate();
            }
            catch { }
        }
        /// <summary>
        /// The new thread only calls Invoke, so the panel changes still run on the UI thread once
        /// the message loop processes them. This shows the default page, collapses the default top,
        /// shows the result top and collapses the result page.
        /// </summary>
        private void btnDefaultShow_Click(object sender, EventArgs e)
        {
            try
            {
                ThreadStart start = new ThreadStart(() => 
                {
                    this.Invoke(new Action(() =>
                    {
                        this.fsSptDefaultPage.Panel1Collapsed = false;
                        this.fsSptDefaultTop.Panel1Collapsed = true;
                        this.fsSptResultTop.Panel1Collapsed = false;
                        this.fsSptResultPage.Panel1Collapsed = true;
                        InValidatePages();
                    }));
                });

                Thread thd = new Thread(start);
                thd.Start();
            }
            catch { }
        }
        

        /// <summary>
        /// Reverses the default show: the default top is shown and the default page is collapsed.
        /// The result containers are left unchanged.
        /// </summary>
        private void btnDefaultClose_Click(object sender, EventArgs e)
        {

            try
            {
                ThreadStart start = new ThreadStart(() =>
                {
                    this.Invoke(new Action(() =>
                    {
                        this.fsSptDefaultTop.Panel1Collapsed = false;
                        this.fsSptDefaultPage.Panel1Collapsed = true;
                        InValidatePages();
                    }));
                });

                Thread thd = new Thread(start);
                thd.Start();
            }
            catch { }
        }

        /// <summary>
        /// Uses the same thread-and-Invoke pattern for the state panels: the state page is shown,
        /// the state top collapsed, and the result top and page set as in the default show.
        /// </summary>
        private void btnStateShow_Click(object sender, EventArgs e)
        {

            try
            {
                ThreadStart start = new ThreadStart(() =>
                {
                    this.Invoke(new Action(() =>
                    {
                        this.fsSptStatePage.Panel1Collapsed = false;
                        this.fsSptStateTop.Panel1Collapsed = true;
                        this.fsSptResultTop.Panel1Collapsed = false;
                        this.fsSptResultPage.Panel1Collapsed = true;
                        InValidatePages();
                    }));
                });

                Thread thd = new Thread(start);
                thd.Start();
            }
            catch { }
        }
        #endregion

        #endregion
    }
}
