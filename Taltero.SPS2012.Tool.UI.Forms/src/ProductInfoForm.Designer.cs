namespace Taltero.SPS2012.Tool.UI.Forms
{
    partial class ProductInfoForm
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
            this.lblLicenseState = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.btnLicenseKey = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnClose = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.fsPanelSub.SuspendLayout();
            this.SuspendLayout();
            // 
            // fsPanelSub
            // 
            this.fsPanelSub.BackColor = System.Drawing.Color.White;
            this.fsPanelSub.Controls.Add(this.lblLicenseState);
            this.fsPanelSub.Controls.Add(this.btnLicenseKey);
            this.fsPanelSub.Controls.Add(this.btnClose);
            // 
            // lblLicenseState
            // 
            this.lblLicenseState.AutoSize = true;
            this.lblLicenseState.Location = new System.Drawing.Point(20, 20);
            this.lblLicenseState.Name = "lblLicenseState";
            this.lblLicenseState.TabIndex = 0;
            // 
            // btnLicenseKey
            // 
            this.btnLicenseKey.CRUDType = null;
            this.btnLicenseKey.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnLicenseKey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnLicenseKey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            this.btnLicenseKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLicenseKey.Location = new System.Drawing.Point(20, 150);
            this.btnLicenseKey.Name = "btnLicenseKey";
            this.btnLicenseKey.OverImage = null;
            this.btnLicenseKey.Size = new System.Drawing.Size(150, 23);
            this.btnLicenseKey.TabIndex = 1;
            this.btnLicenseKey.Click += new System.EventHandler(this.btnLicenseKey_Click);
            // 
            // btnClose
            // 
            this.btnClose.CRUDType = null;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(146, 192, 224);
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(260, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.OverImage = null;
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Click += new System.EventHandler(this.fsbtnExit_Click);
            // 
            // ProductInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 230);
            this.Name = "ProductInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ProductInfoForm_Load);
            this.fsPanelSub.ResumeLayout(false);
            this.fsPanelSub.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblLicenseState;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnLicenseKey;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnClose;
    }
}
