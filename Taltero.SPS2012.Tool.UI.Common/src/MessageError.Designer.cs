namespace Taltero.SPS2012.Tool.UI.Common
{
    partial class MessageError
    {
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
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageError));
            this.fsPanel1 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.lblErrorMessage = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.fsPanel3 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.btnErrorDetail = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnErrorConfirm = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.fsPanelTop = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.lblError = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.fsPictureBox1 = new Taltero.SPS2012.Tool.UI.Controls.FSPictureBox(this.components);
            this.fsPanel2 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.txtErrorDetail = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
            this.fsALL = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.fsPanelMain.SuspendLayout();
            this.fsSplitorMain.Panel2.SuspendLayout();
            this.fsSplitorMain.SuspendLayout();
            this.fsPanel1.SuspendLayout();
            this.fsPanel3.SuspendLayout();
            this.fsPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).BeginInit();
            this.fsPanel2.SuspendLayout();
            this.fsALL.SuspendLayout();
            this.SuspendLayout();
            // 
            // fsPanelMain
            // 
            this.fsPanelMain.Size = new System.Drawing.Size(435, 464);
            // 
            // fsSplitorMain
            // 
            this.fsSplitorMain.Size = new System.Drawing.Size(433, 462);
            // 
            // fsPanelSub
            // 
            this.fsPanelSub.Size = new System.Drawing.Size(423, 426);
            // 
            // fsPanel1
            // 
            this.fsPanel1.BackColor = System.Drawing.Color.White;
            this.fsPanel1.Controls.Add(this.lblErrorMessage);
            this.fsPanel1.Controls.Add(this.fsPanel3);
            this.fsPanel1.Controls.Add(this.fsPanelTop);
            this.fsPanel1.Controls.Add(this.fsPanel2);
            this.fsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsPanel1.Location = new System.Drawing.Point(0, 0);
            this.fsPanel1.Name = "fsPanel1";
            this.fsPanel1.Size = new System.Drawing.Size(426, 428);
            this.fsPanel1.TabIndex = 6;
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblErrorMessage.Location = new System.Drawing.Point(3, 43);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(418, 167);
            this.lblErrorMessage.TabIndex = 83;
            this.lblErrorMessage.Text = "오류 메시지";
            // 
            // fsPanel3
            // 
            this.fsPanel3.Controls.Add(this.btnErrorDetail);
            this.fsPanel3.Controls.Add(this.btnErrorConfirm);
            this.fsPanel3.Location = new System.Drawing.Point(0, 214);
            this.fsPanel3.Name = "fsPanel3";
            this.fsPanel3.Size = new System.Drawing.Size(424, 34);
            this.fsPanel3.TabIndex = 84;
            // 
            // btnErrorDetail
            // 
            this.btnErrorDetail.CRUDType = null;
            this.btnErrorDetail.FEnabled = true;
            this.btnErrorDetail.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnErrorDetail.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnErrorDetail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            this.btnErrorDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnErrorDetail.ForeColor = System.Drawing.Color.Black;
            this.btnErrorDetail.Location = new System.Drawing.Point(342, 5);
            this.btnErrorDetail.Name = "btnErrorDetail";
            this.btnErrorDetail.OverImage = null;
            this.btnErrorDetail.Size = new System.Drawing.Size(75, 23);
            this.btnErrorDetail.TabIndex = 19;
            this.btnErrorDetail.Text = "자세히 (D)";
            this.btnErrorDetail.UseVisualStyleBackColor = true;
            this.btnErrorDetail.Click += new System.EventHandler(this.btnErrorDetail_Click);
            // 
            // btnErrorConfirm
            // 
            this.btnErrorConfirm.CRUDType = null;
            this.btnErrorConfirm.FEnabled = true;
            this.btnErrorConfirm.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnErrorConfirm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnErrorConfirm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            this.btnErrorConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnErrorConfirm.ForeColor = System.Drawing.Color.Black;
            this.btnErrorConfirm.Location = new System.Drawing.Point(261, 5);
            this.btnErrorConfirm.Name = "btnErrorConfirm";
            this.btnErrorConfirm.OverImage = null;
            this.btnErrorConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnErrorConfirm.TabIndex = 18;
            this.btnErrorConfirm.Text = "확인 (Y)";
            this.btnErrorConfirm.UseVisualStyleBackColor = true;
            this.btnErrorConfirm.Click += new System.EventHandler(this.btnErrorConfirm_Click);
            // 
            // fsPanelTop
            // 
            this.fsPanelTop.BackColor = System.Drawing.Color.White;
            this.fsPanelTop.Controls.Add(this.lblError);
            this.fsPanelTop.Controls.Add(this.fsPictureBox1);
            this.fsPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.fsPanelTop.Location = new System.Drawing.Point(0, 0);
            this.fsPanelTop.Name = "fsPanelTop";
            this.fsPanelTop.Size = new System.Drawing.Size(426, 41);
            this.fsPanelTop.TabIndex = 6;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblError.ForeColor = System.Drawing.Color.FromArgb(93, 150, 203);
            this.lblError.Location = new System.Drawing.Point(20, 15);
            this.lblError.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(31, 12);
            this.lblError.TabIndex = 44;
            this.lblError.Text = "오류";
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
            this.fsPanel2.Controls.Add(this.txtErrorDetail);
            this.fsPanel2.Location = new System.Drawing.Point(0, 248);
            this.fsPanel2.Name = "fsPanel2";
            this.fsPanel2.Size = new System.Drawing.Size(426, 182);
            this.fsPanel2.TabIndex = 2;
            this.fsPanel2.Visible = false;
            // 
            // txtErrorDetail
            // 
            this.txtErrorDetail.BackColor = System.Drawing.Color.FromArgb(240, 245, 245);
            this.txtErrorDetail.IgnoreStringList = null;
            this.txtErrorDetail.Location = new System.Drawing.Point(3, 8);
            this.txtErrorDetail.Multiline = true;
            this.txtErrorDetail.Name = "txtErrorDetail";
            this.txtErrorDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtErrorDetail.Size = new System.Drawing.Size(418, 167);
            this.txtErrorDetail.TabIndex = 82;
            this.txtErrorDetail.Text = "오류 상세 메시지";
            // 
            // fsALL
            // 
            this.fsALL.BackColor = System.Drawing.Color.Black;
            this.fsALL.Controls.Add(this.fsPanel1);
            this.fsALL.Location = new System.Drawing.Point(5, 33);
            this.fsALL.Name = "fsALL";
            this.fsALL.Size = new System.Drawing.Size(426, 428);
            this.fsALL.TabIndex = 0;
            // 
            // MessageError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 464);
            this.Controls.Add(this.fsALL);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(435, 464);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(435, 288);
            this.Name = "MessageError";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "시스템 오류";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.fsPanelMain, 0);
            this.Controls.SetChildIndex(this.fsALL, 0);
            this.fsPanelMain.ResumeLayout(false);
            this.fsSplitorMain.Panel2.ResumeLayout(false);
            this.fsSplitorMain.ResumeLayout(false);
            this.fsPanel1.ResumeLayout(false);
            this.fsPanel3.ResumeLayout(false);
            this.fsPanelTop.ResumeLayout(false);
            this.fsPanelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).EndInit();
            this.fsPanel2.ResumeLayout(false);
            this.fsPanel2.PerformLayout();
            this.fsALL.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel1;
        private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblErrorMessage;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel3;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnErrorDetail;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnErrorConfirm;
        public Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanelTop;
        private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblError;
        private Taltero.SPS2012.Tool.UI.Controls.FSPictureBox fsPictureBox1;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel2;
        private Taltero.SPS2012.Tool.UI.Controls.FSTextBox txtErrorDetail;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsALL;
    }
}
