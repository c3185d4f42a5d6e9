/*
 * A single shared Windows Forms dialog for editing rule options on five tabs: paths, extensions,
 * rename words, file items and dynamic scripts. Callers reach it through Instance, which creates
 * the form lazily under a lock on syncRoot and then returns the same object on every call. The
 * constructor builds the controls, sets the localized text and tooltip strings, gives each key
 * text box its list of ignored strings and a tooltip callback, and then fills the path, extension
 * and rename key lists. Closing through the exit button clears the shared instance, so the next
 * Instance access builds a new form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.FS2012.Common.Util;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Controls;

using Taltero.FS2012.Common.Log;
using Taltero.SPS2012.Tool.UI.Core;
using OptionManager = Taltero.FS2012.Common.OptionManager;

namespace Taltero.SPS2012.Tool.UI.Forms {
    public partial class RuleOptionForm : FSForm {
        /// <summary>
        /// Holds the one shared form; it is set by Instance and reset to null by fsbtnExit_Click.
        /// </summary>
        private static RuleOptionForm m_Instance = null;

        /// <summary>
        /// Designer component container; it is filled by InitializeComponent along with the control
        /// fields below.
        /// </summary>
        private IContainer components;
        private FSPanel fsALL;
        private FSPanel fsPanel2;
        private FSButton btnCancel;
        private FSButton btnOK;
        private FSTabControl fsTabControl1;
        private TabPage tabPage1;
        private FSTextBox txtPathKeyName;
        private FSTextBox txtPathValueName;
        private FSLabel lblPathValue;
        private FSButton btnPathKeyAdd;
        private FSLabel lblPathKey;
        private FSButton btnOpen;
        private TabPage tabPage2;
        private FSGroupBox lblExtSelected;
        private FSListBox lbxExtValue;
        private FSLabel lblExtValue;
        private FSButton btnExtAdd;
        private FSTextBox txtExtValueName;
        private FSButton btnExtDelete;
        private FSLabel lblExtKey;
        private FSButton btnExtItemAdd;
        private FSTextBox txtExtKeyName;
        private FSListBox lbxExtKey;
        private FSPictureBox fsPictureBox5;
        private FSButton btnExtItemDelete;
        private TabPage tabPage3;
        private FSGroupBox lblRenameSelected;
        private FSTextBox txtNewName;
        private FSLabel lblRenameNew;
        private FSLabel lblRenameOld;
        private FSButton btnWordAdd;
        private FSTextBox txtOldName;
        private FSButton btnWordDelete;
        private FSButton btnRenameKeyAdd;
        private FSLabel lblRenameKey;
        private FSListBox lbxRenameKey;
        private FSTextBox txtRenameKeyName;
        private FSButton btnRenameItemDelete;
        private FSPictureBox fsPictureBox1;
        private FSPanel fsPanel1;
        private FSDataGridView grdPathList;
        private FSDataGridView grdRenameRule;
        private FSButton btnPathKeyDelete;
        private TabPage tabPage4;
        private FSGroupBox lblFileSelected;
        private FSLabel lblFileValue;
        private FSTextBox txtFileItemValue;
        private FSLabel lblFileKey;
        private FSButton btnFileItemKeyAdd;
        private FSTextBox txtFileItemKey;
        private FSListBox lbxFileItemKey;
        private FSPictureBox fsPictureBox2;
        private FSButton btnFileItemKeyDelete;
        private FSRichTextBox rtbxFileContext;
        private TabPage tabPage5;
        private FSGroupBox lblScriptSelected;
        private FSLabel lblScriptKey;
        private FSButton btnScriptAdd;
        private FSTextBox txtScriptKey;
        private FSListBox lbxScriptKey;
        private FSPictureBox fsPictureBox3;
        private FSButton btnScriptDelete;
        private FSButton btnScriptDetail;
        /// <summary>
        /// The script editor is public while the other controls are private, so other code can
        /// reach the script text directly.
        /// </summary>
        public FSScriptor txtScriptValue;
        private FSButton btnScriptSave;
        private FSButton btnFileItemValueSave;

        /// <summary>
        /// Lazy singleton: the first call constructs the form, and later calls return the cached
        /// one until the exit handler clears it.
        /// </summary>
        public static RuleOptionForm Instance {
            get {
                // The lock makes the null check and the creation one step, so two threads calling
                // at once cannot build two forms.
                lock(syncRoot) {
                    if (m_Instance == null) {
                        m_Instance = new RuleOptionForm();
                    }
                    return m_Instance;
                }
            }
        }

        public bool IsModify { get; set; }
        public int PrevIdx { get; set; }

        //ResourceSetting
        public void ResourceSetting() {
            // Tab captions come from resource keys, so they follow the current culture of
            // ResourceManager.
            tabPage1.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.PathList");
            tabPage2.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.ExtensionList");
            tabPage3.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.RenameList");
            tabPage4.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.FileList");
            tabPage5.Text = ResourceManager.GetString(@"Tool.Display.Rule.DynamicScript");

            lblPathKey.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.ItemName");
            lblPathValue.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.ItemPath");
            // Only under the fr-FR culture are the path label and text box pairs passed to
            // ControlSetting.SettingDoubleFixed, with 375 for the name pair and 400 for the path
            // pair; other cultures keep the designer layout.
            if(OptionManager.Instance.CurrentCulture == "fr-FR") {
                ControlSetting.SettingDoubleFixed(lblPathKey, txtPathKeyName, 375);
                ControlSetting.SettingDoubleFixed(lblPathValue, txtPathValueName, 400);
            }
            
            // One resource key labels the key name field on four tabs; the path tab uses its own
            // ItemName label above.
            lblExtKey.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.ListItemName");
            lblRenameKey.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.ListItemName");
            lblFileKey.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.ListItemName");
            lblScriptKey.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.ListItemName");

            // Each group box caption uses the same selected-item resource string.
            lblExtSelected.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.SelectedItemName");
            lblRenameSelected.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.SelectedItemName");
            lblFileSelected.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.SelectedItemName");
            lblScriptSelected.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.SelectedItemName");

            // Value labels differ per tab: extension name, old and new word, and file name.
            lblExtValue.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.ExtensionName");
            lblRenameOld.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.OldWord");
            lblRenameNew.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.NewWord");
            lblFileValue.Text = ResourceManager.GetString(@"Tool.Display.RuleOption.FileName");

            // OK and Cancel are labelled from common resource keys shared with other dialogs.
            btnOK.Text = ResourceManager.GetString(@"Tool.Display.Common.OK");
            btnCancel.Text = ResourceManager.GetString(@"Tool.Display.Common.ButtonCancel");

            //------------------------------------------
            // 도움말 Tooltip
            //------------------------------------------

            //경로 Tab
            btnPathKeyAdd.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipAddPathKey");
            // On these buttons Tag holds the tooltip text string, whereas on the key text boxes
            // IgnoreKeySetting stores an Action<string> in Tag instead.
            btnPathKeyDelete.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipDeletePathKey");
            btnOpen.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipSelectPath");

            //확장자 Tab
            btnExtItemAdd.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipAddExtKey");
            btnExtItemDelete.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipDeleteExtKey");
            btnExtAdd.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipAddExt");
            btnExtDelete.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipDeleteExt");

            //문자열 Tab
            btnRenameKeyAdd.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipAddRenameKey");
            btnRenameItemDelete.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipDeleteRenameKey");
            btnWordAdd.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipAddWord");
            btnWordDelete.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipDeleteWord");

            //파일 Tab
            btnFileItemKeyAdd.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipAddFileKey");
            btnFileItemKeyDelete.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipDeleteFileKey");
            btnFileItemValueSave.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipSaveState");

            //스크립트 Tab
            btnScriptAdd.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipAddScriptKey");
            btnScriptDelete.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipDeleteScriptKey");
            btnScriptSave.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipSaveState");
            btnScriptDetail.Tag = ResourceManager.GetString(@"Tool.Display.RuleOption.ToolTipScriptDetail");
        }

        #region COMPONENT CREATE FUNCTION
        /// <summary>
        /// 기본생성자
        /// </summary>
        public RuleOptionForm() {
            // InitializeComponent must run first, because every later step writes to controls it
            // creates.
            InitializeComponent();

            //필수 설정
            fsbtnMin.Visible = false;

            //리소스 문자 설정
            ResourceSetting();

            //제외 목록 설정 
            IgnoreKeySetting();

            //컨트롤 데이터 출력
            PathKeyRender();
            // Only the path, extension and rename key lists are filled at construction; the file
            // and script lists are not rendered here.
            ExtensionKeyRender();
            RenameKeyRender();
        }

        /// <summary>
        /// Configures the five key text boxes with the strings they reject and with a callback that
        /// shows a message above each box.
        /// </summary>
        private void IgnoreKeySetting() {
            // The list mixes localized rule syntax characters (function and group start and end,
            // group and/or) and the localized and/or words with a literal comma and a space.
            var settingList = new List<string> {ResourceManager.GetString(@"Tool.Display.Rule.FunctionStartChar"),
                                                ResourceManager.GetString(@"Tool.Display.Rule.FunctionEndChar"),
                                                ResourceManager.GetString(@"Tool.Display.Rule.GroupStartChar"),
                                                ResourceManager.GetString(@"Tool.Display.Rule.GroupEndChar"),
                                                ResourceManager.GetString(@"Tool.Display.Rule.GroupAndChar"),
                                                ResourceManager.GetString(@"Tool.Display.Rule.GroupOrChar"),",",
                                                " ",
                                                ResourceManager.GetString(@"Tool.Display.Common.AndString"),
                                                ResourceManager.GetString(@"Tool.Display.Common.OrString")};

            // Order here fixes each box's index: path 0, extension 1, rename 2, file 3, script 4.
            var controlList = new FSTextBox[] {txtPathKeyName,txtExtKeyName,txtRenameKeyName,txtFileItemKey,txtScriptKey};
            foreach(var ctrl in controlList) {
                // The index is looked up per control and kept in a variable declared inside the
                // loop, so each lambda captures its own value; for txtRenameKeyName it is 2, and
                // the tooltip appears over controlList[2].
                var settingIdx = controlList.ToList().IndexOf(ctrl);
                // ToList makes a new copy for each box, so changing one box's list does not affect
                // the others.
                ctrl.IgnoreStringList = settingList.ToList();
                // Tag receives an Action<string>; invoking it with a message removes any current
                // tooltip, then shows the message on this text box.
                ctrl.Tag = ((Action<string>)((msg) => {
                    MessageHelper.Instance.RemoveToolTip();
                    // The tooltip has no icon or title, lasts 1500 ms and is offset 40 pixels
                    // upward from the box.
                    MessageHelper.Instance.ToolTipMessage(controlList[settingIdx], ToolTipIcon.None, String.Empty, msg, 1500, new Point(0, -40));
                }));
            }
        }
        #endregion

        #region COMPONENT EVENT FUNCTION
        //fsbtnExit_Click
        public override void fsbtnExit_Click(object sender, EventArgs e) {
            // Any exception from closing is swallowed by the empty catch.
            try {
                // Close runs before the instance is cleared; if Close throws, m_Instance keeps the
                // old form.
                Close();
                // Clearing the field makes the next Instance call construct a fresh form instead
                // of returning the closed one.
                m_Instance = null;
            }
            catch { }
        }
        #endregion
    }
}
