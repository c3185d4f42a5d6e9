namespace Taltero.SPS2012.Tool.UI.Forms
{
	partial class DynamicScriptEditForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicScriptEditForm));
			this.fsALL = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
			this.Scriptor = new Taltero.FS2012.Common.FSScriptor();
			this.fsPanel2 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
			this.btnOk = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
			this.btnCancel = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
			this.fsPanelMain.SuspendLayout();
			this.fsSplitorMain.Panel2.SuspendLayout();
			this.fsSplitorMain.SuspendLayout();
			this.fsPanelSub.SuspendLayout();
			this.fsALL.SuspendLayout();
			this.fsPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// fsPanelMain
			// 
			this.fsPanelMain.Size = new System.Drawing.Size(700, 560);
			// 
			// fsSplitorMain
			// 
			this.fsSplitorMain.Size = new System.Drawing.Size(698, 558);
			// 
			// fsPanelSub
			// 
			this.fsPanelSub.Controls.Add(this.fsALL);
			this.fsPanelSub.Size = new System.Drawing.Size(688, 522);
			// 
			// fsALL
			// 
			this.fsALL.BackColor = System.Drawing.Color.White;
			this.fsALL.Controls.Add(this.Scriptor);
			this.fsALL.Controls.Add(this.fsPanel2);
			this.fsALL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fsALL.Location = new System.Drawing.Point(0, 0);
			this.fsALL.Name = "fsALL";
			this.fsALL.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
			this.fsALL.Size = new System.Drawing.Size(688, 522);
			this.fsALL.TabIndex = 0;
			// 
			// Scriptor
			// 
			this.Scriptor.AutoScroll = true;
			this.Scriptor.AutoScrollMinSize = new System.Drawing.Size(0, 30);
			this.Scriptor.BackColor = System.Drawing.SystemColors.Window;
			this.Scriptor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Scriptor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Scriptor.EditText = "";
			this.Scriptor.Font = new System.Drawing.Font("Courier New", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Scriptor.Location = new System.Drawing.Point(10, 10);
			this.Scriptor.Name = "Scriptor";
			this.Scriptor.ReadOnly = false;
			this.Scriptor.Size = new System.Drawing.Size(668, 475);
			this.Scriptor.TabIndex = 0;
			// 
			// fsPanel2
			// 
			this.fsPanel2.BackColor = System.Drawing.Color.White;
			this.fsPanel2.Controls.Add(this.btnCancel);
			this.fsPanel2.Controls.Add(this.btnOk);
			this.fsPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.fsPanel2.Location = new System.Drawing.Point(10, 485);
			this.fsPanel2.Name = "fsPanel2";
			this.fsPanel2.Size = new System.Drawing.Size(668, 37);
			this.fsPanel2.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.CRUDType = null;
			this.btnOk.FEnabled = true;
			this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.ForeColor = System.Drawing.Color.Black;
			this.btnOk.Location = new System.Drawing.Point(512, 7);
			this.btnOk.Name = "btnOk";
			this.btnOk.OverImage = null;
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "확인";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.CRUDType = null;
			this.btnCancel.FEnabled = true;
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ForeColor = System.Drawing.Color.Black;
			this.btnCancel.Location = new System.Drawing.Point(593, 7);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.OverImage = null;
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "취소";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// DynamicScriptEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(700, 560);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DynamicScriptEditForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.fsPanelMain.ResumeLayout(false);
			this.fsSplitorMain.Panel2.ResumeLayout(false);
			this.fsSplitorMain.ResumeLayout(false);
			this.fsPanelSub.ResumeLayout(false);
			this.fsALL.ResumeLayout(false);
			this.fsPanel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsALL;
		public Taltero.FS2012.Common.FSScriptor Scriptor;
		private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsPanel2;
		private Taltero.SPS2012.Tool.UI.Controls.FSButton btnOk;
		private Taltero.SPS2012.Tool.UI.Controls.FSButton btnCancel;
	}
}
