using Taltero.SPS2012.Tool.UI.Controls;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    partial class LoginForm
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.fsSplitContainer1 = new FSSplitContainer(this.components);
            this.fsSplitContainer2 = new FSSplitContainer(this.components);
            this.fsTabControl1 = new FSTabControl(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.fsPanel2 = new FSPanel(this.components);
            this.lblAccValidation = new FSLabel(this.components);
            this.fsPanel4 = new FSPanel(this.components);
            this.lblDescription = new FSLabel(this.components);
            this.btnOK = new FSButton(this.components);
            this.txtUserPW = new FSTextBox(this.components);
            this.txtUserID = new FSTextBox(this.components);
            this.fsPictureBox4 = new FSPictureBox(this.components);
            this.fsPictureBox1 = new FSPictureBox(this.components);
            this.fsPanel5 = new FSPanel(this.components);
            this.lblUrlValidation = new FSLabel(this.components);
            this.txtURL = new FSTextBox(this.components);
            this.fsPictureBox5 = new FSPictureBox(this.components);
            this.fsPictureBox6 = new FSPictureBox(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.fsPanel3 = new FSPanel(this.components);
            this.fsButton2 = new FSButton(this.components);
            this.fsButton1 = new FSButton(this.components);
            this.fsGroupBox2 = new FSGroupBox(this.components);
            this.fsLabel10 = new FSLabel(this.components);
            this.cbxLibrary = new FSComboBox(this.components);
            this.fsPictureBox2 = new FSPictureBox(this.components);
            this.fsLabel5 = new FSLabel(this.components);
            this.fsPanelRight = new FSPanel(this.components);
            this.fsSplitContainer1.Panel2.SuspendLayout();
            this.fsSplitContainer1.SuspendLayout();
            this.fsSplitContainer2.Panel1.SuspendLayout();
            this.fsSplitContainer2.Panel2.SuspendLayout();
            this.fsSplitContainer2.SuspendLayout();
            this.fsTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.fsPanel2.SuspendLayout();
            this.fsPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).BeginInit();
            this.fsPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox6)).BeginInit();
            this.fsPanel3.SuspendLayout();
            this.fsGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox2)).BeginInit();
            this.fsPanelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // fsSplitContainer1
            // 
            this.fsSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.fsSplitContainer1.IsSplitterFixed = true;
            this.fsSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.fsSplitContainer1.Name = "fsSplitContainer1";
            this.fsSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // fsSplitContainer1.Panel2
            // 
            this.fsSplitContainer1.Panel2.Controls.Add(this.fsSplitContainer2);
            this.fsSplitContainer1.Size = new System.Drawing.Size(486, 487);
            this.fsSplitContainer1.SplitterDistance = 62;
            this.fsSplitContainer1.SplitterWidth = 1;
            this.fsSplitContainer1.TabIndex = 0;
            // 
            // fsSplitContainer2
            // 
            this.fsSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsSplitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.fsSplitContainer2.IsSplitterFixed = true;
            this.fsSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.fsSplitContainer2.Name = "fsSplitContainer2";
            this.fsSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // fsSplitContainer2.Panel1
            // 
            this.fsSplitContainer2.Panel1.Controls.Add(this.fsTabControl1);
            // 
            // fsSplitContainer2.Panel2
            // 
            this.fsSplitContainer2.Panel2.Controls.Add(this.fsPanel3);
            this.fsSplitContainer2.Size = new System.Drawing.Size(486, 424);
            this.fsSplitContainer2.SplitterDistance = 372;
            this.fsSplitContainer2.SplitterWidth = 1;
            this.fsSplitContainer2.TabIndex = 0;
            // 
            // fsTabControl1
            // 
            this.fsTabControl1.Controls.Add(this.tabPage1);
            this.fsTabControl1.Controls.Add(this.tabPage3);
            this.fsTabControl1.Location = new System.Drawing.Point(0, 0);
            this.fsTabControl1.Name = "fsTabControl1";
            this.fsTabControl1.SelectedIndex = 0;
            this.fsTabControl1.Size = new System.Drawing.Size(486, 372);
            this.fsTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.fsPanel2);
            this.tabPage1.Controls.Add(this.fsPanel5);
            this.tabPage1.Controls.Add(this.fsPanelRight);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(478, 346);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "쉐어포인트";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // fsPanel2
            // 
            this.fsPanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fsPanel2.BackgroundImage")));
            this.fsPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.fsPanel2.Controls.Add(this.lblAccValidation);
            this.fsPanel2.Controls.Add(this.fsPanel4);
            this.fsPanel2.Controls.Add(this.btnOK);
            this.fsPanel2.Controls.Add(this.txtUserPW);
            this.fsPanel2.Controls.Add(this.txtUserID);
            this.fsPanel2.Controls.Add(this.fsPictureBox4);
            this.fsPanel2.Controls.Add(this.fsPictureBox1);
            this.fsPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsPanel2.Location = new System.Drawing.Point(3, 89);
            this.fsPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.fsPanel2.Name = "fsPanel2";
            this.fsPanel2.Padding = new System.Windows.Forms.Padding(10);
            this.fsPanel2.Size = new System.Drawing.Size(472, 156);
            this.fsPanel2.TabIndex = 4;
            // 
            // lblAccValidation
            // 
            this.lblAccValidation.AutoSize = true;
            this.lblAccValidation.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblAccValidation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAccValidation.Location = new System.Drawing.Point(228, 16);
            this.lblAccValidation.Name = "lblAccValidation";
            this.lblAccValidation.Size = new System.Drawing.Size(131, 11);
            this.lblAccValidation.TabIndex = 42;
            this.lblAccValidation.Text = "(계정정보 유효성 메세지)";
            // 
            // fsPanel4
            // 
            this.fsPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fsPanel4.Controls.Add(this.lblDescription);
            this.fsPanel4.Location = new System.Drawing.Point(175, 94);
            this.fsPanel4.Name = "fsPanel4";
            this.fsPanel4.Size = new System.Drawing.Size(269, 47);
            this.fsPanel4.TabIndex = 16;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblDescription.Location = new System.Drawing.Point(14, 10);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(140, 11);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "로그인 관련 설명이 나온다.";
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOK.CRUDType = null;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(394, 34);
            this.btnOK.OverImage = ((System.Drawing.Image)(resources.GetObject("btnOK.MouseOverImage")));
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(50, 46);
            this.btnOK.TabIndex = 15;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtUserPW
            // 
            this.txtUserPW.Location = new System.Drawing.Point(227, 61);
            this.txtUserPW.Name = "txtUserPW";
            this.txtUserPW.PasswordChar = '*';
            this.txtUserPW.Size = new System.Drawing.Size(161, 21);
            this.txtUserPW.TabIndex = 14;
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(227, 34);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(161, 21);
            this.txtUserID.TabIndex = 13;
            // 
            // fsPictureBox4
            // 
            this.fsPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox4.Image")));
            this.fsPictureBox4.Location = new System.Drawing.Point(175, 64);
            this.fsPictureBox4.Name = "fsPictureBox4";
            this.fsPictureBox4.Size = new System.Drawing.Size(46, 15);
            this.fsPictureBox4.TabIndex = 12;
            this.fsPictureBox4.TabStop = false;
            // 
            // fsPictureBox1
            // 
            this.fsPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox1.Image")));
            this.fsPictureBox1.Location = new System.Drawing.Point(175, 37);
            this.fsPictureBox1.Name = "fsPictureBox1";
            this.fsPictureBox1.Size = new System.Drawing.Size(46, 15);
            this.fsPictureBox1.TabIndex = 11;
            this.fsPictureBox1.TabStop = false;
            // 
            // fsPanel5
            // 
            this.fsPanel5.Controls.Add(this.lblUrlValidation);
            this.fsPanel5.Controls.Add(this.txtURL);
            this.fsPanel5.Controls.Add(this.fsPictureBox5);
            this.fsPanel5.Controls.Add(this.fsPictureBox6);
            this.fsPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.fsPanel5.Location = new System.Drawing.Point(3, 3);
            this.fsPanel5.Name = "fsPanel5";
            this.fsPanel5.Size = new System.Drawing.Size(472, 86);
            this.fsPanel5.TabIndex = 6;
            // 
            // lblUrlValidation
            // 
            this.lblUrlValidation.AutoSize = true;
            this.lblUrlValidation.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblUrlValidation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblUrlValidation.Location = new System.Drawing.Point(331, 71);
            this.lblUrlValidation.Name = "lblUrlValidation";
            this.lblUrlValidation.Size = new System.Drawing.Size(131, 11);
            this.lblUrlValidation.TabIndex = 41;
            this.lblUrlValidation.Text = "(URL주소 유효성 메세지)";
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(115, 45);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(347, 21);
            this.txtURL.TabIndex = 11;
            // 
            // fsPictureBox5
            // 
            this.fsPictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox5.Image")));
            this.fsPictureBox5.Location = new System.Drawing.Point(12, 46);
            this.fsPictureBox5.Name = "fsPictureBox5";
            this.fsPictureBox5.Size = new System.Drawing.Size(98, 16);
            this.fsPictureBox5.TabIndex = 10;
            this.fsPictureBox5.TabStop = false;
            // 
            // fsPictureBox6
            // 
            this.fsPictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox6.Image")));
            this.fsPictureBox6.Location = new System.Drawing.Point(12, 12);
            this.fsPictureBox6.Name = "fsPictureBox6";
            this.fsPictureBox6.Size = new System.Drawing.Size(120, 24);
            this.fsPictureBox6.TabIndex = 9;
            this.fsPictureBox6.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(478, 346);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "FTP서버";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // fsPanel3
            // 
            this.fsPanel3.Controls.Add(this.fsButton2);
            this.fsPanel3.Controls.Add(this.fsButton1);
            this.fsPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsPanel3.Location = new System.Drawing.Point(0, 0);
            this.fsPanel3.Name = "fsPanel3";
            this.fsPanel3.Size = new System.Drawing.Size(486, 51);
            this.fsPanel3.TabIndex = 0;
            // 
            // fsButton2
            // 
            this.fsButton2.CRUDType = null;
            this.fsButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(192)))), ((int)(((byte)(224)))));
            this.fsButton2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(192)))), ((int)(((byte)(224)))));
            this.fsButton2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.fsButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fsButton2.ForeColor = System.Drawing.Color.Black;
            this.fsButton2.Location = new System.Drawing.Point(404, 12);
            this.fsButton2.OverImage = null;
            this.fsButton2.Name = "fsButton2";
            this.fsButton2.Size = new System.Drawing.Size(75, 23);
            this.fsButton2.TabIndex = 17;
            this.fsButton2.Text = "취소";
            this.fsButton2.UseVisualStyleBackColor = true;
            this.fsButton2.Click += new System.EventHandler(this.fsbtnExit_Click);
            // 
            // fsButton1
            // 
            this.fsButton1.CRUDType = null;
            this.fsButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(192)))), ((int)(((byte)(224)))));
            this.fsButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(192)))), ((int)(((byte)(224)))));
            this.fsButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.fsButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fsButton1.ForeColor = System.Drawing.Color.Black;
            this.fsButton1.Location = new System.Drawing.Point(323, 12);
            this.fsButton1.OverImage = null;
            this.fsButton1.Name = "fsButton1";
            this.fsButton1.Size = new System.Drawing.Size(75, 23);
            this.fsButton1.TabIndex = 17;
            this.fsButton1.Text = "확인";
            this.fsButton1.UseVisualStyleBackColor = true;
            this.fsButton1.Click += new System.EventHandler(this.fsbtnExit_Click);
            // 
            // fsGroupBox2
            // 
            this.fsGroupBox2.Controls.Add(this.cbxLibrary);
            this.fsGroupBox2.Controls.Add(this.fsLabel10);
            this.fsGroupBox2.Cursor = System.Windows.Forms.Cursors.Default;
            this.fsGroupBox2.Location = new System.Drawing.Point(7, 21);
            this.fsGroupBox2.Name = "fsGroupBox2";
            this.fsGroupBox2.Selected = false;
            this.fsGroupBox2.Size = new System.Drawing.Size(455, 64);
            this.fsGroupBox2.TabIndex = 10;
            this.fsGroupBox2.TabStop = false;
            // 
            // fsLabel10
            // 
            this.fsLabel10.AutoSize = true;
            this.fsLabel10.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.fsLabel10.Location = new System.Drawing.Point(9, 16);
            this.fsLabel10.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.fsLabel10.Name = "fsLabel10";
            this.fsLabel10.Size = new System.Drawing.Size(101, 12);
            this.fsLabel10.TabIndex = 4;
            this.fsLabel10.Text = "라이브러리 선택";
            // 
            // cbxLibrary
            // 
            this.cbxLibrary.FormattingEnabled = true;
            this.cbxLibrary.Location = new System.Drawing.Point(6, 31);
            this.cbxLibrary.Name = "cbxLibrary";
            this.cbxLibrary.Size = new System.Drawing.Size(443, 20);
            this.cbxLibrary.TabIndex = 5;
            // 
            // fsPictureBox2
            // 
            this.fsPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox2.Image")));
            this.fsPictureBox2.Location = new System.Drawing.Point(10, 10);
            this.fsPictureBox2.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.fsPictureBox2.Name = "fsPictureBox2";
            this.fsPictureBox2.Size = new System.Drawing.Size(7, 11);
            this.fsPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.fsPictureBox2.TabIndex = 8;
            this.fsPictureBox2.TabStop = false;
            // 
            // fsLabel5
            // 
            this.fsLabel5.AutoSize = true;
            this.fsLabel5.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.fsLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(150)))), ((int)(((byte)(203)))));
            this.fsLabel5.Location = new System.Drawing.Point(20, 10);
            this.fsLabel5.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.fsLabel5.Name = "fsLabel5";
            this.fsLabel5.Size = new System.Drawing.Size(83, 12);
            this.fsLabel5.TabIndex = 9;
            this.fsLabel5.Text = "드라이브선택";
            // 
            // fsPanelRight
            // 
            this.fsPanelRight.BackColor = System.Drawing.Color.White;
            this.fsPanelRight.Controls.Add(this.fsLabel5);
            this.fsPanelRight.Controls.Add(this.fsPictureBox2);
            this.fsPanelRight.Controls.Add(this.fsGroupBox2);
            this.fsPanelRight.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fsPanelRight.Location = new System.Drawing.Point(3, 245);
            this.fsPanelRight.Name = "fsPanelRight";
            this.fsPanelRight.Size = new System.Drawing.Size(472, 98);
            this.fsPanelRight.TabIndex = 3;
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 525);
            this.fsPanelSub.Controls.Add(this.fsSplitContainer1);
            this.Name = "LoginForm";
            this.Text = "LoginForm";
            this.fsSplitContainer1.Panel2.ResumeLayout(false);
            this.fsSplitContainer1.ResumeLayout(false);
            this.fsSplitContainer2.Panel1.ResumeLayout(false);
            this.fsSplitContainer2.Panel2.ResumeLayout(false);
            this.fsSplitContainer2.ResumeLayout(false);
            this.fsTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.fsPanel2.ResumeLayout(false);
            this.fsPanel2.PerformLayout();
            this.fsPanel4.ResumeLayout(false);
            this.fsPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).EndInit();
            this.fsPanel5.ResumeLayout(false);
            this.fsPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox6)).EndInit();
            this.fsPanel3.ResumeLayout(false);
            this.fsGroupBox2.ResumeLayout(false);
            this.fsGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox2)).EndInit();
            this.fsPanelRight.ResumeLayout(false);
            this.fsPanelRight.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private FSSplitContainer fsSplitContainer1;
        private FSSplitContainer fsSplitContainer2;
        private FSPanel fsPanel3;
        private FSButton fsButton2;
        private FSButton fsButton1;
        private FSTabControl fsTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private FSPanel fsPanel2;
        private FSLabel lblAccValidation;
        private FSPanel fsPanel4;
        private FSLabel lblDescription;
        private FSButton btnOK;
        private FSTextBox txtUserPW;
        public FSTextBox txtUserID;
        private FSPictureBox fsPictureBox4;
        private FSPictureBox fsPictureBox1;
        private FSPanel fsPanel5;
        private FSLabel lblUrlValidation;
        public FSTextBox txtURL;
        private FSPictureBox fsPictureBox5;
        private FSPictureBox fsPictureBox6;
        private System.Windows.Forms.TabPage tabPage3;
        private FSPanel fsPanelRight;
        private FSLabel fsLabel5;
        private FSPictureBox fsPictureBox2;
        private FSGroupBox fsGroupBox2;
        private FSComboBox cbxLibrary;
        private FSLabel fsLabel10;



    }
}
