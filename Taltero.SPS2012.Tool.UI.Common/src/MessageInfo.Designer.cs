namespace Taltero.SPS2012.Tool.UI.Common
{
    partial class MessageInfo
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageInfo));
            this.fsALL = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.lblInfoMessage = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.fsPanel3 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.btnInfoDetail = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnInforConfirm = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.fsPanelTop = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.lblInformation = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.fsPictureBox1 = new Taltero.SPS2012.Tool.UI.Controls.FSPictureBox(this.components);
            this.fsPanel2 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.txtInfoDetail = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
            this.fsPanelMain.SuspendLayout();
            this.fsSplitorMain.Panel2.SuspendLayout();
            this.fsSplitorMain.SuspendLayout();
            this.fsALL.SuspendLayout();
            this.fsPanel3.SuspendLayout();
            this.fsPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).BeginInit();
            this.fsPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // fsPanelMain
            // 
            this.fsPanelMain.Size = new System.Drawing.Size(432, 465);
            // 
            // fsSplitorMain
            // 
            this.fsSplitorMain.Size = new System.Drawing.Size(430, 463);
            // 
            // fsPanelSub
            // 
            this.fsPanelSub.Size = new System.Drawing.Size(420, 427);
            // 
            // fsALL
            // 
            this.fsALL.BackColor = System.Drawing.Color.White;
            this.fsALL.Controls.Add(this.lblInfoMessage);
            this.fsALL.Controls.Add(this.fsPanel3);
            this.fsALL.Controls.Add(this.fsPanelTop);
            this.fsALL.Controls.Add(this.fsPanel2);
            this.fsALL.Location = new System.Drawing.Point(4, 33);
            this.fsALL.Name = "fsALL";
            this.fsALL.Size = new System.Drawing.Size(424, 430);
            this.fsALL.TabIndex = 5;
            // 
            // lblInfoMessage
            // 
            this.lblInfoMessage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblInfoMessage.Location = new System.Drawing.Point(3, 43);
            this.lblInfoMessage.Name = "lblInfoMessage";
            this.lblInfoMessage.Size = new System.Drawing.Size(418, 167);
            this.lblInfoMessage.TabIndex = 83;
            this.lblInfoMessage.Text = "정보 메시지";
            // 
            // fsPanel3
            // 
            this.fsPanel3.Controls.Add(this.btnInfoDetail);
            this.fsPanel3.Controls.Add(this.btnInforConfirm);
            this.fsPanel3.Location = new System.Drawing.Point(0, 214);
            this.fsPanel3.Name = "fsPanel3";
            this.fsPanel3.Size = new System.Drawing.Size(424, 34);
            this.fsPanel3.TabIndex = 84;
            // 
            // btnInfoDetail
            // 
            this.btnInfoDetail.CRUDType = null;
            this.btnInfoDetail.FEnabled = true;
            this.btnInfoDetail.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnInfoDetail.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnInfoDetail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            this.btnInfoDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInfoDetail.ForeColor = System.Drawing.Color.Black;
            this.btnInfoDetail.Location = new System.Drawing.Point(342, 5);
            this.btnInfoDetail.Name = "btnInfoDetail";
            this.btnInfoDetail.OverImage = null;
            this.btnInfoDetail.Size = new System.Drawing.Size(75, 23);
            this.btnInfoDetail.TabIndex = 19;
            this.btnInfoDetail.Text = "자세히 (D)";
            this.btnInfoDetail.UseVisualStyleBackColor = true;
            this.btnInfoDetail.Click += new System.EventHandler(this.btnInfoDetail_Click);
            // 
            // btnInforConfirm
            // 
            this.btnInforConfirm.CRUDType = null;
            this.btnInforConfirm.FEnabled = true;
            this.btnInforConfirm.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnInforConfirm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnInforConfirm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            this.btnInforConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInforConfirm.ForeColor = System.Drawing.Color.Black;
            this.btnInforConfirm.Location = new System.Drawing.Point(261, 5);
            this.btnInforConfirm.Name = "btnInforConfirm";
            this.btnInforConfirm.OverImage = null;
            this.btnInforConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnInforConfirm.TabIndex = 18;
            this.btnInforConfirm.Text = "확인 (Y)";
            this.btnInforConfirm.UseVisualStyleBackColor = true;
            this.btnInforConfirm.Click += new System.EventHandler(this.btnInforConfirm_Click);
            // 
            // fsPanelTop
            // 
            this.fsPanelTop.BackColor = System.Drawing.Color.White;
            this.fsPanelTop.Controls.Add(this.lblInformation);
            this.fsPanelTop.Controls.Add(this.fsPictureBox1);
            this.fsPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.fsPanelTop.Location = new System.Drawing.Point(0, 0);
            this.fsPanelTop.Name = "fsPanelTop";
            this.fsPanelTop.Size = new System.Drawing.Size(424, 41);
            this.fsPanelTop.TabIndex = 6;
            // 
            // lblInformation
            // 
            this.lblInformation.AutoSize = true;
            this.lblInformation.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblInformation.ForeColor = System.Drawing.Color.FromArgb(93, 150, 203);
            this.lblInformation.Location = new System.Drawing.Point(20, 15);
            this.lblInformation.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(31, 12);
            this.lblInformation.TabIndex = 44;
            this.lblInformation.Text = "정보";
            // 
            // fsPictureBox1
            // 
            this.fsPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox1.Image")));
            this.fsPictureBox1.Location = new System.Drawing.Point(10, 15);
            this.fsPictureBox1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.fsPictureBox1.Name = "fsPictureBox1";
            this.fsPictureBox1.Size = new System.Drawing.Size(7, 11);
            this.fsPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.fsPictureBox1.TabIndex = 43;
            this.fsPictureBox1.TabStop = false;
            // 
            // fsPanel2
            // 
            this.fsPanel2.Controls.Add(this.txtInfoDetail);
            this.fsPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fsPanel2.Location = new System.Drawing.Point(0, 248);
            this.fsPanel2.Name = "fsPanel2";
            this.fsPanel2.Size = new System.Drawing.Size(424, 182);
            this.fsPanel2.TabIndex = 2;
            // 
            // txtInfoDetail
            // 
            this.txtInfoDetail.BackColor = System.Drawing.Color.FromArgb(240, 245, 245);
            this.txtInfoDetail.IgnoreStringList = null;
            this.txtInfoDetail.Location = new System.Drawing.Point(3, 8);
            this.txtInfoDetail.Multiline = true;
            this.txtInfoDetail.Name = "txtInfoDetail";
            this.txtInfoDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInfoDetail.Size = new System.Drawing.Size(418, 167);
            this.txtInfoDetail.TabIndex = 82;
            this.txtInfoDetail.Text = "정보 상세 메시지";
            // 
            // MessageInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 465);
            this.Controls.Add(this.fsALL);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(432, 465);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(432, 288);
            this.Name = "MessageInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "시스템 정보";
            this.Controls.SetChildIndex(this.fsPanelMain, 0);
            this.Controls.SetChildIndex(this.fsALL, 0);
            this.fsPanelMain.ResumeLayout(false);
            this.fsSplitorMain.Panel2.ResumeLayout(false);
            this.fsSplitorMain.ResumeLayout(false);
            this.fsALL.ResumeLayout(false);
            this.fsPanel3.ResumeLayout(false);
            this.fsPanelTop.ResumeLayout(false);
            this.fsPanelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).EndInit();
            this.fsPanel2.ResumeLayout(false);
            this.fsPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanelTop;
        private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblInformation;
        private Taltero.SPS2012.Tool.UI.Controls.FSPictureBox fsPictureBox1;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel2;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsALL;
        private Taltero.SPS2012.Tool.UI.Controls.FSTextBox txtInfoDetail;
        private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblInfoMessage;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel3;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnInfoDetail;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnInforConfirm;
    }
}
