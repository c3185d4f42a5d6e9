/*
 * Declares the main window's controls and constants as fields of a partial WinForms form, and
 * disposes the form's component container together with the form. Controls marked public can be
 * read and changed by other classes that hold a reference to the form. Private controls stay
 * reachable only from this class's own partial declarations. A single static field can hold one
 * instance of the form, shared by every caller, and it starts out null.
 */
using System.Windows.Forms;
using System.Collections.Concurrent;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.FS2012.Common.Util;
using Taltero.FS2012.Common.Log;
using Taltero.SPS2012.Tool.UI.Controls;
using Taltero.SPS2012.Tool.UI.Common;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    public partial class MainForm : global::Taltero.SPS2012.Tool.UI.Common.FSForm
    {


        #region Member Filed

        /// <summary>
        /// Both intervals are compile-time constants, so the compiler copies their values into
        /// every place that uses them, and changing either one requires a rebuild. Their units are
        /// not stated here.
        /// </summary>
        private const int ResultDisplayInterval = 50;
        private const int InnerLogInterval = 550;
        /// <summary>
        /// Because this field is static, every instance of the form sees the same reference. It
        /// stays null until something assigns it, so any code that reads it must handle null.
        /// </summary>
        private static MainForm   m_Instance = null;

        #endregion

        /// <summary>
        /// Collects components that must be released along with the form. Dispose only releases it
        /// when it is non-null, so the form still disposes cleanly if the container was never
        /// created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private FSPanel fsALL;
        private FSPanel fsPanel3;
        private FSButton btnShowRule;
        private FSButton btnShowRuleOption;
        private FSButton btnShowCommonOption;
        private FSSplitContainer fsSplitContainer1;
        private FSSplitContainer fsSplitContainer2;
        private FSButton btnUp;
        private FSButton tsbtnNewWork;
        private FSButton btnDown;
        private FSSplitContainer fsSplitContainer3;
        private FSPanel fsPanelDefaultTop;
        private FSButton btnDefaultShow;
        private FSPictureBox fsPictureBox24;
        private FSPanel fsPanelDefaultPage;
        private FSPanel fsPanel5;
        private FSGroupBox fsGroupBox4;
        private FSPanel fsPanel12;
        private FSLabel lblDestTotalFileValue;
        private FSLabel lblDestFileCount;
        private FSLabel lblDestTotalSize;
        private FSLabel lblDestTotalFolderValue;
        private FSLabel lblDestTotalSizeValue;
        private FSLabel lblDestFolderCount;
        private FSGroupBox fsGroupBox5;
        private FSPanel fsPanel13;
        private FSLabel lblTotalFilterFileValue;
        private FSLabel lblFilterFileCount;
        private FSLabel lblFilterTotalSize;
        private FSLabel lblFilterTotalSizeValue;
        private FSGroupBox fsGroupBox6;
        private FSPanel fsPanel14;
        private FSLabel lblSourceTotalFileValue;
        private FSLabel lblSourceFileCount;
        private FSLabel lblSourceTotalSize;
        private FSLabel lblSourceTotalFolderValue;
        private FSLabel lblSourceTotalSizeValue;
        private FSLabel lblSourceFolderCount;
        private FSButton btnDefaultClose;
        private FSPictureBox fsPictureBox16;
        private FSPanel fsPanelStateTop;
        private FSButton btnStateShow;
        private FSPictureBox fsPictureBox9;
        private FSPanel fsPanelStatePage;
        private FSPanel fsPanel16;
        private FSLabel lblTimes;
        private FSLabel lblSpeed;
        private FSProgressBar pbrCurrentState;
        private FSProgressBar pbrTotalState;
        private FSLabel lblStateValue;
        private FSPanel fsPanel18;
        private FSButton btnStateClose;
        private FSGroupBox fsGroupBox7;
        private FSPanel fsPanel19;
        private FSLabel lblCurrentFileSizeValue;
        private FSLabel lblDestPathValue;
        private FSLabel lblSourcePathValue;
        private FSPictureBox fsPictureBox22;
        private FSPanel fsPanelResultTop;
        private FSButton btnResultShow;
        private FSPictureBox fsPictureBox7;
        private FSPanel fsPanelResultPage;
        private FSButton btnRename;
        private FSButton btnFilter;
        private FSButton btnError;
        private FSButton btnLog;
        private FSButton btnZip;
        private FSButton btnResultClose;
        private FSPictureBox fsPictureBox29;
        private FSPanel fsPanel2;
        /// <summary>
        /// These controls are public, so other classes can change them directly. Like all WinForms
        /// controls, they belong to the thread that created them, so any other thread must go
        /// through Invoke or BeginInvoke to change them.
        /// </summary>
        public FSListBox lbxWorkState;
        public FSTabControl tabWork;
        public FSButton tsbtnStop;
        public FSButton tsbtnPause;
        public FSButton tbtnStart;
        public FSButton tbtnSearch;
        public FSRichTextBox txtLogInfo;
        public FSSplitContainer fsSptDefaultTop;
        private FSToolTip TipDestPath;
        public FSLabel lblLoginInfo;
        private FSLabel lblTotalFilterFolderValue;
        private FSLabel lblFilterFolderCount;
        private FSContextMenuStrip cmsTray;
        private ToolStripMenuItem tsmShow;
        private ToolStripMenuItem tsmLogViewer;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmExit;
        private NotifyIcon Tray;
        public FSLinkLabel fsLinkLabel1;
        public FSSplitContainer fsSptDefaultPage;
        public FSSplitContainer fsSptStateTop;
        public FSSplitContainer fsSptStatePage;
        public FSSplitContainer fsSptResultTop;
        public FSSplitContainer fsSptResultPage;
        public FSLinkLabel lblRootDest;
        public FSLinkLabel lblRootSource;
        public FSRichTextBox txtRenameInfo;
        public FSRichTextBox txtFilterInfo;
        public FSRichTextBox txtErrorInfo;
        public FSRichTextBox txtZipInfo;
        private FSLabel lblOpenCurrentState;
        private FSLabel lblOpenDefaultInfo;
        private FSLabel lblCloseWorkResult;
        private FSLabel lblCloseCurrentState;
        private FSLabel lblCloseDefaultInfo;
        private FSButton btnLogViewer;
        private FSLabel lblOpenWorkResult;
        private FSLabel lblTargetInfo;
        private FSLabel lblFilterInfo;
        private FSLabel lblSourceInfo;
        private FSButton btnWorkModify;
        private FSButton btnWorkDelete;
        private FSLabel lblFileSize;
        private FSLabel lblTarget;
        private FSLabel lblSource;
        public FSButton btnShowLogin;
        private FSButton btnProductInfo;
        private FSPictureBox pbxLogin;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, which is the case when
            // Dispose() is called explicitly. When the finalizer calls this method with false,
            // other managed objects may already have been finalized, so they are not touched. The
            // null check covers a form whose container was never created.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component that was added to it. This one
                // call releases all of them, and no component needs its own Dispose call.
                components.Dispose();
            }
            // The base call runs on both paths, whether disposing is true or false and whether or
            // not components is null. This lets the base form free its own window handle and
            // resources every time.
            base.Dispose(disposing);
        }


    }
}
