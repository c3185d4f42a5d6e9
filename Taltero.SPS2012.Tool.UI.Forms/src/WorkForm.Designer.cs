namespace Taltero.SPS2012.Tool.UI.Forms
{
	partial class WorkForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkForm));
			this.fsALL = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
			this.fsPanel1 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
			this.lblWorkName = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
			this.txtWorkName = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
			this.lblSourcePath = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
			this.txtSourcePath = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
			this.btnSourcePath = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
			this.lblDestPath = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
			this.txtDestPath = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
			this.btnDestPath = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
			this.cbxLogEnabled = new Taltero.SPS2012.Tool.UI.Controls.FSCheckBox(this.components);
			this.lblRuleList = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
			this.clbxRuleList = new Taltero.SPS2012.Tool.UI.Controls.FSCheckedListBox(this.components);
			this.btnAdd = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
			this.btnModify = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
			this.btnDelete = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
			this.fsPanel2 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
			this.btnOk = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
			this.btnCancel = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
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
			this.fsPanelMain.Size = new System.Drawing.Size(484, 443);
			// 
			// fsSplitorMain
			// 
			this.fsSplitorMain.Size = new System.Drawing.Size(482, 441);
			// 
			// fsPanelSub
			// 
			this.fsPanelSub.Controls.Add(this.fsALL);
			this.fsPanelSub.Size = new System.Drawing.Size(472, 405);
			// 
			// fsALL
			// 
			this.fsALL.BackColor = System.Drawing.Color.White;
			this.fsALL.Controls.Add(this.fsPanel1);
			this.fsALL.Controls.Add(this.fsPanel2);
			this.fsALL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fsALL.Location = new System.Drawing.Point(0, 0);
			this.fsALL.Name = "fsALL";
			this.fsALL.Size = new System.Drawing.Size(472, 405);
			this.fsALL.TabIndex = 0;
			// 
			// fsPanel1
			// 
			this.fsPanel1.BackColor = System.Drawing.Color.White;
			this.fsPanel1.Controls.Add(this.lblWorkName);
			this.fsPanel1.Controls.Add(this.txtWorkName);
			this.fsPanel1.Controls.Add(this.lblSourcePath);
			this.fsPanel1.Controls.Add(this.txtSourcePath);
			this.fsPanel1.Controls.Add(this.btnSourcePath);
			this.fsPanel1.Controls.Add(this.lblDestPath);
			this.fsPanel1.Controls.Add(this.txtDestPath);
			this.fsPanel1.Controls.Add(this.btnDestPath);
			this.fsPanel1.Controls.Add(this.cbxLogEnabled);
			this.fsPanel1.Controls.Add(this.lblRuleList);
			this.fsPanel1.Controls.Add(this.clbxRuleList);
			this.fsPanel1.Controls.Add(this.btnAdd);
			this.fsPanel1.Controls.Add(this.btnModify);
			this.fsPanel1.Controls.Add(this.btnDelete);
			this.fsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fsPanel1.Location = new System.Drawing.Point(0, 0);
			this.fsPanel1.Name = "fsPanel1";
			this.fsPanel1.Size = new System.Drawing.Size(472, 368);
			this.fsPanel1.TabIndex = 0;
			// 
			// lblWorkName
			// 
			this.lblWorkName.AutoSize = true;
			this.lblWorkName.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lblWorkName.ForeColor = System.Drawing.Color.FromArgb(93, 150, 203);
			this.lblWorkName.Location = new System.Drawing.Point(12, 18);
			this.lblWorkName.Name = "lblWorkName";
			this.lblWorkName.Size = new System.Drawing.Size(44, 12);
			this.lblWorkName.TabIndex = 20;
			this.lblWorkName.Text = "작업명";
			// 
			// txtWorkName
			// 
			this.txtWorkName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWorkName.IgnoreStringList = null;
			this.txtWorkName.Location = new System.Drawing.Point(100, 15);
			this.txtWorkName.MaxLength = 100;
			this.txtWorkName.Name = "txtWorkName";
			this.txtWorkName.Size = new System.Drawing.Size(356, 21);
			this.txtWorkName.TabIndex = 1;
			// 
			// lblSourcePath
			// 
			this.lblSourcePath.AutoSize = true;
			this.lblSourcePath.Location = new System.Drawing.Point(12, 51);
			this.lblSourcePath.Name = "lblSourcePath";
			this.lblSourcePath.Size = new System.Drawing.Size(53, 12);
			this.lblSourcePath.TabIndex = 21;
			this.lblSourcePath.Text = "원본경로";
			// 
			// txtSourcePath
			// 
			this.txtSourcePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSourcePath.IgnoreStringList = null;
			this.txtSourcePath.Location = new System.Drawing.Point(100, 48);
			this.txtSourcePath.MaxLength = 255;
			this.txtSourcePath.Name = "txtSourcePath";
			this.txtSourcePath.Size = new System.Drawing.Size(329, 21);
			this.txtSourcePath.TabIndex = 2;
			// 
			// btnSourcePath
			// 
			this.btnSourcePath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSourcePath.BackgroundImage")));
			this.btnSourcePath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnSourcePath.CRUDType = null;
			this.btnSourcePath.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSourcePath.FEnabled = true;
			this.btnSourcePath.FlatAppearance.BorderSize = 0;
			this.btnSourcePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSourcePath.Location = new System.Drawing.Point(435, 51);
			this.btnSourcePath.Name = "btnSourcePath";
			this.btnSourcePath.OverImage = ((System.Drawing.Image)(resources.GetObject("btnSourcePath.OverImage")));
			this.btnSourcePath.Size = new System.Drawing.Size(21, 16);
			this.btnSourcePath.TabIndex = 3;
			this.btnSourcePath.UseVisualStyleBackColor = true;
			this.btnSourcePath.Click += new System.EventHandler(this.btnSourcePath_Click);
			// 
			// lblDestPath
			// 
			this.lblDestPath.AutoSize = true;
			this.lblDestPath.Location = new System.Drawing.Point(12, 84);
			this.lblDestPath.Name = "lblDestPath";
			this.lblDestPath.Size = new System.Drawing.Size(53, 12);
			this.lblDestPath.TabIndex = 22;
			this.lblDestPath.Text = "대상경로";
			// 
			// txtDestPath
			// 
			this.txtDestPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDestPath.IgnoreStringList = null;
			this.txtDestPath.Location = new System.Drawing.Point(100, 81);
			this.txtDestPath.MaxLength = 255;
			this.txtDestPath.Name = "txtDestPath";
			this.txtDestPath.Size = new System.Drawing.Size(329, 21);
			this.txtDestPath.TabIndex = 4;
			// 
			// btnDestPath
			// 
			this.btnDestPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDestPath.BackgroundImage")));
			this.btnDestPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnDestPath.CRUDType = null;
			this.btnDestPath.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDestPath.FEnabled = true;
			this.btnDestPath.FlatAppearance.BorderSize = 0;
			this.btnDestPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDestPath.Location = new System.Drawing.Point(435, 84);
			this.btnDestPath.Name = "btnDestPath";
			this.btnDestPath.OverImage = ((System.Drawing.Image)(resources.GetObject("btnDestPath.OverImage")));
			this.btnDestPath.Size = new System.Drawing.Size(21, 16);
			this.btnDestPath.TabIndex = 5;
			this.btnDestPath.UseVisualStyleBackColor = true;
			this.btnDestPath.Click += new System.EventHandler(this.btnDestPath_Click);
			// 
			// cbxLogEnabled
			// 
			this.cbxLogEnabled.AutoSize = true;
			this.cbxLogEnabled.Checked = true;
			this.cbxLogEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxLogEnabled.Location = new System.Drawing.Point(100, 112);
			this.cbxLogEnabled.Name = "cbxLogEnabled";
			this.cbxLogEnabled.Size = new System.Drawing.Size(104, 16);
			this.cbxLogEnabled.TabIndex = 6;
			this.cbxLogEnabled.Text = "로그 파일 생성";
			this.cbxLogEnabled.UseVisualStyleBackColor = true;
			// 
			// lblRuleList
			// 
			this.lblRuleList.AutoSize = true;
			this.lblRuleList.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lblRuleList.ForeColor = System.Drawing.Color.FromArgb(93, 150, 203);
			this.lblRuleList.Location = new System.Drawing.Point(12, 142);
			this.lblRuleList.Name = "lblRuleList";
			this.lblRuleList.Size = new System.Drawing.Size(57, 12);
			this.lblRuleList.TabIndex = 23;
			this.lblRuleList.Text = "규칙 목록";
			// 
			// clbxRuleList
			// 
			this.clbxRuleList.CheckOnClick = true;
			this.clbxRuleList.FormattingEnabled = true;
			this.clbxRuleList.Location = new System.Drawing.Point(14, 162);
			this.clbxRuleList.Name = "clbxRuleList";
			this.clbxRuleList.Size = new System.Drawing.Size(442, 164);
			this.clbxRuleList.TabIndex = 7;
			this.clbxRuleList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbxRuleList_ItemCheck);
			// 
			// btnAdd
			// 
			this.btnAdd.CRUDType = null;
			this.btnAdd.FEnabled = true;
			this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAdd.Location = new System.Drawing.Point(218, 334);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.OverImage = null;
			this.btnAdd.Size = new System.Drawing.Size(94, 23);
			this.btnAdd.TabIndex = 8;
			this.btnAdd.Text = "규칙 만들기";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnModify
			// 
			this.btnModify.CRUDType = null;
			this.btnModify.FEnabled = true;
			this.btnModify.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnModify.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnModify.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
			this.btnModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnModify.Location = new System.Drawing.Point(318, 334);
			this.btnModify.Name = "btnModify";
			this.btnModify.OverImage = null;
			this.btnModify.Size = new System.Drawing.Size(66, 23);
			this.btnModify.TabIndex = 9;
			this.btnModify.Text = "수정";
			this.btnModify.UseVisualStyleBackColor = true;
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.CRUDType = null;
			this.btnDelete.FEnabled = true;
			this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDelete.Location = new System.Drawing.Point(390, 334);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.OverImage = null;
			this.btnDelete.Size = new System.Drawing.Size(66, 23);
			this.btnDelete.TabIndex = 10;
			this.btnDelete.Text = "삭제";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// fsPanel2
			// 
			this.fsPanel2.BackColor = System.Drawing.Color.White;
			this.fsPanel2.Controls.Add(this.btnCancel);
			this.fsPanel2.Controls.Add(this.btnOk);
			this.fsPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.fsPanel2.Location = new System.Drawing.Point(0, 368);
			this.fsPanel2.Name = "fsPanel2";
			this.fsPanel2.Size = new System.Drawing.Size(472, 37);
			this.fsPanel2.TabIndex = 1;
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
			this.btnOk.Location = new System.Drawing.Point(300, 6);
			this.btnOk.Name = "btnOk";
			this.btnOk.OverImage = null;
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 11;
			this.btnOk.Text = "확인";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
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
			this.btnCancel.Location = new System.Drawing.Point(381, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.OverImage = null;
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "취소";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// WorkForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(484, 443);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "WorkForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.fsPanelMain.ResumeLayout(false);
			this.fsSplitorMain.Panel2.ResumeLayout(false);
			this.fsSplitorMain.ResumeLayout(false);
			this.fsPanelSub.ResumeLayout(false);
			this.fsALL.ResumeLayout(false);
			this.fsPanel1.ResumeLayout(false);
			this.fsPanel1.PerformLayout();
			this.fsPanel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsALL;
		private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel1;
		private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel2;
		private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblWorkName;
		public Taltero.SPS2012.Tool.UI.Controls.FSTextBox txtWorkName;
		private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblSourcePath;
		private Taltero.SPS2012.Tool.UI.Controls.FSTextBox txtSourcePath;
		private Taltero.SPS2012.Tool.UI.Controls.FSButton btnSourcePath;
		private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblDestPath;
		private Taltero.SPS2012.Tool.UI.Controls.FSTextBox txtDestPath;
		private Taltero.SPS2012.Tool.UI.Controls.FSButton btnDestPath;
		private Taltero.SPS2012.Tool.UI.Controls.FSCheckBox cbxLogEnabled;
		private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblRuleList;
		public Taltero.SPS2012.Tool.UI.Controls.FSCheckedListBox clbxRuleList;
		private Taltero.SPS2012.Tool.UI.Controls.FSButton btnAdd;
		private Taltero.SPS2012.Tool.UI.Controls.FSButton btnModify;
		public Taltero.SPS2012.Tool.UI.Controls.FSButton btnDelete;
		private Taltero.SPS2012.Tool.UI.Controls.FSButton btnOk;
		private Taltero.SPS2012.Tool.UI.Controls.FSButton btnCancel;
	}
}
