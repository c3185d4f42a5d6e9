/*
 * Shows a dialog of input controls for the arguments of one rule function held in RuleItem, and
 * hands the finished rule key back to the RuleForm that owns it. Setting CRUDType starts the
 * rendering: each handled mode calls ControlRender, which reads RuleItem and the Owner chain, so
 * RuleItem and Owner must be assigned before CRUDType. ControlRender lays the argument controls
 * out left to right in pnlArgControls and widens the form when they overflow. btnOK_Click asks the
 * function for its key and adds or replaces the item in the owner's tree view or list box,
 * depending on whether the function is a condition or an action. Instance serves one shared form,
 * and each closing path clears it so the next access builds a fresh one.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Taltero.FS2012.Common;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Core;
using FL = Taltero.FS2012.Common;
using UI = Taltero.SPS2012.Tool.UI.Common;
using System.Drawing;
using Taltero.SPS2012.Tool.UI.Controls;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    public partial class MakeRuleForm : FSForm, IFSForm
    {
        /// <summary>
        /// Width in pixels that the layout must exceed before ControlRender widens the form; below
        /// it the designer width is kept.
        /// </summary>
        public const int MakeRuleFormDefaultSize = 328;
        /// <summary>
        /// Position of the first argument control inside pnlArgControls; each later control moves
        /// right by the previous width plus MakeRuleControlDefaultGap.
        /// </summary>
        public const int MakeRuleControlDefaultPosX = 20;
        public const int MakeRuleControlDefaultPosY = 20;
        public const int MakeRuleControlDefaultGap = 8;

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MakeRuleForm));
            this.btnOK = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnCancel = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.fsALL = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.pnlArgControls = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.fsPanel1 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.btnShowRuleOption = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.fsPanel2 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.fsPanelMain.SuspendLayout();
            this.fsSplitorMain.Panel2.SuspendLayout();
            this.fsSplitorMain.SuspendLayout();
            this.fsPanelSub.SuspendLayout();
            this.fsALL.SuspendLayout();
            this.fsPanel1.SuspendLayout();
            this.fsPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // fsPanelMain
            // 
            this.fsPanelMain.Size = new System.Drawing.Size(375, 245);
            // 
            // fsSplitorMain
            // 
            this.fsSplitorMain.Size = new System.Drawing.Size(373, 243);
            // 
            // fsPanelSub
            // 
            this.fsPanelSub.Controls.Add(this.fsALL);
            this.fsPanelSub.Size = new System.Drawing.Size(363, 207);
            // 
            // btnOK
            // 
            this.btnOK.CRUDType = null;
            this.btnOK.FEnabled = true;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnOK.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(61, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.OverImage = null;
            this.btnOK.Size = new System.Drawing.Size(74, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CRUDType = null;
            this.btnCancel.FEnabled = true;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(141, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OverImage = null;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // fsALL
            // 
            this.fsALL.BackColor = System.Drawing.Color.White;
            this.fsALL.Controls.Add(this.pnlArgControls);
            this.fsALL.Controls.Add(this.fsPanel1);
            this.fsALL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsALL.Location = new System.Drawing.Point(0, 0);
            this.fsALL.Name = "fsALL";
            this.fsALL.Size = new System.Drawing.Size(363, 207);
            this.fsALL.TabIndex = 7;
            // 
            // pnlArgControls
            // 
            this.pnlArgControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlArgControls.Location = new System.Drawing.Point(0, 0);
            this.pnlArgControls.Name = "pnlArgControls";
            this.pnlArgControls.Size = new System.Drawing.Size(363, 163);
            this.pnlArgControls.TabIndex = 7;
            // 
            // fsPanel1
            // 
            this.fsPanel1.Controls.Add(this.btnShowRuleOption);
            this.fsPanel1.Controls.Add(this.fsPanel2);
            this.fsPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fsPanel1.Location = new System.Drawing.Point(0, 163);
            this.fsPanel1.Name = "fsPanel1";
            this.fsPanel1.Size = new System.Drawing.Size(363, 44);
            this.fsPanel1.TabIndex = 6;
            // 
            // btnShowRuleOption
            // 
            this.btnShowRuleOption.CRUDType = null;
            this.btnShowRuleOption.FEnabled = true;
            this.btnShowRuleOption.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnShowRuleOption.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btnShowRuleOption.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnShowRuleOption.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            this.btnShowRuleOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowRuleOption.Location = new System.Drawing.Point(6, 12);
            this.btnShowRuleOption.Name = "btnShowRuleOption";
            this.btnShowRuleOption.OverImage = null;
            this.btnShowRuleOption.Size = new System.Drawing.Size(129, 23);
            this.btnShowRuleOption.TabIndex = 1;
            this.btnShowRuleOption.Text = "규칙옵션 작성하기";
            this.btnShowRuleOption.UseVisualStyleBackColor = false;
            this.btnShowRuleOption.Visible = false;
            this.btnShowRuleOption.Click += new System.EventHandler(this.fsButton1_Click);
            // 
            // fsPanel2
            // 
            this.fsPanel2.Controls.Add(this.btnCancel);
            this.fsPanel2.Controls.Add(this.btnOK);
            this.fsPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.fsPanel2.Location = new System.Drawing.Point(140, 0);
            this.fsPanel2.Name = "fsPanel2";
            this.fsPanel2.Size = new System.Drawing.Size(223, 44);
            this.fsPanel2.TabIndex = 0;
            // 
            // MakeRuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 245);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MakeRuleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.fsPanelMain.ResumeLayout(false);
            this.fsSplitorMain.Panel2.ResumeLayout(false);
            this.fsSplitorMain.ResumeLayout(false);
            this.fsPanelSub.ResumeLayout(false);
            this.fsALL.ResumeLayout(false);
            this.fsPanel1.ResumeLayout(false);
            this.fsPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnCancel;
        public Taltero.SPS2012.Tool.UI.Controls.FSButton btnOK;
        public Taltero.SPS2012.Tool.UI.Controls.FSPanel fsALL;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel1;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel2;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnShowRuleOption;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel pnlArgControls;

        /// <summary>
        /// The rule function being edited, expected to be an ARuleFunction; ControlRender,
        /// btnOK_Click and Update cast it and use its arguments, key and type.
        /// </summary>
        public object RuleItem { get; set; }

        private EnumCRUDType m_CURDType;
        /// <summary>
        /// Setting this stores the mode and, for Create, Read or Modify, renders the argument
        /// controls; any other value is only stored. Read and Modify pass a null key, which those
        /// methods do not use.
        /// </summary>
        public EnumCRUDType CRUDType
        {
            get { return m_CURDType; }
            set
            {
                m_CURDType = value;

                switch (value)
                {
                    case EnumCRUDType.Create:
                        InitFormCreate();
                        break;
                    case EnumCRUDType.Read:
                        InitFormReadOnly(null);
                        break;
                    case EnumCRUDType.Modify:
                        InitFormModify(null);
                        break;
                }
            }
        }


        #region FS12 SPS12 비즈니스 로직 구현
        #region 싱글톤 폼 동적 생성
        private static object syncRoot = new object();
        private static MakeRuleForm m_Instance = null;
        /// <summary>
        /// Lazily creates the shared form under syncRoot; after a close path sets m_Instance to
        /// null, the next access creates a new form.
        /// </summary>
        public static MakeRuleForm Instance
        {
            get
            {
                lock (syncRoot)
                    if (m_Instance == null)
                    {
                        m_Instance = new MakeRuleForm();
                    }

                return m_Instance;
            }
        }
        #endregion
        public void ResourceSetting()
        {
            this.btnShowRuleOption.Text = Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Rule.MakeRuleOption");
            this.btnOK.Text = Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Common.OK");
            this.btnCancel.Text = Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Common.ButtonCancel");
            
        }
        #endregion
        #region FS12 SPS12 비즈니스 로직에 의한 자동 생성
        public MakeRuleForm()
        {
            InitializeComponent();
            ResourceSetting();
            this.lblTitleLogoText.Text = string.Empty;
        }

        private void fsButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Three cases: a hidden option form is reset through SetNull and shown owned by
                // this form; one already owned by this form is brought to the front; one owned by
                // another form is closed and this handler runs again. Any exception is swallowed
                // by the empty catch.
                if (RuleOptionForm.Instance.Visible == false)
                {
                    RuleOptionForm.Instance.SetNull();
                    RuleOptionForm.Instance.ResourceSetting();
                    RuleOptionForm.Instance.Show(this);
                }
                else if (RuleOptionForm.Instance.Owner == this)
                {
                    RuleOptionForm.Instance.Activate();
                }
                else
                {
                    RuleOptionForm.Instance.Close();
                    fsButton1_Click(sender, e);
                }
            }
            catch { }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Re-enables the owner before closing, then clears m_Instance so the next Instance
                // access builds a new form; exceptions are swallowed.
                this.Owner.Enabled = true;
                this.Close();
                m_Instance = null;
            }
            catch { }
        }

        public override void fsbtnExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Owner.Enabled = true;
                this.Close();
                m_Instance = null;
            }
            catch { }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Owner is cast with as; if it is not a RuleForm, the calls on form below throw
                // and the empty catch leaves the dialog open.
                RuleForm form = this.Owner as RuleForm;

                Taltero.FS2012.Common.ARuleFunction function = this.RuleItem as Taltero.FS2012.Common.ARuleFunction;

                // The start and end characters come from resource strings, with a comma as
                // separator; Convert.ToChar throws unless each string is exactly one character,
                // and the dialog then stays open.
                Taltero.FS2012.Common.FKeyValuePair<string, string> item = function.MakeKey(Convert.ToChar(Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar"))
                    , Convert.ToChar(Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar"))
                    , ',');

                // Takes the text after the last start character and before the first end
                // character, then splits it on commas; if those characters were '(' and ')', a key
                // of Name(a,b) would give a and b.
                string[] argNames = item.Key.Split(Convert.ToChar(Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar"))).LastOrDefault().Split(Convert.ToChar(Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar"))).FirstOrDefault().Split(',');

                // Only Create and Modify change the owner's lists; in Read mode OK is disabled by
                // InitFormReadOnly.
                switch (this.CRUDType)
                {
                    case EnumCRUDType.Create:

                        // A function that is neither a condition nor an action is added nowhere,
                        // but the dialog still closes.
                        if (function is FL.ICondition)
                        {
                            form.AddConditionItemToTreeView(item);
                        }
                        else if (function is FL.IAction)
                        {
                            form.AddActionItemToListBox(item);
                        }

                        break;

                    case EnumCRUDType.Modify:

                        if (function is FL.ICondition)
                        {
                            form.ModifyConditionItemFromTreeView(item);
                        }
                        else if (function is FL.IAction)
                        {
                            form.ModifyActionItemFromListBox(item);
                        }

                        break;
                }

                form.Enabled = true;
                this.Close();
                m_Instance = null;
            }
            catch { }
        }

        public void InitFormCreate()
        {
            ControlRender();
        }

        public void InitFormModify(string key)
        {
            ControlRender();

            // When the owning RuleForm has its rule name box disabled, OK and the option button
            // are turned off, so no change can be sent back.
            if (((RuleForm)Owner).txtRuleName.Enabled == false)
            {
                btnShowRuleOption.FEnabled = btnOK.FEnabled = false;
            }
        }

        /// <summary>
        /// Renders the controls and then turns off OK and the option button, whatever the owner's
        /// state.
        /// </summary>
        public void InitFormReadOnly(string key)
        {
            ControlRender();
            btnShowRuleOption.FEnabled = btnOK.FEnabled = false;
        }

        public void ControlRender()
        {
            if (this.RuleItem != null)
            {
                // Layout cursor for the argument controls; only X advances, so all controls sit on
                // one row.
                int AP_X = MakeRuleControlDefaultPosX, AP_Y = MakeRuleControlDefaultPosY, GAP = MakeRuleControlDefaultGap;

                FL.ARuleFunction function = this.RuleItem as FL.ARuleFunction;

                this.FormTopText = function.Name;

                // The option button appears only when at least one argument is marked
                // isOptionItem.
                if (function.ArgumentItemArray.Where(x => x.isOptionItem == true).ToList().Count > 0)
                {
                    btnShowRuleOption.Visible = true;
                }
                foreach (FL.AArgument arg in function.ArgumentItemArray)
                {
                    // Each argument supplies its own control; the type checks below style and size
                    // it before it is placed.
                    var control = arg.GetControl();
                    control.Location = new Point(AP_X, AP_Y);

                    if (control is ComboBox)
                    {
                        if(FL.OptionManager.ModernUI == true)
                        {
                            (control as ComboBox).FlatStyle = FlatStyle.Popup;
                        }
                        if (arg.Count > 0)
                        {
                            // Measures each item's display text with the default font, picks the
                            // widest, and remeasures that item with the combo box's own font plus
                            // 18 pixels; items measuring 40, 65 and 50 pixels select the second.
                            var tempValueLength = arg.Select(x => TextRenderer.MeasureText(x.DisplayValue, Control.DefaultFont).Width).ToList();
                            var tempMaxLength = tempValueLength.Max();
                            var tempValueIndex = tempValueLength.IndexOf(tempMaxLength);
                            control.Width = TextRenderer.MeasureText(arg[tempValueIndex].DisplayValue, control.Font).Width + 18;
                        }
                    }
                    else if (control is Label)
                    {
                        // Labels are placed 5 pixels below the row top used by the other controls.
                        control.Location = new Point(control.Location.X, control.Location.Y + 5);
                    }
                    else if (control is DateTimePicker)
                    { }
                    else if (control is NumericUpDown)
                    {
                        if (FL.OptionManager.ModernUI == true)
                        {
                            (control as NumericUpDown).BorderStyle = BorderStyle.FixedSingle;
                        }
                        // Sized to fit the text of Maximum plus 18 pixels for the spin buttons;
                        // for a Maximum of 100 that is the width of "100" plus 18. The default font is
                        // named, as Mono's TextRenderer refuses a null font.
                        control.Width = TextRenderer.MeasureText((control as NumericUpDown).Maximum.ToString(), Control.DefaultFont).Width + 18;
                    }
                    else
                    {
                        if (control is TextBox)
                        {
                            (control as TextBox).BorderStyle = BorderStyle.FixedSingle;
                        }
                        // Any control not handled above, text boxes included, gets a fixed width
                        // of 70 pixels.
                        control.Width = 70;
                    }

                    // When the owner's owner is a WorkForm, controls are disabled while its delete
                    // button is disabled; otherwise the owner is cast to RuleForm and controls are
                    // disabled in its Read mode.
                    if (base.Owner.Owner is WorkForm)
                    {
                        if (((WorkForm)this.Owner.Owner).btnDelete.Enabled == false)
                        {
                            control.Enabled = false;
                        }
                    }
                    else
                    {
                        if (((RuleForm)this.Owner).CRUDType == EnumCRUDType.Read)
                        {
                            control.Enabled = false;
                        }
                    }

                    this.pnlArgControls.Controls.Add(control);

                    // Advances X by this control's width plus the gap; with two 70-pixel controls
                    // AP_X goes 20, 98, 176.
                    AP_X += control.Width + GAP;
                }

                // Adds two more gaps as right margin; with AP_X at 340 this is 356, above 328, so
                // the form becomes 356 wide and fsALL 348.
                int tempWidth = AP_X + GAP + GAP;
                if (tempWidth > MakeRuleFormDefaultSize)
                {
                    Width = AP_X + GAP + GAP;
                    fsALL.Width = AP_X + GAP;
                }
            }
        }
        /// <summary>
        /// Replaces RuleItem with a new instance of the same type found in OptionManager's
        /// FunctionTypes, clears the old controls and renders the new instance's arguments, so
        /// earlier entries are dropped.
        /// </summary>
        public void Update()
        {
            var type = Taltero.SPS2012.Tool.UI.Core.OptionManager.Instance.FunctionTypes.Where(x => x == RuleItem.GetType()).FirstOrDefault();
            var function = Activator.CreateInstance(type) as ARuleFunction;
            this.pnlArgControls.Controls.Clear();
            this.RuleItem = function;
            this.ControlRender();
        }

        /// <summary>
        /// Clears the shared instance without closing the form, so the next Instance access creates
        /// a new one.
        /// </summary>
        internal void SetNull()
        {
            m_Instance = null;
        }
        #endregion
    }
}
