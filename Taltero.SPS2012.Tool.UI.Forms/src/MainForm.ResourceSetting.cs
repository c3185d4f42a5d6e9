/*
 * Sets up the main window. The constructor builds the controls and fills their captions, fonts and
 * tooltips through ResourceSetting, then makes sure rule definitions are loaded and logs program
 * start. ResourceSetting reads localized strings from ResourceManager and takes fonts from
 * privateFont unless OptionManager.ModernUI is set. It lines up label/value pairs with
 * ControlSetting.GroupSetting, and for en-US it calls ResourceSettingEng last so that its
 * overrides win. A locked lazy singleton exposes the form, SelectedWork reads the chosen work
 * through the UI thread, and two handlers open the link label's address and the log viewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.Log;
using Taltero.FS2012.Common.Util;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Core;
using Taltero.SPS2012.Tool.UI.Forms.Properties;
using OptionManager = Taltero.FS2012.Common.OptionManager;
using LogManager = Taltero.FS2012.Common.Log.LogManager;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    public partial class MainForm : FSForm
    {
        /// <summary>
        /// Thread
        /// </summary>
        private Thread LogViewerCheck { get; set; }
        /// <summary>
        /// Set to false by the constructor.
        /// </summary>
        public bool CloseFlag { get; set; }
        private Thread m_DisplayThread { get; set; }
        private int ResultDisplayPoint { get; set; }
        private int InnerLogPoint { get; set; }

        /// <summary>
        /// 선택 작업
        /// </summary>
        private IWork SelectedWork
        {
            get
            {
                try
                {
                    // Invoke runs SelectedItemCheck on the UI thread and blocks until it returns,
                    // so this getter can be read from worker threads; the result is cast with as,
                    // so a non-string return becomes null and, like an empty key, yields no work.
                    string key = Invoke(new DisplayBoolean(SelectedItemCheck)) as string;
                    if (!string.IsNullOrEmpty(key))
                        return WorkManager.Instance.WorkSelect(key);
                    else
                        return null;
                }
                catch
                {
                    // Any failure, such as Invoke throwing because the window handle does not
                    // exist yet or WorkSelect throwing, reaches the caller as no selection rather
                    // than as an exception.
                    return null;
                }
            }
        }

        public static MainForm Instance
        {
            get
            {
                // The lock on rootSync makes the null check and the construction one step, so
                // concurrent first callers share one form; later calls return the stored
                // m_Instance without creating another.
                lock (rootSync)
                {
                    if (m_Instance == null)
                        m_Instance = new MainForm();

                    return m_Instance;
                }
            }
        }

        /// <summary>
        /// 리소스 세팅
        /// </summary>
        public void ResourceSetting()
        {
            #region Label
            // Each caption is a lookup by resource key; the Close and Open variants of the three
            // section headers get the same text, so both states of a section read alike.
            lblCloseCurrentState.Text = ResourceManager.GetString("Tool.Display.Main.CurrentState");
            lblOpenCurrentState.Text = ResourceManager.GetString("Tool.Display.Main.CurrentState");
            lblCloseDefaultInfo.Text = ResourceManager.GetString("Tool.Display.Main.DefaultInfo");
            lblOpenDefaultInfo.Text = ResourceManager.GetString("Tool.Display.Main.DefaultInfo");
            lblCloseWorkResult.Text = ResourceManager.GetString("Tool.Display.Main.WorkResult");
            lblOpenWorkResult.Text = ResourceManager.GetString("Tool.Display.Main.WorkResult");


            // Font blocks like this one run only for the classic look; with ModernUI, whatever
            // fonts InitializeComponent gave the controls are kept and only the texts change.
            if (OptionManager.ModernUI == false)
            {
                // privateFont must hold at least eight families, since indexes 0, 6 and 7 are read
                // here and 1 and 2 in ResourceSettingEng; fewer throws IndexOutOfRangeException.
                // Fonts are made by family name (here and below): libgdiplus cannot measure a font
                // made from a private collection's family, and the placeholder fonts are installed.
                lblCloseCurrentState.Font = new Font(privateFont.Families[0].Name, 12, FontStyle.Bold);
                lblOpenCurrentState.Font = new Font(privateFont.Families[0].Name, 12, FontStyle.Bold);
                lblCloseDefaultInfo.Font = new Font(privateFont.Families[0].Name, 12, FontStyle.Bold);
                lblOpenDefaultInfo.Font = new Font(privateFont.Families[0].Name, 12, FontStyle.Bold);
                lblCloseWorkResult.Font = new Font(privateFont.Families[0].Name, 12, FontStyle.Bold);
                lblOpenWorkResult.Font = new Font(privateFont.Families[0].Name, 12, FontStyle.Bold);
            }
            #endregion

            #region Button
            btnShowCommonOption.Text = ResourceManager.GetString("Tool.Display.Main.CommonOption");
            btnShowRuleOption.Text = ResourceManager.GetString("Tool.Display.Main.RuleOption");
            btnShowRule.Text = ResourceManager.GetString("Tool.Display.Main.MakeRule");
            btnProductInfo.Text = ResourceManager.GetString("Tool.Display.ProductInfo.Title");

            if (OptionManager.ModernUI == false)
            {
                // The four option and info buttons share family index 7 at 8.25 pt bold;
                // ResourceSettingEng later moves two of them to index 1 for en-US.
                btnShowCommonOption.Font = new Font(privateFont.Families[7].Name, 8.25F, FontStyle.Bold);
                btnShowRuleOption.Font = new Font(privateFont.Families[7].Name, 8.25F, FontStyle.Bold);
                btnShowRule.Font = new Font(privateFont.Families[7].Name, 8.25F, FontStyle.Bold);
                btnProductInfo.Font = new Font(privateFont.Families[7].Name, 8.25F, FontStyle.Bold);
            }

            tsbtnNewWork.Text = ResourceManager.GetString("Tool.Display.Main.AddWork");
            btnWorkModify.Text = ResourceManager.GetString("Tool.Display.Main.ModifyWork");
            btnWorkDelete.Text = ResourceManager.GetString("Tool.Display.Main.DeleteWork");

            //기본정보, 필터, 목적지
            lblSourceInfo.Text = ResourceManager.GetString("Tool.Display.Main.SourceInfo");
            lblTargetInfo.Text = ResourceManager.GetString("Tool.Display.Main.TargetInfo");
            lblFilterInfo.Text = ResourceManager.GetString("Tool.Display.Main.FilterInfo");

            if (OptionManager.ModernUI == false)
            {
                // In the classic look the work buttons and section headers use family index 6, and
                // the add-work button is set to a width of 77 while keeping its height;
                // ResourceSettingEng widens it to 90 for en-US.
                btnWorkDelete.Font = new Font(privateFont.Families[6].Name, 8.25F, FontStyle.Bold);
                tsbtnNewWork.Font = new Font(privateFont.Families[6].Name, 8.25F, FontStyle.Bold);

                //New 작업추가 비율
                tsbtnNewWork.Size = new Size(77, tsbtnNewWork.Size.Height);

                btnWorkModify.Font = new Font(privateFont.Families[6].Name, 8.25F, FontStyle.Bold);

                lblSourceInfo.Font = new Font(privateFont.Families[6].Name, 8.25F, FontStyle.Bold);
                lblTargetInfo.Font = new Font(privateFont.Families[6].Name, 8.25F, FontStyle.Bold);
                lblFilterInfo.Font = new Font(privateFont.Families[6].Name, 8.25F, FontStyle.Bold);
            }

            lblSource.Text = ResourceManager.GetString("Tool.Display.Work.SourcePath");
            lblTarget.Text = ResourceManager.GetString("Tool.Display.Work.DestPath");
            lblFileSize.Text = ResourceManager.GetString("Tool.Display.Main.FileSize");

            if (OptionManager.ModernUI == false)
            {
                lblSource.Font = new Font(privateFont.Families[6].Name, 8.25F, FontStyle.Bold);
                lblTarget.Font = new Font(privateFont.Families[6].Name, 8.25F, FontStyle.Bold);
                lblFileSize.Font = new Font(privateFont.Families[6].Name, 8.25F, FontStyle.Bold);
            }

            // tsmLogViewer shares its caption key with btnLogViewer below and is handled by
            // tsmLogViewer_Click.
            tsmShow.Text = ResourceManager.GetString("Tool.Display.Main.TrayShow");
            tsmLogViewer.Text = ResourceManager.GetString("Tool.Display.Common.LogViewer");
            tsmExit.Text = ResourceManager.GetString("Tool.Display.Main.TrayExit");

            #endregion

            #region 소스


            #region 현재상태
            // The value labels start from their "First" resource texts rather than being empty.
            lblSourcePathValue.Text = ResourceManager.GetString("Tool.Display.Main.CurrentSourcePathFirst");
            lblDestPathValue.Text = ResourceManager.GetString("Tool.Display.Main.CurrentDestPathFirst");
            lblCurrentFileSizeValue.Text = ResourceManager.GetString("Tool.Display.Main.CurrentFileSizeFirst");
            lblStateValue.Text = ResourceManager.GetString("Tool.Display.Main.WorkStateFirst");
            #endregion

            #region 총 크기
            lblSourceTotalSize.Text = ResourceManager.GetString("Tool.Display.Main.TotalSize");
            lblFilterTotalSize.Text = ResourceManager.GetString("Tool.Display.Main.TotalSize");
            lblDestTotalSize.Text = ResourceManager.GetString("Tool.Display.Main.TotalSize");

            // Each call passes a caption label with its value label and the same arguments false,
            // 0, 1, so the Source, Filter and Dest columns are arranged identically;
            // ResourceSettingEng repeats these nine calls in the classic en-US path.
            ControlSetting.GroupSetting(new List<Control> { lblSourceTotalSize, lblSourceTotalSizeValue }, false, 0, 1);
            ControlSetting.GroupSetting(new List<Control> { lblFilterTotalSize, lblFilterTotalSizeValue }, false, 0, 1);
            ControlSetting.GroupSetting(new List<Control> { lblDestTotalSize, lblDestTotalSizeValue }, false, 0, 1);
            #endregion

            #region 폴더개수
            lblSourceFolderCount.Text = ResourceManager.GetString("Tool.Display.Main.TotalFolderCount");
            lblFilterFolderCount.Text = ResourceManager.GetString("Tool.Display.Main.TotalFolderCount");
            lblDestFolderCount.Text = ResourceManager.GetString("Tool.Display.Main.TotalFolderCount");

            ControlSetting.GroupSetting(new List<Control> { lblSourceFolderCount, lblSourceTotalFolderValue }, false, 0, 1);
            ControlSetting.GroupSetting(new List<Control> { lblFilterFolderCount, lblTotalFilterFolderValue }, false, 0, 1);
            ControlSetting.GroupSetting(new List<Control> { lblDestFolderCount, lblDestTotalFolderValue }, false, 0, 1);
            #endregion

            #region 파일개수
            lblSourceFileCount.Text = ResourceManager.GetString("Tool.Display.Main.TotalFileCount");
            lblFilterFileCount.Text = ResourceManager.GetString("Tool.Display.Main.TotalFileCount");
            lblDestFileCount.Text = ResourceManager.GetString("Tool.Display.Main.TotalFileCount");

            ControlSetting.GroupSetting(new List<Control> { lblSourceFileCount, lblSourceTotalFileValue }, false, 0, 1);
            ControlSetting.GroupSetting(new List<Control> { lblFilterFileCount, lblTotalFilterFileValue }, false, 0, 1);
            ControlSetting.GroupSetting(new List<Control> { lblDestFileCount, lblDestTotalFileValue }, false, 0, 1);
            #endregion

            #endregion

            #region toolstrip
            tbtnSearch.Text = ResourceManager.GetString("Tool.Display.Main.Analysis");
            tbtnStart.Text = ResourceManager.GetString("Tool.Display.Main.Execute");
            tsbtnPause.Text = ResourceManager.GetString("Tool.Display.Main.Pause");
            tsbtnStop.Text = ResourceManager.GetString("Tool.Display.Main.Stop");
            // The four toolbar buttons are grouped with arguments true, 28, 3, the same first
            // three values that the button group below uses with an added 67.
            ControlSetting.GroupSetting(new List<Control> { tbtnSearch, tbtnStart, tsbtnPause, tsbtnStop }, true, 28, 3);
            #endregion

            #region 기타버튼
            btnLogViewer.Text = ResourceManager.GetString("Tool.Display.Common.LogViewer");
            btnLog.Text = ResourceManager.GetString("Tool.Display.Main.Log");
            btnZip.Text = ResourceManager.GetString("Tool.Display.Main.Compress");
            btnError.Text = ResourceManager.GetString("Tool.Display.Main.Error");
            btnFilter.Text = ResourceManager.GetString("Tool.Display.Main.Filter");
            btnRename.Text = ResourceManager.GetString("Tool.Display.Main.Rename");
            ControlSetting.GroupSetting(new List<Control> { btnLog, btnZip, btnError, btnFilter, btnRename }, true, 28, 3, 67);
            #endregion

            #region 기타(tooltip)
            // Tooltip texts are stored in Tag, leaving these buttons' Text untouched.
            btnWorkDelete.Tag = ResourceManager.GetString("Tool.Display.Main.ToolTipWorkDelete");
            btnUp.Tag = ResourceManager.GetString("Tool.Display.Main.ToolTipWorkUp");
            btnDown.Tag = ResourceManager.GetString("Tool.Display.Main.ToolTipWorkDown");
            #endregion

            #region 하단
            lblRootSource.Text = ResourceManager.GetString("Tool.Display.Main.RootSourceDefault");
            lblRootDest.Text = ResourceManager.GetString("Tool.Display.Main.RootDestDefault");

            // When SPLogin is set, the bottom line shows domain, user and library count; otherwise
            // the link label gets a culture-dependent address instead.
            if (OptionManager.Instance.SPLogin != null)
            {
                // Starts empty so that a failed decryption still leaves a usable value for the
                // format below.
                string userName = string.Empty;
                try
                {
                    // The stored user name is encrypted; it is decrypted with the SP_USER key
                    // type, and any exception is swallowed, leaving the name empty.
                    userName = Cryption.GetDecStringFromEncString(OptionManager.Instance.UserName, EnumDecKeyType.SP_USER, true);
                }
                catch { }

                string domain = OptionManager.Instance.Domain;
                int count = OptionManager.Instance.LibraryCount;

                lblLoginInfo.Text = string.Format("{0} : {1}\\{2} / {3} : {4}", ResourceManager.GetString("Tool.Display.Login.User"), domain, userName, ResourceManager.GetString("Tool.Display.Work.Library"), count);
            }
            else
            {
                // Every culture other than ko-KR, not only en-US, gets the first address.
                if (OptionManager.Instance.CurrentCulture != "ko-KR")
                    fsLinkLabel1.Text = "http://www.vendor.example";
                else
                    fsLinkLabel1.Text = "http://www.vendor-kr.example";
            }

            // Only en-US has a case, and every other culture keeps the settings made above;
            // ResourceSettingEng runs after the base texts are set because it edits some of them
            // in place.
            switch (OptionManager.Instance.CurrentCulture)
            {
                case "en-US":
                    ResourceSettingEng();
                    break;
            }

          
            // Runs after the culture-specific changes, as the last step of resource setup.
            LoginControlSetting();

            #endregion
        }

        /// <summary>
        /// Eng 리소스 
        /// </summary>
        private void ResourceSettingEng()
        {
            #region Label
            // Repeats the header fonts already set in ResourceSetting, with the same family index
            // 0 and size 12.
            if (OptionManager.ModernUI == false)
            {
                lblCloseCurrentState.Font = new Font(privateFont.Families[0].Name, 12, FontStyle.Bold);
                lblOpenCurrentState.Font = new Font(privateFont.Families[0].Name, 12, FontStyle.Bold);
                lblCloseDefaultInfo.Font = new Font(privateFont.Families[0].Name, 12, FontStyle.Bold);
                lblOpenDefaultInfo.Font = new Font(privateFont.Families[0].Name, 12, FontStyle.Bold);
                lblCloseWorkResult.Font = new Font(privateFont.Families[0].Name, 12, FontStyle.Bold);
                lblOpenWorkResult.Font = new Font(privateFont.Families[0].Name, 12, FontStyle.Bold);
            }
            #endregion

            #region Button
            if (OptionManager.ModernUI == false)
            {
                // Common option and product info move to family index 1, while the rule option and
                // rule buttons keep index 7.
                btnShowCommonOption.Font = new Font(privateFont.Families[1].Name, 8.25F, FontStyle.Bold);
                btnShowRuleOption.Font = new Font(privateFont.Families[7].Name, 8.25F, FontStyle.Bold);
                btnShowRule.Font = new Font(privateFont.Families[7].Name, 8.25F, FontStyle.Bold);

                // Removes the substring "rmation" from the text that ResourceSetting loaded,
                // shortening the caption in place; a text without it is left unchanged, so running
                // this twice does no harm.
                btnProductInfo.Text = btnProductInfo.Text.Replace("rmation", string.Empty);
                btnProductInfo.Font = new Font(privateFont.Families[1].Name, 8.25F, FontStyle.Bold);
                tsbtnNewWork.Font = new Font(privateFont.Families[0].Name, 9, FontStyle.Bold);
            }
            else
            {
                // With ModernUI, the product info caption is replaced by a fixed abbreviation
                // instead of the trimmed resource text.
                btnProductInfo.Text = "P.Info";
            }

            //New 작업추가 비율
            tsbtnNewWork.Size = new Size(90, tsbtnNewWork.Size.Height);

            // Unlike the font blocks, the width of 90 set just above applies in both looks for
            // en-US; in the classic look it overrides the 77 set in ResourceSetting.
            if (OptionManager.ModernUI == false)
            {
                // The work buttons go from index 6 at 8.25 pt to index 0 at 9 pt in en-US.
                btnWorkModify.Font = new Font(privateFont.Families[0].Name, 9, FontStyle.Bold);
                btnWorkDelete.Font = new Font(privateFont.Families[0].Name, 9, FontStyle.Bold);

                lblSourceInfo.Font = new Font(privateFont.Families[2].Name, 8.25F, FontStyle.Bold);
                lblTargetInfo.Font = new Font(privateFont.Families[2].Name, 8.25F, FontStyle.Bold);
                // Like the product info button, the destination captions drop the substring
                // "ination"; this happens only in the classic look, so ModernUI keeps the full
                // texts.
                lblTargetInfo.Text = lblTargetInfo.Text.Replace("ination", string.Empty);
                lblFilterInfo.Font = new Font(privateFont.Families[2].Name, 8.25F, FontStyle.Bold);

                lblSource.Font = new Font(privateFont.Families[2].Name, 8.25F, FontStyle.Bold);
                lblTarget.Font = new Font(privateFont.Families[2].Name, 8.25F, FontStyle.Bold);
                lblTarget.Text = lblTarget.Text.Replace("ination", string.Empty);
                lblFileSize.Font = new Font(privateFont.Families[2].Name, 8.25F, FontStyle.Bold);

                #region 총 크기
                // Repeats the label/value grouping from ResourceSetting after the fonts above have
                // changed; it runs only in the classic en-US path.
                ControlSetting.GroupSetting(new List<Control> { lblSourceTotalSize, lblSourceTotalSizeValue }, false, 0, 1);
                ControlSetting.GroupSetting(new List<Control> { lblFilterTotalSize, lblFilterTotalSizeValue }, false, 0, 1);
                ControlSetting.GroupSetting(new List<Control> { lblDestTotalSize, lblDestTotalSizeValue }, false, 0, 1);
                #endregion

                #region 폴더개수
                ControlSetting.GroupSetting(new List<Control> { lblSourceFolderCount, lblSourceTotalFolderValue }, false, 0, 1);
                ControlSetting.GroupSetting(new List<Control> { lblFilterFolderCount, lblTotalFilterFolderValue }, false, 0, 1);
                ControlSetting.GroupSetting(new List<Control> { lblDestFolderCount, lblDestTotalFolderValue }, false, 0, 1);
                #endregion

                #region 파일개수
                ControlSetting.GroupSetting(new List<Control> { lblSourceFileCount, lblSourceTotalFileValue }, false, 0, 1);
                ControlSetting.GroupSetting(new List<Control> { lblFilterFileCount, lblTotalFilterFileValue }, false, 0, 1);
                ControlSetting.GroupSetting(new List<Control> { lblDestFileCount, lblDestTotalFileValue }, false, 0, 1);
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// The order matters: the controls must exist before ResourceSetting writes their texts and
        /// fonts, and the options and rules must be ready before the start entry is logged.
        /// </summary>
        public MainForm()
        {
            isMain = true;
            InitializeComponent();

            //시스템 이벤트 핸들러 등록(자동 변경)
            Microsoft.Win32.SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);
            // Must follow InitializeComponent, since it assigns text and fonts to the controls
            // created there.
            ResourceSetting();

            fsbtnExit.BackgroundImage = Resources.GotoTray;
            CloseFlag = false;

            // AllPaintingInWmPaint together with DoubleBuffer makes the form draw off-screen and
            // skip separate background erasing, which reduces flicker on redraw.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            // The ToString results are discarded; the calls only evaluate the Instance getters of
            // the UI.Core and common option classes.
            UI.Core.OptionManager.Instance.ToString();
            Taltero.FS2012.Common.OptionManager.Instance.ToString();

#region 규칙(새버튼)

            // Rules are read only when none are loaded yet, so constructing the form again does
            // not reload them.
            if (RuleManager.Instance.RuleList.Count == 0)
                RuleManager.Instance.GetRuleFile(null);

#endregion

            // Written once the rule options (and with them the log path) are loaded or seeded.
            if (OptionManager.Instance.LogEnabled)
            {
                LogManager.WriteLog(LogType.INFO, ResourceManager.GetString("Tool.Information.LogViewer.ProgramStart"), string.Format("WorkName={0}", "FX-Sync"));
            }
        }

        private void fsLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The address is whatever text the clicked label shows, so it follows the culture
                // choice made in ResourceSetting; a sender that is not a Control makes this throw,
                // and the click then does nothing.
                string address = (sender as Control).Text;
                // Starts Internet Explorer by executable name with the address; if it cannot be
                // started, the exception is swallowed and the user sees nothing.
                Process.Start("iexplore", address);
            }
            catch { }
        }

        private void tsmLogViewer_Click(object sender, EventArgs e)
        {
            try
            {
                // Failures while opening the log viewer go to ExceptionManager.Publish instead of
                // escaping the click handler.
                ShowLogViewer();
            }
            catch (Exception exception)
            {
                ExceptionManager.Publish(exception);
            }
        }
    }
}
