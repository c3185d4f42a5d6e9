/*
 * Drives the main form's live display of the selected work. The page buttons collapse or expand
 * split panels on the UI thread, and DisplayStart restarts a background thread running Render.
 * Render polls the work every 10 ms and marshals Display onto the UI thread. Display refreshes the
 * state, the analysis buttons, the result texts and the counters, throttled by two countdowns
 * (InnerLogPoint and ResultDisplayPoint); IntervalSetting sets both below zero so the next pass
 * redraws at once. Other helpers reset the page, set toolbar buttons, launch and watch a log
 * viewer process, log out, and format sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Win32;

using Taltero.FS2012.Common;

using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Core;
using Taltero.SPS2012.Tool.UI.Forms.Properties;

using Taltero.FS2012.Common.IO;
using Taltero.FS2012.Common.Util;
using Taltero.FS2012.Common.Log;
using static Taltero.FS2012.Common.WINAPI;
using Taltero.SPS2012.Tool.Plugins;
using System.Drawing;
using System.Text;
using OptionManager = Taltero.FS2012.Common.OptionManager;
using LogManager = Taltero.FS2012.Common.Log.LogManager;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    public partial class MainForm : FSForm
    {
        public delegate String DisplayBoolean();
        /// <summary>
        /// Signature used to marshal Display through Invoke from the render thread, taking the work
        /// to draw or null.
        /// </summary>
        public delegate void DisplayRender(AWork work);

        static Object rootSync = new Object();

        #region OnHandle - PageChanged

        /// <summary>
        /// Hides the state page and shows its top panel, then restyles the other pages. The change
        /// runs on a new thread that Invokes straight back to the UI thread, so the click handler
        /// returns before the layout work runs; an exception from creating or starting that thread
        /// is swallowed.
        /// </summary>
        private void btnStateClose_Click(object sender, EventArgs e)
        {
            Thread workThread;
            try
            {
                workThread = new Thread(
                    new ThreadStart(() =>
                    {
                        Invoke(new System.Action(() =>
                        {
                            fsSptStatePage.Panel1Collapsed = true;
                            fsSptStateTop.Panel1Collapsed = false;

                            // 나머지 페이지 스타일 갱신
                            InValidatePages();
                        }));
                    }));

                workThread.Start();
            }
            catch { }
        }

        /// <summary>
        /// Collapses the default and state pages and expands the result page through the same
        /// thread-then-Invoke pattern.
        /// </summary>
        private void btnResultShow_Click(object sender, EventArgs e)
        {
            Thread workThread;
            try
            {
                workThread = new Thread(
                    new ThreadStart(() =>
                    {
                        Invoke(new System.Action(() =>
                        {
                            fsSptDefaultPage.Panel1Collapsed = true;
                            fsSptDefaultTop.Panel1Collapsed = false;

                            fsSptStatePage.Panel1Collapsed = true;
                            fsSptStateTop.Panel1Collapsed = false;

                            fsSptResultTop.Panel1Collapsed = true;
                            fsSptResultPage.Panel1Collapsed = false;

                            // With a work selected, the countdowns are reset and the renderer
                            // restarted, so the result texts are drawn on the first pass rather
                            // than after a full interval.
                            if (this.lbxWorkState.SelectedItem != null)
                            {
                                IntervalSetting();
                                DisplayStart();
                            }

                            // 나머지 페이지 스타일 갱신
                            InValidatePages();
                        }));
                    }));

                workThread.Start();
            }
            catch { }
        }

        /// <summary>
        /// Collapses the result page and shows its top panel again, then restyles the other pages.
        /// </summary>
        private void btnResultClose_Click(object sender, EventArgs e)
        {
            Thread workThread;
            try
            {
                workThread = new Thread(
                    new ThreadStart(() =>
                    {
                        Invoke(new System.Action(() =>
                        {
                            fsSptResultPage.Panel1Collapsed = true;
                            fsSptResultTop.Panel1Collapsed = false;

                            InValidatePages();
                        }));
                    }));

                workThread.Start();
            }
            catch { }
        }

        private void SystemEvents_TimeChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region Render

        /// <summary>
        /// Sets both countdowns below zero so the next Display call redraws the result texts and
        /// the counters at once. It is called on page and view changes, and by Render before the
        /// last frame of a resting work.
        /// </summary>
        private void IntervalSetting()
        {
            this.ResultDisplayPoint = -1;
            this.InnerLogPoint = -1;
        }

        /// <summary>
        /// 윈도우 폼의 렌더
        /// </summary>
        public void Render()
        {
            // The selection is captured once; each pass compares its name with the current
            // SelectedWork, so the loop stops when the user picks another work.
            IWork LWork = this.SelectedWork;

            try
            {
                // With nothing selected, Display is invoked once with null, which resets the page
                // through PageSetting, and the thread ends.
                if (LWork == null)
                {
                    Invoke(new DisplayRender(Display), new Object[] { LWork });

                    return;
                }

                // Loops until a resting state breaks out, the work is paused (CheckPoint true), or
                // the selected work's name no longer matches.
                do
                {
                    try
                    {
                        bool LOption = false;

                        // Ready, Complete and Normal are resting states: the loop draws one last
                        // frame and leaves. Working, Pausing and any other state fall through and
                        // keep polling.
                        switch (LWork.WorkState)
                        {
                            case EnumWorkState.Ready:
                            case EnumWorkState.Complete:
                            case EnumWorkState.Normal:
                                // A completed work with an analysis result pending shows an info
                                // message once; the flag is cleared before the message so later
                                // passes and restarts do not show it again.
                                if (LWork.AnalysisMsgResult && LWork.WorkState == EnumWorkState.Complete)
                                {
                                    LWork.AnalysisMsgResult = false;
                                    MessageHelper.Instance.DisplayInfo(
                                        String.Format("{0} {1}",
                                        LWork.WorkName,
                                        ResourceManager.GetString(@"Tool.Warning.Work.RenameWarning")));
                                }
                                LOption = true;
                                // Forcing both countdowns negative makes this last Display draw
                                // every section, since the loop will not run again.
                                IntervalSetting();
                                break;
                        }

                        // Invoke waits until Display finishes on the UI thread, so each pass is
                        // one complete draw attempt before the 10 ms sleep.
                        Invoke(new DisplayRender(Display), new Object[] { LWork });

                        if (LOption)
                            break;
                    }
                    catch (Exception e)
                    {
                        // A failed pass is logged only when the work has logging on, and the loop
                        // goes on to its next pass.
                        if (LWork.LogEnabled)
                            LogManager.WriteLog(LogType.ERR, e.Message,
                            String.Format("WorkName={0},DateKey={1}", LWork.WorkName, LWork.DateKey));
                    }

                    Thread.Sleep(10);

                } while (LWork.WorkName == SelectedWork.WorkName && !LWork.CheckPoint);
            }
            catch (Exception e)
            {
                // Errors from outside the inner try, such as those raised by the loop condition,
                // are logged under a fixed work name when global logging is on.
                if (OptionManager.Instance.LogEnabled)
                    LogManager.WriteLog(LogType.ERR, e.Message, String.Format("WorkName={0}", @"FX-Sync"));
            }
            // Clears the form's reference to the display thread as this thread finishes.
            this.m_DisplayThread = null;
        }

        /// <summary>
        /// 화면에 실제 렌더링 시켜줌.
        /// </summary>
        /// <param name="work">렌더링 할 work</param>
        private void Display(AWork work)
        {
            try
            {
                if (work != null)
                {
                    #region [1. State control]

                    // The label is assigned only when the text differs, which avoids a repaint on
                    // every 10 ms pass.
                    if (this.lblStateValue.Text != work.StateDisplay)
                        this.lblStateValue.Text = work.StateDisplay;

                    #endregion

                    #region [2. Process Button control by Analysis result]

                    // The buttons are listed in the sorted order of the five keys looked up below
                    // (ERROR, FILTER, LOG, RENAME, ZIP), so the i-th sorted entry's Flag enables
                    // the i-th button. More than five entries would index past the array, and the
                    // outer catch would end this call.
                    Control[] LAnalysisCtr = new Control[] { this.btnError, this.btnFilter, this.btnLog, this.btnRename, this.btnZip };
                    int idx = 0;
                    foreach (KeyValuePair<string, InnerLogData> analysisData in work.innerMessageData.OrderBy(x => x.Key))
                    {
                        LAnalysisCtr[idx].Enabled = analysisData.Value.Flag;
                        idx++;
                    }

                    #endregion

                    #region [3] Result Display

                    // The result texts are redrawn only when their countdown has run out and the
                    // result page is expanded; the countdown is rearmed even while the page is
                    // hidden.
                    if (InnerLogPoint < 0)
                    {
                        if (!this.fsSptResultPage.Panel1Collapsed)
                        {
                            // LOG
                            if (this.txtLogInfo.Visible)
                            {
                                // Each view shows GetRenderText(100) of its category and is
                                // replaced only when the length differs, so a change that keeps
                                // the same length waits for a later change in length. Focus moves
                                // to the close button before the text is replaced.
                                String ex = work.innerMessageData["LOG"].GetRenderText(100);
                                if (ex.Length != txtLogInfo.Text.Length)
                                {
                                    this.txtLogInfo.BeginUpdate();
                                    this.btnResultClose.Focus();
                                    this.txtLogInfo.Text = ex;
                                    this.txtLogInfo.EndUpdate();
                                    this.txtLogInfo.Invalidate();
                                }
                            }

                            // ZIP
                            if (this.txtZipInfo.Visible)
                            {
                                String ex = work.innerMessageData["ZIP"].GetRenderText(100);
                                if (ex.Length != txtZipInfo.Text.Length)
                                {
                                    this.txtZipInfo.BeginUpdate();
                                    this.btnResultClose.Focus();
                                    this.txtZipInfo.Text = ex;
                                    this.txtZipInfo.EndUpdate();
                                    this.txtZipInfo.Invalidate();
                                }
                            }

                            // ERROR
                            if (this.txtErrorInfo.Visible)
                            {
                                String ex = work.innerMessageData["ERROR"].GetRenderText(100);
                                if (ex.Length != txtErrorInfo.Text.Length)
                                {
                                    this.txtErrorInfo.BeginUpdate();
                                    this.btnResultClose.Focus();
                                    this.txtErrorInfo.Text = ex;
                                    this.txtErrorInfo.EndUpdate();
                                    this.txtErrorInfo.Invalidate();
                                }
                            }

                            // FILTER
                            if (this.txtFilterInfo.Visible)
                            {
                                String ex = work.innerMessageData["FILTER"].GetRenderText(100);
                                if (ex.Length != this.txtFilterInfo.Text.Length)
                                {
                                    this.txtFilterInfo.BeginUpdate();
                                    this.btnResultClose.Focus();
                                    this.txtFilterInfo.Text = ex;
                                    this.txtFilterInfo.EndUpdate();
                                    this.txtFilterInfo.Invalidate();
                                }
                            }

                            // Rename
                            if (this.txtRenameInfo.Visible)
                            {
                                String ex = work.innerMessageData["RENAME"].GetRenderText(100);
                                // Length is compared without the (FN&r) and (/FN&r) markers
                                // because, once they become highlight codes, the control's text no
                                // longer contains them; comparing the raw lengths would rewrite
                                // this view on every pass.
                                if (ex.Replace(@"(FN&r)", String.Empty).Replace(@"(/FN&r)", String.Empty).Length != this.txtRenameInfo.Text.Length)
                                {
                                    this.txtRenameInfo.BeginUpdate();
                                    this.btnResultClose.Focus();
                                    this.txtRenameInfo.Text = ex;

                                    // Tag holds the RTF stored after the last rewrite; when the
                                    // text just set yields the same RTF, the marker processing is
                                    // skipped.
                                    if ((String)this.txtRenameInfo.Tag != this.txtRenameInfo.Rtf)
                                    {
                                        if (ex.IndexOf(@"(FN&r") != -1)
                                        {
                                            // Mono writes a character past Latin-1 as \'XXXX (four upper-case
                                            // hex digits), which its reader takes as one byte and two letters,
                                            // and closes with one \par more than the text has, which its reader
                                            // keeps as a line: the characters are written \uN? and that \par is
                                            // dropped, so that the text reads back as it was.
                                            String rtf = Regex.Replace(Regex.Replace(this.txtRenameInfo.Rtf.ToString(), @"\\'([0-9A-F]{4})", m => @"\u" + (short)Convert.ToUInt16(m.Groups[1].Value, 16) + "?"), @"\\par\n}\n$", "}");
                                            // Adds a colour table whose entry 1 is red, so
                                            // \highlight1 shows the marked span on red and
                                            // \highlight0 ends the highlight.
                                            rtf = rtf.Replace(@"\viewkind4", @"{\colortbl ;\red255\green0\blue0;}" + "\r\n" + @"\viewkind4");
                                            rtf = rtf.Replace(@"(FN&r)", @"\highlight1");
                                            rtf = rtf.Replace(@"(/FN&r)", @"\highlight0");
                                            // Written back only with markers: Mono lays out text read
                                            // from RTF with gaps, and text set as Text reads as the Log view.
                                            this.txtRenameInfo.Rtf = rtf;
                                        }

                                        // Remembering the resulting RTF lets a later pass
                                        // recognise content it has already processed.
                                        this.txtRenameInfo.Tag = this.txtRenameInfo.Rtf;
                                    }

                                    this.txtRenameInfo.EndUpdate();
                                    this.txtRenameInfo.Invalidate();
                                }
                            }
                        }

                        // This countdown is decremented in the same call, so with InnerLogInterval
                        // N the texts are redrawn every N+1 calls.
                        InnerLogPoint = InnerLogInterval;
                    }

                    #endregion

                    #region [4. progress, elapsedtime, filter, currentLog display ]

                    // Progress, elapsed time, paths and counters refresh on their own countdown,
                    // separate from the result texts.
                    if (ResultDisplayPoint < 0)
                    {
                        // 진행바
                        if (work.ProgressState && this.pbrCurrentState.Style != ProgressBarStyle.Marquee)
                        {
                            this.pbrCurrentState.Style = ProgressBarStyle.Marquee;
                        }
                        else if (!work.ProgressState && this.pbrCurrentState.Style == ProgressBarStyle.Marquee)
                        {
                            this.pbrCurrentState.Style = ProgressBarStyle.Continuous;
                        }

                        // In Marquee mode the value is left alone; otherwise it follows
                        // CurrentProgress. A value outside the bar's range throws, and the outer
                        // catch then skips the rest of this call, including the countdown
                        // decrements.
                        if (!work.ProgressState)
                        {
                            this.pbrCurrentState.Value = work.CurrentProgress;
                        }

                        this.pbrTotalState.Value = work.TotalProgress;

                        // 경과 시간
                        this.lblTimes.Text = work.ElapsedTime;

                        #region [로그]

                        try
                        {
                            // Only IWorkIO works carry paths and counters. The root paths are read
                            // through the WorkIO class, so an IWorkIO that is not a WorkIO throws
                            // there; the catch publishes it, and the labels below keep their old
                            // text.
                            if (work is IWorkIO)
                            {
                                // 루트 경로
                                this.lblRootSource.Text = ((work as WorkIO).SourcePath);
                                this.lblRootDest.Text = ((work as WorkIO).DestPath);

                                // 필터
                                this.lblTotalFilterFileValue.Text = (work as IWorkIO).TotalFilterFileCount.ToString();
                                this.lblTotalFilterFolderValue.Text = (work as IWorkIO).TotalFilterDirectoryCount.ToString();
                                this.lblFilterTotalSizeValue.Text = SizeFormat((work as IWorkIO).TotalFilterFileSize);

                                // 결과
                                this.lblDestTotalFileValue.Text = (work as IWorkIO).DestTotalFileCount.ToString();
                                this.lblDestTotalFolderValue.Text = (work as IWorkIO).DestTotalFolderCount.ToString();
                                // The destination size adds DestTotalDownSize to DestTotalFileSize
                                // before formatting.
                                this.lblDestTotalSizeValue.Text = SizeFormat((work as IWorkIO).DestTotalFileSize + (work as IWorkIO).DestTotalDownSize);

                                this.lblSourceTotalFileValue.Text = (work as IWorkIO).SourceTotalFileCount.ToString();
                                this.lblSourceTotalFolderValue.Text = (work as IWorkIO).SourceTotalFolderCount.ToString();
                                this.lblSourceTotalSizeValue.Text = SizeFormat((work as IWorkIO).SourceTotalFileSize);

                                // 현재 파일, 폴더 경로
                                if (String.IsNullOrEmpty((work as IWorkIO).CurrentSourcePath))
                                    this.lblSourcePathValue.Text = ResourceManager.GetString(@"Tool.Display.Main.CurrentSourcePathFirst");
                                else
                                    this.lblSourcePathValue.Text = String.Format(@"\...\{0}", (work as IWorkIO).CurrentSourcePath.Split('\\').LastOrDefault());

                                // Only the last path segment is shown, after a \...\ prefix:
                                // 'C:\data\a\b.txt' shows as '\...\b.txt'. The source path above
                                // follows the same rule, and an empty path shows the resource
                                // placeholder text.
                                if (String.IsNullOrEmpty((work as IWorkIO).CurrentDestPath))
                                    this.lblDestPathValue.Text = ResourceManager.GetString(@"Tool.Display.Main.CurrentDestPathFirst");
                                else
                                    this.lblDestPathValue.Text = String.Format(@"\...\{0}", (work as IWorkIO).CurrentDestPath.Split('\\').LastOrDefault());

                                // 파일 사이즈
                                this.lblCurrentFileSizeValue.Text = (work as IWorkIO).CurrentFileSize.ToString();

                                // With CustomDisplay the speed label shows a count: CustomCount 3
                                // with CustomTotal 10 gives '3/10', and any negative total clears
                                // the label. Otherwise it shows the work's DownSpeed text.
                                if (work.CustomDisplay)
                                {
                                    if (work.CustomTotal > -1)
                                    {
                                        this.lblSpeed.Text = string.Format("{0}/{1}", work.CustomCount, work.CustomTotal);
                                    }
                                    else if (work.CustomTotal == -1656)
                                    {
                                        this.lblSpeed.Text = String.Empty;
                                    }
                                    else
                                    {
                                        this.lblSpeed.Text = String.Empty;
                                    }
                                }
                                else
                                {
                                    // 다운사이즈
                                    this.lblSpeed.Text = (work as IWorkIO).DownSpeed;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            ExceptionManager.Publish(e);
                        }
                        #endregion

                        // 결과 표시 주기.
                        ResultDisplayPoint = ResultDisplayInterval;
                    }
                    #endregion
                    // Both countdowns drop by one on each call. With ResultDisplayInterval 5, the
                    // counters draw on calls 1, 7 and 13: each draw sets 5, this line makes it 4,
                    // and five more calls bring it to -1.
                    ResultDisplayPoint--;
                    InnerLogPoint--;
                }
                else
                    PageSetting();
            }
            catch { }
        }

        /// <summary>
        /// 화면 기본화
        /// </summary>
        private void PageSetting()
        {
            // Restores every field Display writes to its idle text, and leaves only Search
            // enabled, the same as the Ready case of ButtonRender.
            this.txtLogInfo.Text = String.Empty;
            this.pbrCurrentState.Value = 0;
            this.pbrTotalState.Value = 0;
            this.lblTimes.Text = @"00:00:00";
            this.lblStateValue.Text = ResourceManager.GetString(@"Tool.Information.Work.Ready");
            this.lblRootSource.Text = ResourceManager.GetString(@"Tool.Display.Main.RootSourceDefault");
            this.lblRootDest.Text = ResourceManager.GetString(@"Tool.Display.Main.RootDestDefault");
            this.lblTotalFilterFileValue.Text = @"0";
            this.lblTotalFilterFolderValue.Text = @"0";
            this.lblFilterTotalSizeValue.Text = @"0";
            this.lblDestTotalFileValue.Text = @"0";
            this.lblDestTotalFolderValue.Text = @"0";
            this.lblDestTotalSizeValue.Text = @"0";
            this.lblSourceTotalFileValue.Text = @"0";
            this.lblSourceTotalFolderValue.Text = @"0";
            this.lblSourceTotalSizeValue.Text = @"0";
            this.lblSourcePathValue.Text = ResourceManager.GetString(@"Tool.Display.Main.CurrentSourcePathFirst");
            this.lblDestPathValue.Text = ResourceManager.GetString(@"Tool.Display.Main.CurrentDestPathFirst");
            this.lblCurrentFileSizeValue.Text = @"0";
            this.lblSpeed.Text = String.Empty;
            this.tbtnSearch.Enabled = true;
            this.tbtnStart.Enabled = false;
            this.tsbtnPause.Enabled = false;
            this.tsbtnStop.Enabled = false;

            // The analysis buttons are reset through FEnabled, a different property from the
            // Enabled that Display toggles per analysis entry.
            btnLog.FEnabled = true;
            btnFilter.FEnabled = true;
            btnError.FEnabled = true;
            btnRename.FEnabled = true;
            btnZip.FEnabled = true;
        }

        /// <summary>
        /// 출력 쓰레드를 시작함.
        /// </summary>
        public void DisplayStart()
        {
            try
            {
                try
                {
                    // Aborts any running renderer first so that two Render loops are not left
                    // polling side by side; a null thread or a failed abort is ignored.
                    this.m_DisplayThread.Abort();
                }
                catch { }

                this.m_DisplayThread = null;

                if (this.lbxWorkState.SelectedItem != null)
                {
                    // Toolbar states are set from the work's state once per start, not on each
                    // render pass.
                    this.ButtonRender();
                }

                this.m_DisplayThread = new Thread(new ThreadStart(this.Render));
                this.m_DisplayThread.Start();
            }
            catch { }
        }

        /// <summary>
        /// 버튼을 활성화 여부
        /// </summary>
        private void ButtonRender()
        {
            if (lbxWorkState.SelectedItem != null)
            {
                IWork LWork = this.SelectedWork;

                // Ready allows only Search; Complete and Normal also allow Start; Working and
                // Pausing allow only Pause and Stop. Any other state leaves the buttons as they
                // are.
                switch (LWork.WorkState)
                {
                    case EnumWorkState.Ready:
                        tbtnSearch.Enabled = true;
                        tbtnStart.Enabled = false;
                        tsbtnPause.Enabled = false;
                        tsbtnStop.Enabled = false;
                        break;
                    case EnumWorkState.Complete:
                    case EnumWorkState.Normal:
                        tbtnSearch.Enabled = true;
                        tbtnStart.Enabled = true;
                        tsbtnPause.Enabled = false;
                        tsbtnStop.Enabled = false;
                        break;
                    case EnumWorkState.Working:
                    case EnumWorkState.Pausing:
                        tbtnSearch.Enabled = false;
                        tbtnStart.Enabled = false;
                        tsbtnPause.Enabled = true;
                        tsbtnStop.Enabled = true;
                        break;
                }

                // A paused work (CheckPoint) gets the largest marquee delay, which all but stops
                // the animation, and Pause becomes Resume with another image. The original image
                // is cloned into Tag on the first pause so the else branch can restore it.
                if (LWork.CheckPoint)
                {
                    this.pbrCurrentState.MarqueeAnimationSpeed = Int32.MaxValue;
                    this.tsbtnPause.Text = ResourceManager.GetString(@"Tool.Display.Main.Resume");

                    if (tsbtnPause.Tag == null) tsbtnPause.Tag = tsbtnPause.Image.Clone();

                    tsbtnPause.Image = Resources._8_02;
                }
                else
                {
                    this.pbrCurrentState.MarqueeAnimationSpeed = 10;
                    this.tsbtnPause.Text = ResourceManager.GetString(@"Tool.Display.Main.Pause");

                    if (tsbtnPause.Tag != null) tsbtnPause.Image = tsbtnPause.Tag as System.Drawing.Image;
                }
            }
        }

        /// <summary>
        /// 로그뷰어 실행
        /// </summary>
        private void ShowLogViewer()
        {
            // Both log viewer entry points stay disabled until LogViewerThread finds the viewer's
            // window or gives up.
            btnLogViewer.FEnabled = false;
            tsmLogViewer.Enabled = false;

            // This is the default target. It is replaced by the first .exe in the startup folder
            // that defines a type in the plugins namespace; Assembly.LoadFile loads each candidate
            // into this process, and any load or type error ends the search with the current path
            // kept.
            String path = Path.Combine(Application.StartupPath, @"Log Analysis.exe");

            try
            {
                Assembly LAssembly;
                foreach (String LFilePath in Directory.GetFiles(Application.StartupPath, @"*.exe"))
                {
                    LAssembly = Assembly.LoadFile(LFilePath);
                    if (LAssembly.GetTypes().Where(x => x.Namespace == @"Taltero.SPS2012.Tool.Plugins").Count() > 0)
                    {
                        path = LFilePath;
                        LAssembly = null;
                        break;
                    }

                }
            }
            catch
            { }

            // Each work with logging on is passed as 'DateKey_WorkName|': keys K1 and K2 for works
            // A and B give 'K1_A|K2_B|'. With no works, the viewer starts without arguments.
            if (WorkManager.Instance.WorkList.Count > 0)
            {
                StringBuilder LBuilder = new StringBuilder();
                foreach (IWork LWork in WorkManager.Instance.WorkList)
                {
                    if(LWork.LogEnabled)
                        LBuilder.Append(String.Format("{0}_{1}",LWork.DateKey, LWork.WorkName) + "|");
                }

                Process.Start(path, LBuilder.ToString());
            }
            else
            {
                Process.Start(path);
            }

            // The watcher thread re-enables the entry points later.
            LogViewerCheck = new Thread(LogViewerThread);
            LogViewerCheck.Start();
        }

        /// <summary>
        /// 로그뷰어 체크용 쓰레드
        /// </summary>
        private void LogViewerThread()
        {
            try
            {
                int LCount = 0;
                while (true)
                {
                    // Every 5 s this looks for a process whose main window title equals the
                    // LogViewerForm class name, and re-enables the buttons once one is found. With
                    // no match, reading the title of the null result throws and counts as a miss;
                    // the third miss (about 15 s) re-enables the buttons anyway.
                    Thread.Sleep(5000);

                    try
                    {
                        Process LProcess = Process.GetProcesses().Where(x => x.MainWindowTitle == typeof(LogViewerForm).Name).FirstOrDefault();

                        if (LProcess.MainWindowTitle == typeof(LogViewerForm).Name)
                        {
                            Invoke(new System.Action(() => { btnLogViewer.FEnabled = true; }));
                            Invoke(new System.Action(() => { tsmLogViewer.Enabled = true; }));
                            break;
                        }
                    }
                    catch
                    {
                        if (LCount >= 2)
                        {
                            Invoke(new System.Action(() => { btnLogViewer.FEnabled = true; }));
                            Invoke(new System.Action(() => { tsmLogViewer.Enabled = true; }));
                            break;
                        }
                        else
                        {
                            LCount++;
                        }
                    }
                }

                // On this path and in the catch below, LogViewerCheck ends up null.
                LogViewerCheck.Abort();
                LogViewerCheck = null;
            }
            catch { LogViewerCheck = null; }
        }

        /// <summary>
        /// 로그아웃 (로그인 창 갱신용)
        /// </summary>
        private void LoginReset()
        {
            // Runs only when a login is stored. It restores the header labels, pre-fills the login
            // form with the stored URL and user name, disconnects the mapped drives, and then
            // clears the stored login.
            if (OptionManager.Instance.SPLogin != null)
            {
                SharePointLogin LSPLogin = OptionManager.Instance.SPLogin;

                this.lblLoginInfo.Text = ResourceManager.GetString(@"Tool.Display.Common.CompanyInfo");
                this.lblLoginInfo.Font = new Font(this.lblLoginInfo.Font, FontStyle.Bold);

                if (OptionManager.Instance.CurrentCulture == @"ko-KR")
                    fsLinkLabel1.Text = @"http://kr.vendor.example";
                else
                    fsLinkLabel1.Text = @"http://www.vendor.example";

                // Repositions the login label and icon because the link text may have changed
                // width.
                LoginControlSetting();
                LoginForm.Instance.txtURL.Text = LSPLogin.URL;
                LoginForm.Instance.txtUserID.Text = LSPLogin.UserName;
                if(OptionManager.Instance.LogEnabled)
                    LogManager.WriteLog(LogType.SYS, ResourceManager.GetString(@"Tool.Information.Login.Logout"), String.Format("WorkName={0}", @"FX-Sync"));

                if (LSPLogin.GetCurrentMappingList != null)
                {
                    // The text before the first backslash of each mapping key is the drive name
                    // disconnected, so 'Z:\site' cancels 'Z:'.
                    foreach (String key in LSPLogin.GetCurrentMappingList.Keys.Select(x => x.Split('\\').FirstOrDefault()))
                        NetworkDrive.WNetCancelConnection2(key, 0, 0);
                    if (OptionManager.Instance.LogEnabled)
                        LogManager.WriteLog(LogType.SYS, ResourceManager.GetString(@"Tool.Information.Login.DeleteMappedDrive"), String.Format("WorkName={0}", @"FX-Sync"));
                }
                OptionManager.Instance.SPLogin = null;
                LSPLogin = null;
            }
        }

        /// <summary>
        /// 컨트롤의 비저블 상태를 셋팅
        /// </summary>
        /// <param name="TRUE">표시할 컨트롤</param>
        /// <param name="FALSE">비표시할 컨트롤</param>
        private void ControlVisible(Control TRUE, params Control[] FALSE)
        {
            // Resetting the countdowns makes the newly shown view fill on the next Display pass
            // instead of after the interval.
            this.IntervalSetting();
            TRUE.Visible = true;
            foreach (Control control in FALSE)
            {
                control.Visible = false;
            }
        }

        /// <summary>
        /// 용량을 단위에 맞게 출력 시킴.
        /// </summary>
        /// <param name="value">용량</param>
        /// <returns>단위적용 결과</returns>
        private String SizeFormat(long value)
        {
            String result = @"{0:F2}";

            // The bounds are inclusive and two decimals are always shown: 1024 prints as '1024.00
            // Byte' and 1536 as '1.50 KB'.
            if (value <= 1024d)
                return String.Format(result, value) + " Byte";
            else if (value <= 1024d * 1024d)
                return String.Format(result, value / 1024d) + " KB";
            else if (value <= 1024d * 1024d * 1024d)
                return String.Format(result, value / (1024d * 1024d)) + " MB";
            else
                return String.Format(result, value / (1024d * 1024d * 1024d)) + " GB";
        }

        /// <summary>
        /// 리스트 박스의 선택된 값을 리턴함.
        /// </summary>
        private String SelectedItemCheck()
        {
            return this.lbxWorkState.SelectedItem == null ? (String)null : this.lbxWorkState.SelectedItem.ToString();
        }

        public void LoginControlSetting()
        {
            // Lays out right to left from the link label: the login label ends
            // ResultDisplayInterval pixels left of the link, and the icon sits directly left of
            // the label. For a link at X 600, an interval of 5, a label width of 120 and an icon
            // width of 20, the label goes at 475 and the icon at 455.
            ControlSetting.Setting(this.fsLinkLabel1, true, 0);
            int LGap = ResultDisplayInterval;
            int LX = fsLinkLabel1.Location.X - LGap;

            lblLoginInfo.Location = new Point(LX - lblLoginInfo.Size.Width, lblLoginInfo.Location.Y);
            pbxLogin.Location = new Point(lblLoginInfo.Location.X - pbxLogin.Size.Width, pbxLogin.Location.Y);
        }
        #endregion
    }
}
