namespace Taltero.SPS2012.Tool.UI.Forms
{
    partial class LicenseKeyForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fsLicenseKeyBox = new Taltero.SPS2012.Tool.UI.Controls.FSLicenseKeyBox(this.components);
            this.btnOK = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnCancel = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.fsPanelSub.SuspendLayout();
            this.SuspendLayout();
            // 
            // fsPanelSub
            // 
            this.fsPanelSub.BackColor = System.Drawing.Color.White;
            this.fsPanelSub.Controls.Add(this.fsLicenseKeyBox);
            this.fsPanelSub.Controls.Add(this.btnOK);
            this.fsPanelSub.Controls.Add(this.btnCancel);
            // 
            // fsLicenseKeyBox
            // 
            this.fsLicenseKeyBox.Location = new System.Drawing.Point(30, 30);
            this.fsLicenseKeyBox.Name = "fsLicenseKeyBox";
            this.fsLicenseKeyBox.ItemWidth = 50;
            this.fsLicenseKeyBox.ValiedCheck += new Taltero.SPS2012.Tool.UI.Controls.FSLicenseKeyBox.ValiedCheckHandler(this.fsLicenseKeyBox_ValiedCheck);
            // 
            // btnOK
            // 
            this.btnOK.CRUDType = null;
            this.btnOK.Enabled = false;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(179, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.OverImage = null;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CRUDType = null;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(260, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OverImage = null;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new System.EventHandler(this.fsbtnExit_Click);
            // 
            // LicenseKeyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 160);
            this.Name = "LicenseKeyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.fsPanelSub.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Taltero.SPS2012.Tool.UI.Controls.FSLicenseKeyBox fsLicenseKeyBox;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnOK;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnCancel;
    }
}
