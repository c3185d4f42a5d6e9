/*
 * Event handlers for the main window that work on the shared singletons (WorkManager's work list,
 * the two OptionManagers and MessageHelper's tooltip) and on the work picked in lbxWorkState. The
 * login button either opens the login form or logs out of the mapped network drive, after checking
 * that no work on that drive is waiting for analysis or analysing. Closing the window only hides
 * it to the tray unless CloseFlag is set first, as tsmExit_Click does, in which case FormClosing
 * stops every thread, saves settings and clears the tray. Toolbar handlers start analysis, pause,
 * resume or stop works in a way that depends on the Smart, Multi or Single work type, and label
 * handlers show sizes and paths as tooltips or copy them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.FS2012.Common.Log;
using Taltero.FS2012.Common.Util;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Controls;
using Taltero.SPS2012.Tool.UI.Core;
using OptionManager = Taltero.FS2012.Common.OptionManager;
using SOptionManager = Taltero.SPS2012.Tool.UI.Core.OptionManager;
using LogManager = Taltero.FS2012.Common.Log.LogManager;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    public partial class MainForm : FSForm
    {
        #region 사용자정의 _Event_

        /// <summary>
        /// Does nothing while the login or work form is shown. With no SPLogin it just opens the
        /// login form; otherwise the click is a logout that releases the mapped drive and then
        /// reopens the login form.
        /// </summary>
        private void btnShowLogin_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginForm.Instance.Visible && !WorkForm.Instance.Visible)
                {
                    LoginForm.Instance.SetNull();
                    // A null SPLogin means there is no session, so there is nothing to release
                    // before showing the form.
                    if (OptionManager.Instance.SPLogin == null)
                    {
                        LoginForm.Instance.ResourceSetting();
                        LoginForm.Instance.Show(this);
                    }
                    else
                    {
                        MessageHelper.Instance.RemoveToolTip();
                        // Keeps only the drive letter, so "Z:" or "Z:\" gives "Z". Below, it is
                        // compared with the first character of each work's source and destination
                        // path.
                        string mappedDriveName = OptionManager.Instance.MappedDriveName.Split(':').FirstOrDefault();
                        // Holds the selected work's name so the root path labels are changed only
                        // when they show the work being rewritten.
                        string selectWorkName = string.Empty;
                        if (this.lbxWorkState.SelectedItem != null)
                        {
                            selectWorkName = this.lbxWorkState.SelectedItem.ToString();
                        }

                        // First check, made before asking; MappedDriveInAnalysis has already shown
                        // the tooltip when it returns true.
                        if (MappedDriveInAnalysis(mappedDriveName))
                            return;

                        // Only No stops here; every other result goes on to the logout.
                        DialogResult result = MessageHelper.Instance.DisplayConfirm(ResourceManager.GetString("Tool.Information.Main.DriveRemoveCheck"), EnumButtonType.YesNo);
                        switch (result)
                        {
                            case DialogResult.No:
                                return;
                        }

                        // The state check is repeated because the confirm dialog is modal and
                        // works keep running while it is open. A work can start analysing between
                        // the first pass and the user's answer. If it has, logout is refused
                        // before any path is replaced.
                        if (MappedDriveInAnalysis(mappedDriveName))
                            return;

                        // Only works whose source or destination starts with the drive letter are
                        // touched. For example, "z:\share\in" matches "Z" because both sides are
                        // lowercased.
                        foreach (IWorkIO work in WorkManager.Instance.WorkList)
                        {
                            if (work.SourcePath.First().ToString().ToLower() != mappedDriveName.ToLower() && work.DestPath.First().ToString().ToLower() != mappedDriveName.ToLower())
                                continue;

                            // The state is checked once more for each work as it is reached, and
                            // any match shows the tooltip and ends the logout. Works earlier in
                            // the list keep the paths already replaced.
                            if (work.WorkState == EnumWorkState.WaitAnalysis || work.WorkState == EnumWorkState.Analysising)
                            {
                                MessageHelper.Instance.ToolTipMessage(this.btnShowLogin, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Display.Main.NetWorkDriveUsedError"), 3000, new Point(0, -40));
                                return;
                            }

                            // Source and destination are tested separately, so a work with both on
                            // the drive has both replaced by the removed-drive text.
                            if (work.SourcePath.First().ToString().ToLower() == mappedDriveName.ToLower())
                            {
                                work.SourcePath = ResourceManager.GetString("Tool.Display.Main.NetworkDriveRemoved");
                                // The labels show the selected work's roots, so they change only
                                // when that work is the one rewritten.
                                if (selectWorkName == work.WorkName)
                                    this.lblRootSource.Text = ResourceManager.GetString("Tool.Display.Main.NetworkDriveRemoved");
                            }
                            if (work.DestPath.First().ToString().ToLower() == mappedDriveName.ToLower())
                            {
                                work.DestPath = ResourceManager.GetString("Tool.Display.Main.NetworkDriveRemoved");
                                if (selectWorkName == work.WorkName)
                                    this.lblRootDest.Text = ResourceManager.GetString("Tool.Display.Main.NetworkDriveRemoved");
                            }
                        }

                        // Reached only when no return above fired, so the login is reset only
                        // after every matching work has been rewritten.
                        LoginReset();

                        // The button goes back to the LOGIN image and the login form opens for the
                        // next session.
                        this.btnShowLogin.BackgroundImage = Forms.Properties.Resources.LOGIN;
                        LoginForm.Instance.Show(this);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are published, not rethrown, so a failed logout leaves the form open.
                ExceptionManager.Publish(ex);
            }

        }

        /// <summary>
        /// True, after a tooltip on the login button, when a work whose source or destination is on
        /// the mapped drive is waiting for analysis or analysing.
        /// </summary>
        private bool MappedDriveInAnalysis(string mappedDriveName)
        {
            // Stops at the first matching work, so each call shows at most one tooltip. An empty
            // work list gives false.
            foreach (IWorkIO work in WorkManager.Instance.WorkList)
            {
                if (work.SourcePath.First().ToString().ToLower() != mappedDriveName.ToLower() && work.DestPath.First().ToString().ToLower() != mappedDriveName.ToLower())
                    continue;

                if (work.WorkState == EnumWorkState.WaitAnalysis || work.WorkState == EnumWorkState.Analysising)
                {
                    // The tooltip stays for 3000 ms, 40 pixels above the button.
                    MessageHelper.Instance.ToolTipMessage(this.btnShowLogin, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Display.Main.NetWorkDriveUsedError"), 3000, new Point(0, -40));
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region _Event_

        /// <summary>
        /// With CloseFlag set, the app shuts down: threads are aborted, settings saved, the rule
        /// file cleared, the login reset and the tray icon removed. Without it the close is
        /// cancelled and the window is hidden to the tray.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only tsmExit_Click sets CloseFlag here, so the title-bar close and
                // fsbtnExit_Click take the hide branch unless the flag is already set.
                if (this.CloseFlag)
                {
                    // Each work has its own try, so a failure on one work does not stop the
                    // others. If WorkThread.Abort throws, the empty catch skips that work's script
                    // thread.
                    foreach (var work in WorkManager.Instance.WorkList)
                    {
                        try
                        {
                            if (work.WorkThread != null)
                            {
                                // Each reference is cleared after its Abort, so nothing later sees
                                // a thread that has been aborted.
                                work.WorkThread.Abort();
                                work.WorkThread = null;
                            }
                            if (work.DynamicScriptThread != null)
                            {
                                work.DynamicScriptThread.Abort();
                                work.DynamicScriptThread = null;
                            }
                        }
                        catch 
                        {
                        }
                    }

                    // The single-mode thread is aborted and its reference cleared here.
                    if (WorkManager.Instance.SingleThread != null)
                    {
                        // The reference is cleared outside the try, so it becomes null even when
                        // Abort throws.
                        try
                        {
                            WorkManager.Instance.SingleThread.Abort();
                        }
                        catch
                        {
                        }
                        WorkManager.Instance.SingleThread = null;
                    }

                    // Settings are saved only after every thread has been told to stop, and before
                    // the rule file is released with SetRuleFile(null, null).
                    OptionManager.Instance.Serialize();
                    SOptionManager.Instance.Serialize();
                    RuleManager.Instance.SetRuleFile(null, null);

                    // The same LoginReset as on logout, so the session is released on exit too.
                    LoginReset();
                    // The end-of-program entry is written only when logging is on, under the fixed
                    // work name "FX-Sync".
                    if (OptionManager.Instance.LogEnabled)
                        LogManager.WriteLog(LogType.INFO, ResourceManager.GetString("Tool.Information.LogViewer.ProgramEnd"), string.Format("WorkName={0}", "FX-Sync"));

                    // Hiding the NotifyIcon and clearing its icon takes it out of the notification
                    // area before the process ends.
                    this.Tray.Visible = false;
                    this.Tray.Icon = null;
                }
                else
                {
                    // The close is cancelled so the form stays alive in the tray. tsmShow is
                    // enabled so the tray menu can bring it back.
                    e.Cancel = true;
                    this.tsmShow.Enabled = true;
                    this.Hide();
                }
            }
            catch { }

        }

        /// <summary>
        /// Sets CloseFlag before Close, so FormClosing takes the shutdown branch instead of hiding
        /// to the tray.
        /// </summary>
        private void tsmExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.CloseFlag = true;
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// When the form is hidden, it is shown and this menu item is disabled until the next hide
        /// enables it again. When the form is already visible, it is brought to the front through
        /// the Win32 SetForegroundWindow call.
        /// </summary>
        private void tsmShow_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.Visible)
                {
                    this.Show();
                    this.tsmShow.Enabled = false;
                }
                else
                {
                    WINAPI.SetForegroundWindow(this.Handle);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same steps as tsmShow_Click: show and disable the menu item, or bring the visible form
        /// to the front.
        /// </summary>
        private void Tray_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!this.Visible)
                {
                    this.Show();
                    this.tsmShow.Enabled = false;
                }
                else
                {
                    WINAPI.SetForegroundWindow(this.Handle);
                }
            }
            catch { }
        }

        /// <summary>
        /// Goes through FormClosing like any other close, so it hides the window to the tray unless
        /// CloseFlag is already set.
        /// </summary>
        public override void fsbtnExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Removes any open tooltip, then shows the exact source size with group separators. For
        /// example, 1234567 bytes gives "1,234,567 Byte" and 0 gives "0 Byte".
        /// </summary>
        private void lblSourceTotalSizeValue_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (SelectedWork != null)
                {
                    MessageHelper.Instance.RemoveToolTip();
                    var formatStr = string.Format("{0:#,#0} Byte", (SelectedWork as IWorkIO).SourceTotalFileSize);
                    MessageHelper.Instance.ToolTipMessage(sender as Control, ToolTipIcon.None, string.Empty, formatStr, 5000, new Point(0, -45));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The destination figure is DestTotalFileSize plus DestTotalDownSize, so 1000 and 500 show
        /// as "1,500 Byte".
        /// </summary>
        private void lblDestTotalSizeValue_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (SelectedWork != null)
                {
                    MessageHelper.Instance.RemoveToolTip();
                    var formatStr = string.Format("{0:#,#0} Byte", (SelectedWork as IWorkIO).DestTotalFileSize + (SelectedWork as IWorkIO).DestTotalDownSize);
                    MessageHelper.Instance.ToolTipMessage(sender as Control, ToolTipIcon.None, string.Empty, formatStr, 5000, new Point(0, -45));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same format as the other size tooltips, using the selected work's TotalFilterFileSize.
        /// </summary>
        private void lblFilterTotalSizeValue_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (SelectedWork != null)
                {
                    MessageHelper.Instance.RemoveToolTip();
                    var formatStr = string.Format("{0:#,#0} Byte", (SelectedWork as IWorkIO).TotalFilterFileSize);
                    MessageHelper.Instance.ToolTipMessage(sender as Control, ToolTipIcon.None, string.Empty, formatStr, 5000, new Point(0, -45));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by the size labels, so moving off any of them closes the size tooltip.
        /// </summary>
        private void lblTotalSizeValue_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                MessageHelper.Instance.RemoveToolTip();
            }
            catch { }
        }

        private void lblRoot_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                MessageHelper.Instance.RemoveToolTip();
            }
            catch { }
        }

        /// <summary>
        /// Shared by both root labels. The caption is the destination text unless the sender is
        /// lblRootSource. A tooltip appears only when the label text is an existing directory, so
        /// the default and removed-drive texts show none.
        /// </summary>
        private void lblRootSource_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                var control = (sender as Control);

                var caption = ResourceManager.GetString("Tool.Display.Work.DestPath");
                if (control == this.lblRootSource)
                    caption = ResourceManager.GetString("Tool.Display.Work.SourcePath");

                if (Directory.Exists(control.Text))
                {
                    MessageHelper.Instance.ToolTipMessage(sender as Control, ToolTipIcon.Info, caption, control.Text, 5000, new Point(0, -75));
                }
            }
            catch { }
        }

        /// <summary>
        /// When the label's text is an existing directory, Process.Start opens it in the shell.
        /// Otherwise the label is reset to its source or destination default text.
        /// </summary>
        private void lblRoot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                var control = (sender as Control);
                if (Directory.Exists(control.Text))
                {
                    Process.Start(control.Text);
                }
                else
                {
                    if (control == this.lblRootSource)
                    {
                        (sender as Control).Text = ResourceManager.GetString("Tool.Display.Main.RootSourceDefault");
                    }
                    else
                    {
                        (sender as Control).Text = ResourceManager.GetString("Tool.Display.Main.RootDestDefault");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the selected work's current source path. An empty or null path is skipped because
        /// Clipboard.SetText rejects both.
        /// </summary>
        private void lblSourcePathValue_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.lbxWorkState.SelectedItem != null)
                {
                    var curWork = WorkManager.Instance.WorkSelect(this.lbxWorkState.SelectedItem.ToString()) as IWorkIO;
                    if (!string.IsNullOrEmpty(curWork.CurrentSourcePath))
                        Clipboard.SetText(curWork.CurrentSourcePath);
                }
            }
            catch { }
        }

        private void lblDestPathValue_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.lbxWorkState.SelectedItem != null)
                {
                    var curWork = WorkManager.Instance.WorkSelect(this.lbxWorkState.SelectedItem.ToString()) as IWorkIO;
                    if (!string.IsNullOrEmpty(curWork.CurrentDestPath))
                        Clipboard.SetText(curWork.CurrentDestPath);
                }
            }
            catch { }
        }

        /// <summary>
        /// The archive named on the double-clicked line of the Zip result: the left button lists
        /// its entries, the right button extracts it beside itself.
        /// </summary>
        private void txtZipInfo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Converts the mouse position to a character index, then to a line number, then
                // takes that line of the text box.
                string line = txtZipInfo.Lines[txtZipInfo.GetLineFromCharIndex(txtZipInfo.GetCharIndexFromPosition(e.Location))];
                // The path is the text after the first tab. With no tab, IndexOf gives -1, so the
                // whole line is used. For example, "3\tC:\a.zip" gives "C:\a.zip".
                string path = line.Substring(line.IndexOf('\t') + 1);
                // Lines that are not existing files, such as headers, are ignored.
                if (!File.Exists(path))
                    return;

                if (e.Button == MouseButtons.Right)
                {
                    // Each right double-click opens a new DecompressForm, which is shown before
                    // extraction starts.
                    DecompressForm decompress = new DecompressForm();
                    decompress.Show(this);
                    decompress.Decompress(path);
                }
                else
                {
                    // The viewer is a single shared instance; it is rendered with the new archive
                    // before it is shown.
                    CompressViewerForm.Instance.Render(path);
                    CompressViewerForm.Instance.Show(this);
                }
            }
            catch { }
        }

        /// <summary>
        /// Replaces any open tooltip with the selected work's current source path, shown 20 pixels
        /// below the label.
        /// </summary>
        private void lblSourcePathValue_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (this.lbxWorkState.SelectedItem != null)
                {
                    var curWork = WorkManager.Instance.WorkSelect(this.lbxWorkState.SelectedItem.ToString()) as IWorkIO;

                    MessageHelper.Instance.RemoveToolTip();

                    var control = (sender as Control);
                    MessageHelper.Instance.ToolTipMessage(control, ToolTipIcon.None, string.Empty, curWork.CurrentSourcePath, 5000, new Point(0, 20), false);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as the source hover, using CurrentDestPath.
        /// </summary>
        private void lblDestPathValue_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (this.lbxWorkState.SelectedItem != null)
                {
                    var curWork = WorkManager.Instance.WorkSelect(this.lbxWorkState.SelectedItem.ToString()) as IWorkIO;

                    MessageHelper.Instance.RemoveToolTip();

                    var control = (sender as Control);
                    MessageHelper.Instance.ToolTipMessage(control, ToolTipIcon.None, string.Empty, curWork.CurrentDestPath, 5000, new Point(0, 20), false);
                }
            }
            catch { }
        }

        private void lblDestPathValue_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                MessageHelper.Instance.RemoveToolTip();
            }
            catch { }
        }

        /// <summary>
        /// In Multi mode, one click either pauses or resumes works as a group, chosen by which
        /// CheckPoint value is more common. In the other modes, SingleCheckPoint is toggled and
        /// only the selected work is paused or resumed. The buttons, interval and display are
        /// refreshed afterwards.
        /// </summary>
        private void tsbtnPause_Click(object sender, EventArgs e)
        {
            try
            {
                string strPause = ResourceManager.GetString("Tool.Information.LogViewer.Paused");
                string strResume = ResourceManager.GetString("Tool.Information.LogViewer.Resume");
                var selectName = this.lbxWorkState.SelectedItem;
                if (selectName != null)
                {
                    // Both counts are taken once before the loop, so Pause or Resume calls in the
                    // loop cannot change the choice partway.
                    var checkCount = WorkManager.Instance.WorkList.Where(x => x.CheckPoint == true).Count();
                    var unCheckCount = WorkManager.Instance.WorkList.Count - checkCount;

                    if (OptionManager.Instance.WorkType == EnumWorkType.Multi)
                    {
                        foreach (var item in this.lbxWorkState.Items)
                        {
                            var work = WorkManager.Instance.WorkSelect(item.ToString());

                            // The pause side wins ties. With 3 works and 1 checked, 2 >= 1 pauses
                            // the 2 unchecked works. With 2 and 2 it pauses as well. Only with
                            // more checked than unchecked does it resume the checked works.
                            if (unCheckCount >= checkCount)
                            {
                                if (work.CheckPoint == false)
                                {
                                    if (work.LogEnabled)
                                        LogManager.WriteLog(LogType.INFO, strPause, string.Format("WorkName={0},DateKey={1}", work.WorkName, work.DateKey));

                                    // Each pause or resume adds a block to the work's LOG message
                                    // data: the message, a timestamp and a separator line.
                                    var logContent = string.Format("{0}\n{1}\n{2}\n", strPause, DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"), "======================================================================================");
                                    (work as AWork).innerMessageData["LOG"].AppendContent(logContent);
                                    work.Pause();
                                }
                            }
                            else
                            {
                                if (work.CheckPoint == true)
                                {
                                    if (work.LogEnabled)
                                        LogManager.WriteLog(LogType.INFO, strResume, string.Format("WorkName={0},DateKey={1}", work.WorkName, work.DateKey));

                                    var logContent = string.Format("{0}\n{1}\n{2}\n", strResume, DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"), "======================================================================================");
                                    (work as AWork).innerMessageData["LOG"].AppendContent(logContent);
                                    work.Resume();
                                }
                            }
                        }
                    }
                    else
                    {
                        // SingleCheckPoint is read by lblStateValue_TextChanged: while it is true,
                        // the selection does not move on to the next work in the batch.
                        WorkManager.Instance.SingleCheckPoint = !WorkManager.Instance.SingleCheckPoint;
                        var work = this.SelectedWork;
                        if (work.CheckPoint == false)
                        {
                            if (work.LogEnabled)
                                LogManager.WriteLog(LogType.INFO, strPause, string.Format("WorkName={0},DateKey={1}", work.WorkName, work.DateKey));

                            var logContent = string.Format("{0}\n{1}\n{2}\n", strPause, DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"), "======================================================================================");
                            (work as AWork).innerMessageData["LOG"].AppendContent(logContent);
                            work.Pause();
                        }
                        else
                        {
                            if (work.LogEnabled)
                                LogManager.WriteLog(LogType.INFO, strResume, string.Format("WorkName={0},DateKey={1}", work.WorkName, work.DateKey));

                            var logContent = string.Format("{0}\n{1}\n{2}\n", strResume, DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"), "======================================================================================");
                            (work as AWork).innerMessageData["LOG"].AppendContent(logContent);
                            work.Resume();
                        }
                    }

                    // Refreshes the toolbar buttons, the interval and the display once, after all
                    // works have been handled.
                    ControlSetting.GroupSetting(new List<System.Windows.Forms.Control>() { this.tbtnSearch, this.tbtnStart, this.tsbtnPause, this.tsbtnStop }, true, 28, 3);
                    IntervalSetting();
                    DisplayStart();
                }
            }
            catch { }
        }

        /// <summary>
        /// In Multi mode, every work in the list box has its thread aborted and reset, and every
        /// work ends in Ready even if it had no thread. In the other modes, the batch thread and
        /// the selected work's thread are stopped.
        /// </summary>
        private void tsbtnStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (lbxWorkState.SelectedItem != null)
                {
                    if (OptionManager.Instance.WorkType == EnumWorkType.Multi)
                    {
                        foreach (var item in this.lbxWorkState.Items)
                        {
                            var work = WorkManager.Instance.WorkSelect(item.ToString());
                            if (work.WorkThread != null)
                            {
                                work.WorkThread.Abort();
                                work.WorkThread = null;
                                work.Init();
                                if (work.LogEnabled)
                                {
                                    LogManager.WriteLog(LogType.INFO, ResourceManager.GetString("Tool.Information.LogViewer.Stoped"), string.Format("WorkName={0},DateKey={1}", work.WorkName, work.DateKey));
                                    // The int cast truncates, so 125.9 elapsed seconds are logged
                                    // as 125.
                                    var timerSeconds = (int)work.Timer.Elapsed.TotalSeconds;
                                    
                                    LogManager.WritePerformance(ResourceManager.GetString("Tool.Display.Main.Stop")
                                                                , string.Format("WorkName={0},DateKey={1}"
                                                                    , work.WorkName
                                                                    , work.DateKey)
                                                                , work.WorkStartTime
                                                                , DateTime.Now
                                                                , timerSeconds);

                                }
                            }
                            work.WorkState = EnumWorkState.Ready;
                        }
                    }
                    else
                    {
                        var work = this.SelectedWork;
                        // The batch thread is aborted first. The up and down buttons that
                        // tbtnSearch_Click disabled for the batch are then enabled again.
                        if (WorkManager.Instance.SingleThread != null)
                        {
                            WorkManager.Instance.SingleThread.Abort();
                            WorkManager.Instance.SingleThread = null;
                            this.btnUp.Enabled = true;
                            this.btnDown.Enabled = true;
                            work.Init();
                        }

                        // The work's own thread is checked separately, so Init can run twice when
                        // both threads exist.
                        if (work.WorkThread != null)
                        {
                            work.WorkThread.Abort();
                            work.WorkThread = null;
                            work.Init();
                        }
                        // Ready is set whether or not any thread was running.
                        work.WorkState = EnumWorkState.Ready;
                    }

                    DisplayStart();
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs when the state label shows analysis complete, ready or execute complete. In a
        /// running, unpaused Single batch, the selection moves to the next work. ButtonRender runs
        /// for those three texts in every mode.
        /// </summary>
        private void lblStateValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var control = (sender as Control);
                //배치인경우 분석완료값이 나타난다면 목록 이동
                if (new string[] { ResourceManager.GetString("Tool.Information.Work.AnalysisComplate"), ResourceManager.GetString("Tool.Information.Work.Ready"), ResourceManager.GetString("Tool.Information.Work.ExecuteComplate") }.Contains(control.Text))
                {
                    if (OptionManager.Instance.WorkType == EnumWorkType.Single && WorkManager.Instance.SingleThread != null && WorkManager.Instance.SingleCheckPoint == false)
                    {
                        var nowSelected = this.lbxWorkState.SelectedItem;
                        var nowIndex = this.lbxWorkState.Items.IndexOf(nowSelected);
                        // The last item stays selected. With 3 items, index 1 moves to 2, but at
                        // index 2 the test 2 > 2 fails.
                        if (this.lbxWorkState.Items.Count - 1 > nowIndex)
                        {
                            this.lbxWorkState.SelectedIndex = nowIndex + 1;
                        }
                    }

                    ButtonRender();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts analysis by work type. Smart analyses only the selected work, and Multi goes
        /// through every work in WorkList. Single runs the batch from the first Ready work. Works
        /// whose analysis is already complete are confirmed first.
        /// </summary>
        private void tbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lbxWorkState.SelectedItem != null)
                {
                    string workName = this.lbxWorkState.SelectedItem.ToString();

                    IWork work = WorkManager.Instance.WorkSelect(workName);

                    if (OptionManager.Instance.WorkType == EnumWorkType.Smart)
                    {
                        //분석완료값이 나타난다면 재분석 여부를 확인
                        if (work.WorkState == EnumWorkState.AnalysisComplate)
                        {
                            // The "@" in the resource text is replaced by the work name. Answering
                            // No returns before DisplayStart.
                            DialogResult result = MessageHelper.Instance.DisplayConfirm(ResourceManager.GetString("Tool.Information.Main.AnalysisCheck").Replace("@", workName), EnumButtonType.YesNo);
                            switch (result)
                            {
                                case DialogResult.No:
                                    return;
                            }
                        }
                        WorkManager.Instance.AnalysisOne(workName);
                    }
                    else if (OptionManager.Instance.WorkType == EnumWorkType.Multi)
                    {
                        foreach (IWork wk in WorkManager.Instance.WorkList)
                        {
                            //수시인경우 분석완료값이 나타난다면 재분석 여부를 확인
                            if (wk.WorkState == EnumWorkState.AnalysisComplate)
                            {
                                // Here No only skips this work, so the loop goes on to the next
                                // one.
                                DialogResult result = MessageHelper.Instance.DisplayConfirm(ResourceManager.GetString("Tool.Information.Main.AnalysisCheck").Replace("@", wk.WorkName), EnumButtonType.YesNo);
                                switch (result)
                                {
                                    case DialogResult.No:
                                        continue;
                                }
                            }
                            WorkManager.Instance.AnalysisOne(wk.WorkName);
                        }
                    }
                    else if (OptionManager.Instance.WorkType == EnumWorkType.Single)
                    {
                        // Up and down are disabled for the batch. They are enabled again by the
                        // callback below or by tsbtnStop_Click.
                        this.btnUp.Enabled = false;
                        this.btnDown.Enabled = false;

                        // If no work is Ready, the selection stays, and the batch still gives the
                        // buttons back.
                        IWork firstWork = WorkManager.Instance.WorkList.Where(x => x.WorkState == EnumWorkState.Ready).FirstOrDefault();
                        // The list items are cast to string to find the first Ready work. For
                        // example, with items A, B, C and B first Ready, the index is 1. A name
                        // not in the list gives -1, which clears the selection.
                        int nowIndex = firstWork == null ? lbxWorkState.SelectedIndex : lbxWorkState.Items.Cast<string>().ToList().IndexOf(firstWork.WorkName);
                        this.lbxWorkState.SelectedIndex = nowIndex;

                        WorkManager.Instance.AnalysisSingle(() =>
                        {
                            // Invoke moves the button changes onto the UI thread, so the
                            // completion callback can be called from a worker thread.
                            this.Invoke(new Action

                                (() =>
                                {
                                    this.btnUp.Enabled = true;
                                    this.btnDown.Enabled = true;
                                }));
                        });
                    }

                    // Reached in every mode unless Smart's confirm returned early.
                    DisplayStart();
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
