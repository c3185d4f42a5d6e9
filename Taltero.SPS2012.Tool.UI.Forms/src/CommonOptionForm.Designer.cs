namespace Taltero.SPS2012.Tool.UI.Forms
{
	partial class CommonOptionForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonOptionForm));
			this.lblPerform = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
			this.fsPictureBox2 = new Taltero.SPS2012.Tool.UI.Controls.FSPictureBox(this.components);
			this.fsPanel2 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
			this.btnCancel = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
			this.btnOk = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
			this.fsPanel1 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
			this.fsGroupBox4 = new Taltero.SPS2012.Tool.UI.Controls.FSGroupBox(this.components);
			this.cbxLang = new Taltero.SPS2012.Tool.UI.Controls.FSComboBox(this.components);
			this.lblLang = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
			this.fsGroupBox2 = new Taltero.SPS2012.Tool.UI.Controls.FSGroupBox(this.components);
			this.rdoMove = new Taltero.SPS2012.Tool.UI.Controls.FSRadioButton(this.components);
			this.rdoCopy = new Taltero.SPS2012.Tool.UI.Controls.FSRadioButton(this.components);
			this.lblDefaultAction = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
			this.fsPictureBox3 = new Taltero.SPS2012.Tool.UI.Controls.FSPictureBox(this.components);
			this.fsGroupBox1 = new Taltero.SPS2012.Tool.UI.Controls.FSGroupBox(this.components);
			this.cbxLogEnabled = new Taltero.SPS2012.Tool.UI.Controls.FSCheckBox(this.components);
			this.btnDefaultCompressedPath = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
			this.txtCompressedPath = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
			this.lblCompressPath = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
			this.fsPanel4 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
			this.btnDefaultFilterPath = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
			this.txtDefaultFilterPath = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
			this.lblFilterPath = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
			this.fsPanel3 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
			this.cbxLogFormat = new Taltero.SPS2012.Tool.UI.Controls.FSComboBox(this.components);
			this.btnLogPath = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
			this.txtLogPath = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
			this.lblLogPath = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
			this.lblDefaultPath = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
			this.fsPictureBox1 = new Taltero.SPS2012.Tool.UI.Controls.FSPictureBox(this.components);
			this.fsGroupBox3 = new Taltero.SPS2012.Tool.UI.Controls.FSGroupBox(this.components);
			this.rdoSelect = new Taltero.SPS2012.Tool.UI.Controls.FSRadioButton(this.components);
			this.rdoMulti = new Taltero.SPS2012.Tool.UI.Controls.FSRadioButton(this.components);
			this.rdoSingle = new Taltero.SPS2012.Tool.UI.Controls.FSRadioButton(this.components);
			this.fsPictureBox4 = new Taltero.SPS2012.Tool.UI.Controls.FSPictureBox(this.components);
			this.fsALL = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
			this.fsPanelMain.SuspendLayout();
			this.fsSplitorMain.Panel2.SuspendLayout();
			this.fsSplitorMain.SuspendLayout();
			this.fsPanelSub.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fsPictureBox2)).BeginInit();
			this.fsPanel2.SuspendLayout();
			this.fsPanel1.SuspendLayout();
			this.fsGroupBox4.SuspendLayout();
			this.fsGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fsPictureBox3)).BeginInit();
			this.fsGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).BeginInit();
			this.fsGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fsPictureBox4)).BeginInit();
			this.fsALL.SuspendLayout();
			this.SuspendLayout();
			// 
			// fsPanelMain
			// 
			this.fsPanelMain.Size = new System.Drawing.Size(484, 413);
			// 
			// fsSplitorMain
			// 
			this.fsSplitorMain.Size = new System.Drawing.Size(482, 411);
			// 
			// fsPanelSub
			// 
			this.fsPanelSub.Controls.Add(this.fsALL);
			this.fsPanelSub.Size = new System.Drawing.Size(472, 375);
			// 
			// lblPerform
			// 
			this.lblPerform.AutoSize = true;
			this.lblPerform.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lblPerform.ForeColor = System.Drawing.Color.FromArgb(93, 150, 203);
			this.lblPerform.Location = new System.Drawing.Point(25, 81);
			this.lblPerform.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblPerform.Name = "lblPerform";
			this.lblPerform.Size = new System.Drawing.Size(57, 12);
			this.lblPerform.TabIndex = 50;
			this.lblPerform.Text = "수행옵션";
			// 
			// fsPictureBox2
			// 
			this.fsPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox2.Image")));
			this.fsPictureBox2.Location = new System.Drawing.Point(15, 15);
			this.fsPictureBox2.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.fsPictureBox2.Name = "fsPictureBox2";
			this.fsPictureBox2.Size = new System.Drawing.Size(7, 11);
			this.fsPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.fsPictureBox2.TabIndex = 49;
			this.fsPictureBox2.TabStop = false;
			// 
			// fsPanel2
			// 
			this.fsPanel2.BackColor = System.Drawing.Color.White;
			this.fsPanel2.Controls.Add(this.btnCancel);
			this.fsPanel2.Controls.Add(this.btnOk);
			this.fsPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.fsPanel2.Location = new System.Drawing.Point(0, 338);
			this.fsPanel2.Name = "fsPanel2";
			this.fsPanel2.Size = new System.Drawing.Size(472, 37);
			this.fsPanel2.TabIndex = 51;
			// 
			// btnCancel
			// 
			this.btnCancel.CRUDType = null;
			this.btnCancel.FEnabled = true;
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ForeColor = System.Drawing.Color.Black;
			this.btnCancel.Location = new System.Drawing.Point(388, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.OverImage = null;
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "닫기";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.CRUDType = null;
			this.btnOk.FEnabled = true;
			this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.ForeColor = System.Drawing.Color.Black;
			this.btnOk.Location = new System.Drawing.Point(307, 6);
			this.btnOk.Name = "btnOk";
			this.btnOk.OverImage = null;
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 14;
			this.btnOk.Text = "확인";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// fsPanel1
			// 
			this.fsPanel1.BackColor = System.Drawing.Color.White;
			this.fsPanel1.Controls.Add(this.fsGroupBox4);
			this.fsPanel1.Controls.Add(this.lblLang);
			this.fsPanel1.Controls.Add(this.fsGroupBox2);
			this.fsPanel1.Controls.Add(this.lblDefaultAction);
			this.fsPanel1.Controls.Add(this.fsPictureBox3);
			this.fsPanel1.Controls.Add(this.fsGroupBox1);
			this.fsPanel1.Controls.Add(this.lblDefaultPath);
			this.fsPanel1.Controls.Add(this.fsPictureBox1);
			this.fsPanel1.Controls.Add(this.fsGroupBox3);
			this.fsPanel1.Controls.Add(this.fsPictureBox4);
			this.fsPanel1.Controls.Add(this.lblPerform);
			this.fsPanel1.Controls.Add(this.fsPictureBox2);
			this.fsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fsPanel1.Location = new System.Drawing.Point(0, 0);
			this.fsPanel1.Name = "fsPanel1";
			this.fsPanel1.Size = new System.Drawing.Size(472, 338);
			this.fsPanel1.TabIndex = 52;
			// 
			// fsGroupBox4
			// 
			this.fsGroupBox4.Controls.Add(this.cbxLang);
			this.fsGroupBox4.Cursor = System.Windows.Forms.Cursors.Default;
			this.fsGroupBox4.Location = new System.Drawing.Point(253, 27);
			this.fsGroupBox4.Name = "fsGroupBox4";
			this.fsGroupBox4.Selected = false;
			this.fsGroupBox4.Size = new System.Drawing.Size(211, 41);
			this.fsGroupBox4.TabIndex = 62;
			this.fsGroupBox4.TabStop = false;
			// 
			// cbxLang
			// 
			this.cbxLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxLang.FormattingEnabled = true;
			this.cbxLang.Items.AddRange(new object[] {
			"한국(한국어)",
			"US(English)"});
			this.cbxLang.Location = new System.Drawing.Point(6, 15);
			this.cbxLang.Name = "cbxLang";
			this.cbxLang.Size = new System.Drawing.Size(197, 20);
			this.cbxLang.TabIndex = 2;
			this.cbxLang.SelectionChangeCommitted += new System.EventHandler(this.cbxLang_SelectionChangeCommitted);
			// 
			// lblLang
			// 
			this.lblLang.AutoSize = true;
			this.lblLang.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lblLang.ForeColor = System.Drawing.Color.FromArgb(93, 150, 203);
			this.lblLang.Location = new System.Drawing.Point(263, 15);
			this.lblLang.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblLang.Name = "lblLang";
			this.lblLang.Size = new System.Drawing.Size(57, 12);
			this.lblLang.TabIndex = 61;
			this.lblLang.Text = "언어설정";
			// 
			// fsGroupBox2
			// 
			this.fsGroupBox2.Controls.Add(this.rdoMove);
			this.fsGroupBox2.Controls.Add(this.rdoCopy);
			this.fsGroupBox2.Cursor = System.Windows.Forms.Cursors.Default;
			this.fsGroupBox2.Location = new System.Drawing.Point(12, 27);
			this.fsGroupBox2.Name = "fsGroupBox2";
			this.fsGroupBox2.Selected = false;
			this.fsGroupBox2.Size = new System.Drawing.Size(234, 41);
			this.fsGroupBox2.TabIndex = 62;
			this.fsGroupBox2.TabStop = false;
			// 
			// rdoMove
			// 
			this.rdoMove.AutoSize = true;
			this.rdoMove.Location = new System.Drawing.Point(114, 15);
			this.rdoMove.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.rdoMove.Name = "rdoMove";
			this.rdoMove.Size = new System.Drawing.Size(47, 16);
			this.rdoMove.TabIndex = 1;
			this.rdoMove.Text = "이동";
			this.rdoMove.UseVisualStyleBackColor = true;
			// 
			// rdoCopy
			// 
			this.rdoCopy.AutoSize = true;
			this.rdoCopy.Checked = true;
			this.rdoCopy.Location = new System.Drawing.Point(14, 16);
			this.rdoCopy.Name = "rdoCopy";
			this.rdoCopy.Size = new System.Drawing.Size(47, 16);
			this.rdoCopy.TabIndex = 0;
			this.rdoCopy.TabStop = true;
			this.rdoCopy.Text = "복사";
			this.rdoCopy.UseVisualStyleBackColor = true;
			// 
			// lblDefaultAction
			// 
			this.lblDefaultAction.AutoSize = true;
			this.lblDefaultAction.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lblDefaultAction.ForeColor = System.Drawing.Color.FromArgb(93, 150, 203);
			this.lblDefaultAction.Location = new System.Drawing.Point(25, 15);
			this.lblDefaultAction.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblDefaultAction.Name = "lblDefaultAction";
			this.lblDefaultAction.Size = new System.Drawing.Size(57, 12);
			this.lblDefaultAction.TabIndex = 61;
			this.lblDefaultAction.Text = "기본액션";
			// 
			// fsPictureBox3
			// 
			this.fsPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox3.Image")));
			this.fsPictureBox3.Location = new System.Drawing.Point(15, 81);
			this.fsPictureBox3.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.fsPictureBox3.Name = "fsPictureBox3";
			this.fsPictureBox3.Size = new System.Drawing.Size(7, 11);
			this.fsPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.fsPictureBox3.TabIndex = 60;
			this.fsPictureBox3.TabStop = false;
			// 
			// fsGroupBox1
			// 
			this.fsGroupBox1.Controls.Add(this.cbxLogEnabled);
			this.fsGroupBox1.Controls.Add(this.btnDefaultCompressedPath);
			this.fsGroupBox1.Controls.Add(this.txtCompressedPath);
			this.fsGroupBox1.Controls.Add(this.lblCompressPath);
			this.fsGroupBox1.Controls.Add(this.fsPanel4);
			this.fsGroupBox1.Controls.Add(this.btnDefaultFilterPath);
			this.fsGroupBox1.Controls.Add(this.txtDefaultFilterPath);
			this.fsGroupBox1.Controls.Add(this.lblFilterPath);
			this.fsGroupBox1.Controls.Add(this.fsPanel3);
			this.fsGroupBox1.Controls.Add(this.cbxLogFormat);
			this.fsGroupBox1.Controls.Add(this.btnLogPath);
			this.fsGroupBox1.Controls.Add(this.txtLogPath);
			this.fsGroupBox1.Controls.Add(this.lblLogPath);
			this.fsGroupBox1.Cursor = System.Windows.Forms.Cursors.Default;
			this.fsGroupBox1.Location = new System.Drawing.Point(12, 161);
			this.fsGroupBox1.Name = "fsGroupBox1";
			this.fsGroupBox1.Selected = false;
			this.fsGroupBox1.Size = new System.Drawing.Size(452, 167);
			this.fsGroupBox1.TabIndex = 59;
			this.fsGroupBox1.TabStop = false;
			// 
			// cbxLogEnabled
			// 
			this.cbxLogEnabled.AutoSize = true;
			this.cbxLogEnabled.Checked = true;
			this.cbxLogEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxLogEnabled.Location = new System.Drawing.Point(195, 52);
			this.cbxLogEnabled.Name = "cbxLogEnabled";
			this.cbxLogEnabled.Size = new System.Drawing.Size(104, 16);
			this.cbxLogEnabled.TabIndex = 9;
			this.cbxLogEnabled.Text = "로그 파일 생성";
			this.cbxLogEnabled.UseVisualStyleBackColor = true;
			// 
			// btnDefaultCompressedPath
			// 
			this.btnDefaultCompressedPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDefaultCompressedPath.BackgroundImage")));
			this.btnDefaultCompressedPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnDefaultCompressedPath.CRUDType = null;
			this.btnDefaultCompressedPath.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDefaultCompressedPath.FEnabled = true;
			this.btnDefaultCompressedPath.FlatAppearance.BorderSize = 0;
			this.btnDefaultCompressedPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDefaultCompressedPath.ForeColor = System.Drawing.Color.Black;
			this.btnDefaultCompressedPath.Location = new System.Drawing.Point(423, 133);
			this.btnDefaultCompressedPath.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.btnDefaultCompressedPath.Name = "btnDefaultCompressedPath";
			this.btnDefaultCompressedPath.OverImage = ((System.Drawing.Image)(resources.GetObject("btnDefaultCompressedPath.OverImage")));
			this.btnDefaultCompressedPath.Size = new System.Drawing.Size(21, 16);
			this.btnDefaultCompressedPath.TabIndex = 13;
			this.btnDefaultCompressedPath.UseVisualStyleBackColor = true;
			this.btnDefaultCompressedPath.Click += new System.EventHandler(this.btnDefaultCompressedPath_Click);
			// 
			// txtCompressedPath
			// 
			this.txtCompressedPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompressedPath.IgnoreStringList = null;
			this.txtCompressedPath.Location = new System.Drawing.Point(70, 130);
			this.txtCompressedPath.MaxLength = 255;
			this.txtCompressedPath.Name = "txtCompressedPath";
			this.txtCompressedPath.Size = new System.Drawing.Size(350, 21);
			this.txtCompressedPath.TabIndex = 12;
			// 
			// lblCompressPath
			// 
			this.lblCompressPath.AutoSize = true;
			this.lblCompressPath.Location = new System.Drawing.Point(11, 133);
			this.lblCompressPath.Name = "lblCompressPath";
			this.lblCompressPath.Size = new System.Drawing.Size(53, 12);
			this.lblCompressPath.TabIndex = 70;
			this.lblCompressPath.Text = "압축경로";
			// 
			// fsPanel4
			// 
			this.fsPanel4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.fsPanel4.Location = new System.Drawing.Point(12, 119);
			this.fsPanel4.Name = "fsPanel4";
			this.fsPanel4.Size = new System.Drawing.Size(431, 1);
			this.fsPanel4.TabIndex = 69;
			// 
			// btnDefaultFilterPath
			// 
			this.btnDefaultFilterPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDefaultFilterPath.BackgroundImage")));
			this.btnDefaultFilterPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnDefaultFilterPath.CRUDType = null;
			this.btnDefaultFilterPath.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDefaultFilterPath.FEnabled = true;
			this.btnDefaultFilterPath.FlatAppearance.BorderSize = 0;
			this.btnDefaultFilterPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDefaultFilterPath.ForeColor = System.Drawing.Color.Black;
			this.btnDefaultFilterPath.Location = new System.Drawing.Point(423, 92);
			this.btnDefaultFilterPath.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.btnDefaultFilterPath.Name = "btnDefaultFilterPath";
			this.btnDefaultFilterPath.OverImage = ((System.Drawing.Image)(resources.GetObject("btnDefaultFilterPath.OverImage")));
			this.btnDefaultFilterPath.Size = new System.Drawing.Size(21, 16);
			this.btnDefaultFilterPath.TabIndex = 11;
			this.btnDefaultFilterPath.UseVisualStyleBackColor = true;
			this.btnDefaultFilterPath.Click += new System.EventHandler(this.btnDefaultFilterPath_Click);
			// 
			// txtDefaultFilterPath
			// 
			this.txtDefaultFilterPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDefaultFilterPath.IgnoreStringList = null;
			this.txtDefaultFilterPath.Location = new System.Drawing.Point(70, 89);
			this.txtDefaultFilterPath.MaxLength = 255;
			this.txtDefaultFilterPath.Name = "txtDefaultFilterPath";
			this.txtDefaultFilterPath.Size = new System.Drawing.Size(350, 21);
			this.txtDefaultFilterPath.TabIndex = 10;
			// 
			// lblFilterPath
			// 
			this.lblFilterPath.AutoSize = true;
			this.lblFilterPath.Location = new System.Drawing.Point(11, 92);
			this.lblFilterPath.Name = "lblFilterPath";
			this.lblFilterPath.Size = new System.Drawing.Size(53, 12);
			this.lblFilterPath.TabIndex = 65;
			this.lblFilterPath.Text = "필터경로";
			// 
			// fsPanel3
			// 
			this.fsPanel3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.fsPanel3.Location = new System.Drawing.Point(12, 76);
			this.fsPanel3.Name = "fsPanel3";
			this.fsPanel3.Size = new System.Drawing.Size(431, 1);
			this.fsPanel3.TabIndex = 64;
			// 
			// cbxLogFormat
			// 
			this.cbxLogFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxLogFormat.FormattingEnabled = true;
			this.cbxLogFormat.Items.AddRange(new object[] {
			"Log File (*.log)"});
			this.cbxLogFormat.Location = new System.Drawing.Point(70, 50);
			this.cbxLogFormat.Name = "cbxLogFormat";
			this.cbxLogFormat.Size = new System.Drawing.Size(119, 20);
			this.cbxLogFormat.TabIndex = 8;
			// 
			// btnLogPath
			// 
			this.btnLogPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLogPath.BackgroundImage")));
			this.btnLogPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnLogPath.CRUDType = null;
			this.btnLogPath.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnLogPath.FEnabled = true;
			this.btnLogPath.FlatAppearance.BorderSize = 0;
			this.btnLogPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLogPath.ForeColor = System.Drawing.Color.Black;
			this.btnLogPath.Location = new System.Drawing.Point(423, 21);
			this.btnLogPath.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.btnLogPath.Name = "btnLogPath";
			this.btnLogPath.OverImage = ((System.Drawing.Image)(resources.GetObject("btnLogPath.OverImage")));
			this.btnLogPath.Size = new System.Drawing.Size(21, 16);
			this.btnLogPath.TabIndex = 7;
			this.btnLogPath.UseVisualStyleBackColor = true;
			this.btnLogPath.Click += new System.EventHandler(this.btnLogPath_Click);
			// 
			// txtLogPath
			// 
			this.txtLogPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLogPath.IgnoreStringList = null;
			this.txtLogPath.Location = new System.Drawing.Point(70, 18);
			this.txtLogPath.MaxLength = 255;
			this.txtLogPath.Name = "txtLogPath";
			this.txtLogPath.Size = new System.Drawing.Size(350, 21);
			this.txtLogPath.TabIndex = 6;
			// 
			// lblLogPath
			// 
			this.lblLogPath.AutoSize = true;
			this.lblLogPath.Location = new System.Drawing.Point(11, 21);
			this.lblLogPath.Name = "lblLogPath";
			this.lblLogPath.Size = new System.Drawing.Size(53, 12);
			this.lblLogPath.TabIndex = 58;
			this.lblLogPath.Text = "로그경로";
			// 
			// lblDefaultPath
			// 
			this.lblDefaultPath.AutoSize = true;
			this.lblDefaultPath.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lblDefaultPath.ForeColor = System.Drawing.Color.FromArgb(93, 150, 203);
			this.lblDefaultPath.Location = new System.Drawing.Point(25, 149);
			this.lblDefaultPath.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
			this.lblDefaultPath.Name = "lblDefaultPath";
			this.lblDefaultPath.Size = new System.Drawing.Size(57, 12);
			this.lblDefaultPath.TabIndex = 57;
			this.lblDefaultPath.Text = "기본경로";
			// 
			// fsPictureBox1
			// 
			this.fsPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox1.Image")));
			this.fsPictureBox1.Location = new System.Drawing.Point(15, 148);
			this.fsPictureBox1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.fsPictureBox1.Name = "fsPictureBox1";
			this.fsPictureBox1.Size = new System.Drawing.Size(7, 11);
			this.fsPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.fsPictureBox1.TabIndex = 56;
			this.fsPictureBox1.TabStop = false;
			// 
			// fsGroupBox3
			// 
			this.fsGroupBox3.Controls.Add(this.rdoSelect);
			this.fsGroupBox3.Controls.Add(this.rdoMulti);
			this.fsGroupBox3.Controls.Add(this.rdoSingle);
			this.fsGroupBox3.Cursor = System.Windows.Forms.Cursors.Default;
			this.fsGroupBox3.Location = new System.Drawing.Point(12, 93);
			this.fsGroupBox3.Name = "fsGroupBox3";
			this.fsGroupBox3.Selected = false;
			this.fsGroupBox3.Size = new System.Drawing.Size(452, 42);
			this.fsGroupBox3.TabIndex = 55;
			this.fsGroupBox3.TabStop = false;
			// 
			// rdoSelect
			// 
			this.rdoSelect.AutoSize = true;
			this.rdoSelect.Checked = true;
			this.rdoSelect.Location = new System.Drawing.Point(205, 16);
			this.rdoSelect.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.rdoSelect.Name = "rdoSelect";
			this.rdoSelect.Size = new System.Drawing.Size(75, 16);
			this.rdoSelect.TabIndex = 5;
			this.rdoSelect.TabStop = true;
			this.rdoSelect.Text = "선택 처리";
			this.rdoSelect.UseVisualStyleBackColor = true;
			// 
			// rdoMulti
			// 
			this.rdoMulti.AutoSize = true;
			this.rdoMulti.Location = new System.Drawing.Point(114, 16);
			this.rdoMulti.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.rdoMulti.Name = "rdoMulti";
			this.rdoMulti.Size = new System.Drawing.Size(75, 16);
			this.rdoMulti.TabIndex = 4;
			this.rdoMulti.Text = "다중 처리";
			this.rdoMulti.UseVisualStyleBackColor = true;
			// 
			// rdoSingle
			// 
			this.rdoSingle.AutoSize = true;
			this.rdoSingle.Location = new System.Drawing.Point(14, 16);
			this.rdoSingle.Name = "rdoSingle";
			this.rdoSingle.Size = new System.Drawing.Size(87, 16);
			this.rdoSingle.TabIndex = 3;
			this.rdoSingle.Text = "순차적 처리";
			this.rdoSingle.UseVisualStyleBackColor = true;
			// 
			// fsPictureBox4
			// 
			this.fsPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox4.Image")));
			this.fsPictureBox4.Location = new System.Drawing.Point(253, 15);
			this.fsPictureBox4.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.fsPictureBox4.Name = "fsPictureBox4";
			this.fsPictureBox4.Size = new System.Drawing.Size(7, 11);
			this.fsPictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.fsPictureBox4.TabIndex = 49;
			this.fsPictureBox4.TabStop = false;
			// 
			// fsALL
			// 
			this.fsALL.Controls.Add(this.fsPanel1);
			this.fsALL.Controls.Add(this.fsPanel2);
			this.fsALL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fsALL.Location = new System.Drawing.Point(0, 0);
			this.fsALL.Name = "fsALL";
			this.fsALL.Size = new System.Drawing.Size(472, 375);
			this.fsALL.TabIndex = 53;
			// 
			// CommonOptionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(484, 413);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CommonOptionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.fsPanelMain.ResumeLayout(false);
			this.fsSplitorMain.Panel2.ResumeLayout(false);
			this.fsSplitorMain.ResumeLayout(false);
			this.fsPanelSub.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fsPictureBox2)).EndInit();
			this.fsPanel2.ResumeLayout(false);
			this.fsPanel1.ResumeLayout(false);
			this.fsPanel1.PerformLayout();
			this.fsGroupBox4.ResumeLayout(false);
			this.fsGroupBox2.ResumeLayout(false);
			this.fsGroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fsPictureBox3)).EndInit();
			this.fsGroupBox1.ResumeLayout(false);
			this.fsGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).EndInit();
			this.fsGroupBox3.ResumeLayout(false);
			this.fsGroupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fsPictureBox4)).EndInit();
			this.fsALL.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblPerform;
		private Taltero.SPS2012.Tool.UI.Controls.FSPictureBox fsPictureBox2;
		private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel2;
		private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel1;
		private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblDefaultPath;
		private Taltero.SPS2012.Tool.UI.Controls.FSPictureBox fsPictureBox1;
		private Taltero.SPS2012.Tool.UI.Controls.FSGroupBox fsGroupBox3;
		private Taltero.SPS2012.Tool.UI.Controls.FSGroupBox fsGroupBox1;
		private Taltero.SPS2012.Tool.UI.Controls.FSTextBox txtLogPath;
		private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblLogPath;
		private Taltero.SPS2012.Tool.UI.Controls.FSComboBox cbxLogFormat;
		private Taltero.SPS2012.Tool.UI.Controls.FSButton btnLogPath;
		private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel3;
		private Taltero.SPS2012.Tool.UI.Controls.FSButton btnDefaultCompressedPath;
		private Taltero.SPS2012.Tool.UI.Controls.FSTextBox txtCompressedPath;
		private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblCompressPath;
		private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel4;
		private Taltero.SPS2012.Tool.UI.Controls.FSButton btnDefaultFilterPath;
		private Taltero.SPS2012.Tool.UI.Controls.FSTextBox txtDefaultFilterPath;
		private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblFilterPath;
		private Taltero.SPS2012.Tool.UI.Controls.FSButton btnCancel;
		private Taltero.SPS2012.Tool.UI.Controls.FSButton btnOk;
		private Taltero.SPS2012.Tool.UI.Controls.FSGroupBox fsGroupBox2;
		private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblDefaultAction;
		private Taltero.SPS2012.Tool.UI.Controls.FSPictureBox fsPictureBox3;
		public Taltero.SPS2012.Tool.UI.Controls.FSRadioButton rdoMulti;
		public Taltero.SPS2012.Tool.UI.Controls.FSRadioButton rdoSingle;
		public Taltero.SPS2012.Tool.UI.Controls.FSRadioButton rdoMove;
		public Taltero.SPS2012.Tool.UI.Controls.FSRadioButton rdoCopy;
		private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsALL;
		public Taltero.SPS2012.Tool.UI.Controls.FSRadioButton rdoSelect;
		private Taltero.SPS2012.Tool.UI.Controls.FSCheckBox cbxLogEnabled;
		private Taltero.SPS2012.Tool.UI.Controls.FSGroupBox fsGroupBox4;
		private Taltero.SPS2012.Tool.UI.Controls.FSComboBox cbxLang;
		private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblLang;
		private Taltero.SPS2012.Tool.UI.Controls.FSPictureBox fsPictureBox4;
	}
}
