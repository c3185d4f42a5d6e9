/*
 * Builds a confirmation dialog on FSForm with a title strip, a message label and a bottom row of
 * three buttons. InitializeComponent lays out the controls; the constructor then replaces the
 * designer texts through ResourceSetting, wires the click handlers and hides the base form's
 * window buttons. Callers construct the form with message text, or reuse the shared Instance and
 * set Message, then read the DialogResult that the pressed button stored. Message and
 * MessageDetail both read and write the same label, so that label is the only text a caller sets.
 */
namespace Taltero.SPS2012.Tool.UI.Common
{
    using Taltero.FS2012.Common;
    using Taltero.SPS2012.Tool.UI.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal Yes/No/Cancel confirmation form; each button sets the matching DialogResult and closes
    /// it.
    /// </summary>
    public class MessageConfirm : FSForm
    {
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel1;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel2;
        private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblConfirmMessage;
        /// <summary>
        /// Public, unlike most fields here, so code outside the class can reach the title strip
        /// directly.
        /// </summary>
        public Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanelTop;
        private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblConfirm;
        private Taltero.SPS2012.Tool.UI.Controls.FSPictureBox fsPictureBox1;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel3;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnNo;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnYes;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnCancel;
        /// <summary>
        /// The three split containers are nested: splCancel's Panel1 holds splNo, whose Panel1
        /// holds splYes, so the buttons sit right-aligned in the order Yes, No, Cancel.
        /// </summary>
        public Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer splCancel;
        public Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer splNo;
        public Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer splYes;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel4;
        private IContainer components = null;
        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static MessageConfirm _Self;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended before any property is set and resumed at the end, so the nested
        /// docking is computed once. Each button panel keeps a fixed width. For example, splYes is
        /// 278 wide with its splitter at 203 and 1 pixel thick, which leaves 74 for Yes; that
        /// equals the 70-pixel button plus 2 pixels of padding on each side. splNo (353 - 278 - 1)
        /// and splCancel (428 - 353 - 1) leave 74 in the same way.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Taltero.SPS2012.Tool.UI.Common.MessageConfirm));
            this.fsPanel1 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.fsPanel2 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.lblConfirmMessage = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.fsPanelTop = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.lblConfirm = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.fsPictureBox1 = new Taltero.SPS2012.Tool.UI.Controls.FSPictureBox(this.components);
            this.fsPanel3 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.splCancel = new Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer(this.components);
            this.splNo = new Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer(this.components);
            this.splYes = new Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer(this.components);
            this.fsPanel4 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.btnYes = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnNo = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnCancel = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            base.fsPanelMain.SuspendLayout();
            base.fsSplitorMain.Panel2.SuspendLayout();
            base.fsSplitorMain.SuspendLayout();
            this.fsPanel1.SuspendLayout();
            this.fsPanel2.SuspendLayout();
            this.fsPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).BeginInit();
            this.fsPanel3.SuspendLayout();
            this.splCancel.Panel1.SuspendLayout();
            this.splCancel.Panel2.SuspendLayout();
            this.splCancel.SuspendLayout();
            this.splNo.Panel1.SuspendLayout();
            this.splNo.Panel2.SuspendLayout();
            this.splNo.SuspendLayout();
            this.splYes.Panel1.SuspendLayout();
            this.splYes.Panel2.SuspendLayout();
            this.splYes.SuspendLayout();
            base.SuspendLayout();
            base.fsPanelMain.Size = new Size(0x1b7, 0x1a0);
            base.fsSplitorMain.Size = new Size(0x1b5, 0x19e);
            base.fsPanelSub.Size = new Size(0x1ab, 0x17a);
            this.fsPanel1.Controls.Add(this.fsPanel2);
            this.fsPanel1.Location = new Point(4, 0x21);
            this.fsPanel1.Name = "fsPanel1";
            this.fsPanel1.Size = new Size(0x1b0, 380);
            this.fsPanel1.TabIndex = 0;
            this.fsPanel2.BackColor = Color.White;
            this.fsPanel2.Controls.Add(this.lblConfirmMessage);
            this.fsPanel2.Controls.Add(this.fsPanelTop);
            this.fsPanel2.Controls.Add(this.fsPanel3);
            this.fsPanel2.Dock = DockStyle.Fill;
            this.fsPanel2.Location = new Point(0, 0);
            this.fsPanel2.Name = "fsPanel2";
            this.fsPanel2.Size = new Size(0x1b0, 380);
            this.fsPanel2.TabIndex = 5;
            this.lblConfirmMessage.BackColor = Color.WhiteSmoke;
            this.lblConfirmMessage.Location = new Point(5, 0x2f);
            this.lblConfirmMessage.Name = "lblConfirmMessage";
            this.lblConfirmMessage.Size = new Size(0x1a5, 0x127);
            this.lblConfirmMessage.TabIndex = 0x52;
            this.lblConfirmMessage.Text = "확인 메시지";
            this.fsPanelTop.BackColor = Color.White;
            this.fsPanelTop.Controls.Add(this.lblConfirm);
            this.fsPanelTop.Controls.Add(this.fsPictureBox1);
            this.fsPanelTop.Dock = DockStyle.Top;
            this.fsPanelTop.Location = new Point(0, 0);
            this.fsPanelTop.Name = "fsPanelTop";
            this.fsPanelTop.Size = new Size(0x1b0, 0x29);
            this.fsPanelTop.TabIndex = 6;
            this.lblConfirm.AutoSize = true;
            this.lblConfirm.Font = new Font("굴림", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.lblConfirm.ForeColor = Color.FromArgb(0x5d, 150, 0xcb);
            this.lblConfirm.Location = new Point(20, 15);
            this.lblConfirm.Margin = new Padding(0, 0, 3, 0);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new Size(0x1f, 12);
            this.lblConfirm.TabIndex = 0x2c;
            this.lblConfirm.Text = "확인";
            this.fsPictureBox1.Image = (Image) manager.GetObject("fsPictureBox1.Image");
            this.fsPictureBox1.Location = new Point(10, 15);
            this.fsPictureBox1.Margin = new Padding(3, 10, 3, 3);
            this.fsPictureBox1.Name = "fsPictureBox1";
            this.fsPictureBox1.Size = new Size(7, 11);
            this.fsPictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.fsPictureBox1.TabIndex = 0x2b;
            this.fsPictureBox1.TabStop = false;
            this.fsPanel3.Controls.Add(this.splCancel);
            this.fsPanel3.Dock = DockStyle.Bottom;
            this.fsPanel3.Location = new Point(0, 0x159);
            this.fsPanel3.Name = "fsPanel3";
            this.fsPanel3.Padding = new Padding(0, 0, 4, 0);
            this.fsPanel3.Size = new Size(0x1b0, 0x23);
            this.fsPanel3.TabIndex = 2;
            this.splCancel.BackColor = Color.Transparent;
            this.splCancel.Dock = DockStyle.Fill;
            this.splCancel.FixedPanel = FixedPanel.Panel2;
            this.splCancel.IsSplitterFixed = true;
            this.splCancel.Location = new Point(0, 0);
            this.splCancel.Name = "splCancel";
            this.splCancel.Panel1.Controls.Add(this.splNo);
            this.splCancel.Panel2.Controls.Add(this.btnCancel);
            this.splCancel.Panel2.Padding = new Padding(2, 3, 2, 7);
            this.splCancel.Size = new Size(0x1ac, 0x23);
            this.splCancel.SplitterDistance = 0x161;
            this.splCancel.SplitterWidth = 1;
            this.splCancel.TabIndex = 0;
            this.splNo.BackColor = Color.Transparent;
            this.splNo.Dock = DockStyle.Fill;
            this.splNo.FixedPanel = FixedPanel.Panel2;
            this.splNo.IsSplitterFixed = true;
            this.splNo.Location = new Point(0, 0);
            this.splNo.Name = "splNo";
            this.splNo.Panel1.Controls.Add(this.splYes);
            this.splNo.Panel2.Controls.Add(this.btnNo);
            this.splNo.Panel2.Padding = new Padding(2, 3, 2, 7);
            this.splNo.Size = new Size(0x161, 0x23);
            this.splNo.SplitterDistance = 278;
            this.splNo.SplitterWidth = 1;
            this.splNo.TabIndex = 0;
            this.splYes.BackColor = Color.Transparent;
            this.splYes.Dock = DockStyle.Fill;
            this.splYes.FixedPanel = FixedPanel.Panel2;
            this.splYes.IsSplitterFixed = true;
            this.splYes.Location = new Point(0, 0);
            this.splYes.Name = "splYes";
            this.splYes.Panel1.Controls.Add(this.fsPanel4);
            this.splYes.Panel2.Controls.Add(this.btnYes);
            this.splYes.Panel2.Padding = new Padding(2, 3, 2, 7);
            this.splYes.Size = new Size(278, 0x23);
            this.splYes.SplitterDistance = 0xcb;
            this.splYes.SplitterWidth = 1;
            this.splYes.TabIndex = 0;
            this.fsPanel4.Dock = DockStyle.Fill;
            this.fsPanel4.Location = new Point(0, 0);
            this.fsPanel4.Name = "fsPanel4";
            this.fsPanel4.Size = new Size(0xcb, 0x23);
            this.fsPanel4.TabIndex = 0;
            this.btnYes.CRUDType = null;
            this.btnYes.Dock = DockStyle.Fill;
            this.btnYes.FEnabled = true;
            this.btnYes.FlatAppearance.BorderColor = Color.FromArgb(0x92, 0xc0, 0xe0);
            this.btnYes.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x92, 0xc0, 0xe0);
            this.btnYes.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xcd, 230, 0xf7);
            this.btnYes.FlatStyle = FlatStyle.Flat;
            this.btnYes.ForeColor = Color.Black;
            this.btnYes.Location = new Point(2, 3);
            this.btnYes.Name = "btnYes";
            this.btnYes.OverImage = null;
            this.btnYes.Size = new Size(70, 0x19);
            this.btnYes.TabIndex = 0x12;
            this.btnYes.Text = "예 (Y)";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnNo.CRUDType = null;
            this.btnNo.Dock = DockStyle.Fill;
            this.btnNo.FEnabled = true;
            this.btnNo.FlatAppearance.BorderColor = Color.FromArgb(0x92, 0xc0, 0xe0);
            this.btnNo.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x92, 0xc0, 0xe0);
            this.btnNo.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xcd, 230, 0xf7);
            this.btnNo.FlatStyle = FlatStyle.Flat;
            this.btnNo.ForeColor = Color.Black;
            this.btnNo.Location = new Point(2, 3);
            this.btnNo.Name = "btnNo";
            this.btnNo.OverImage = null;
            this.btnNo.Size = new Size(70, 0x19);
            this.btnNo.TabIndex = 0x13;
            this.btnNo.Text = "아니요 (N)";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnCancel.CRUDType = null;
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.FEnabled = true;
            this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(0x92, 0xc0, 0xe0);
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(0x92, 0xc0, 0xe0);
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xcd, 230, 0xf7);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.Black;
            this.btnCancel.Location = new Point(2, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OverImage = null;
            this.btnCancel.Size = new Size(70, 0x19);
            this.btnCancel.TabIndex = 0x13;
            this.btnCancel.Text = "취소 (C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(7f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1b7, 0x1a0);
            base.ControlBox = false;
            base.Controls.Add(this.fsPanel1);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "MessageConfirm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "시스템 확인";
            base.TopMost = true;
            base.Controls.SetChildIndex(base.fsPanelMain, 0);
            base.Controls.SetChildIndex(this.fsPanel1, 0);
            base.fsPanelMain.ResumeLayout(false);
            base.fsSplitorMain.Panel2.ResumeLayout(false);
            base.fsSplitorMain.ResumeLayout(false);
            this.fsPanel1.ResumeLayout(false);
            this.fsPanel2.ResumeLayout(false);
            this.fsPanelTop.ResumeLayout(false);
            this.fsPanelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).EndInit();
            this.fsPanel3.ResumeLayout(false);
            this.splCancel.Panel1.ResumeLayout(false);
            this.splCancel.Panel2.ResumeLayout(false);
            this.splCancel.ResumeLayout(false);
            this.splNo.Panel1.ResumeLayout(false);
            this.splNo.Panel2.ResumeLayout(false);
            this.splNo.ResumeLayout(false);
            this.splYes.Panel1.ResumeLayout(false);
            this.splYes.Panel2.ResumeLayout(false);
            this.splYes.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public string Message
        {
            get
            {
                return this.lblConfirmMessage.Text;
            }
            set
            {
                this.lblConfirmMessage.Text = value;
            }
        }

        /// <summary>
        /// Reads and writes the same label as Message, so reading either one returns whichever text
        /// was assigned last.
        /// </summary>
        public string MessageDetail
        {
            get
            {
                return this.lblConfirmMessage.Text;
            }
            set
            {
                this.lblConfirmMessage.Text = value;
            }
        }

        /// <summary>
        /// Callable again to refresh the button and title texts after the language changes.
        /// </summary>
        public void ResourceSetting()
        {
            this.btnYes.Text = ResourceManager.GetString("Tool.Display.Common.Yes");
            this.btnNo.Text = ResourceManager.GetString("Tool.Display.Common.No");
            this.btnCancel.Text = ResourceManager.GetString("Tool.Display.Common.Cancel");
            this.lblConfirm.Text = ResourceManager.GetString("Tool.Display.Common.Confirm");
        }

        public MessageConfirm()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because it overwrites the designer's default
            // button and title texts with localized strings.
            this.ResourceSetting();
            this.btnYes.Click += new EventHandler(this.btnYes_Click);
            this.btnNo.Click += new EventHandler(this.btnNo_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // The base form's exit and minimize buttons are hidden so the dialog is answered
            // through Yes, No or Cancel.
            this.fsbtnExit.Visible = false;
            this.fsbtnMin.Visible = false;
        }

        /// <summary>
        /// The title is empty here.
        /// </summary>
        public MessageConfirm(string confirmMessage) : this(string.Empty, confirmMessage)
        {
        }

        /// <summary>
        /// The parameterless constructor runs first, so the controls and localized button texts
        /// exist before the message is set.
        /// </summary>
        public MessageConfirm(string title, string confirmMessage) : this()
        {
            this.Message = title;
            // Message and MessageDetail both write lblConfirmMessage, so the value assigned last,
            // confirmMessage, is the text shown.
            this.MessageDetail = confirmMessage;
        }

        /// <summary>
        /// Created lazily on first access with no locking, so read it from the UI thread. A form
        /// shown with ShowDialog is hidden rather than disposed on Close, which lets this shared
        /// instance be shown again.
        /// </summary>
        public static MessageConfirm Instance
        {
            get
            {
                // The parameterless constructor is used, so the message label keeps its designer
                // text until a caller sets Message.
                if (_Self == null)
                {
                    _Self = new MessageConfirm();
                }
                return _Self;
            }
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult already ends ShowDialog; Close also covers a
            // form shown with Show.
            base.DialogResult = DialogResult.No;
            base.Close();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            // Yes and Cancel follow the same pattern as No, each storing its own result before
            // closing.
            base.DialogResult = DialogResult.Yes;
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }
    }
}
