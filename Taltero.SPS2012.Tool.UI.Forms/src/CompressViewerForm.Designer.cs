using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    public class CompressViewerForm : Taltero.SPS2012.Tool.UI.Common.FSForm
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
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompressViewerForm));
            this.dgvMain = new Taltero.SPS2012.Tool.UI.Controls.FSDataGridView(this.components);
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fsPanelMain.SuspendLayout();
            this.fsSplitorMain.Panel2.SuspendLayout();
            this.fsSplitorMain.SuspendLayout();
            this.fsPanelSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.SuspendLayout();
            // 
            // fsPanelSub
            // 
            this.fsPanelSub.Controls.Add(this.dgvMain);
            // 
            // dgvMain
            // 
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.AllowUserToResizeColumns = false;
            this.dgvMain.AllowUserToResizeRows = false;
            this.dgvMain.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMain.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMain.Location = new System.Drawing.Point(0, 0);
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowHeadersVisible = false;
            this.dgvMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMain.Size = new System.Drawing.Size(504, 442);
            this.dgvMain.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "파일명";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 64;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "용량";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 52;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "압축된 크기";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 94;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "수정된 날짜";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 94;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "타입";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 52;
            // 
            // CompressViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 480);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CompressViewerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FX-Sync";
            this.TopMost = true;
            this.fsPanelMain.ResumeLayout(false);
            this.fsSplitorMain.Panel2.ResumeLayout(false);
            this.fsSplitorMain.ResumeLayout(false);
            this.fsPanelSub.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Taltero.SPS2012.Tool.UI.Controls.FSDataGridView dgvMain;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;

        #region FS12 SPS12 비즈니스 로직 구현
        #region 싱글톤 폼 동적 생성
        private static object rootSync = new object();
        private static CompressViewerForm m_Instance = null;
        public static CompressViewerForm Instance
        {
            get
            {
                lock (rootSync)
                    if (m_Instance == null)
                    {
                        m_Instance = new CompressViewerForm();
                    }

                return m_Instance;
            }
        }
        #endregion
        public void ResourceSetting()
        {
            this.dgvMain.Columns[0].HeaderText = Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Main.ZipPath");
            this.dgvMain.Columns[1].HeaderText = Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Main.ZipSize");
            this.dgvMain.Columns[2].HeaderText = Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Main.ZipCompressedSize");
            this.dgvMain.Columns[3].HeaderText = Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Main.ZipModifiedDate");
            this.dgvMain.Columns[4].HeaderText = Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Main.ZipType");
        }
        #endregion
        #region FS12 SPS12 비즈니스 로직에 의한 자동 생성
        /// <summary>
        /// 압축 내역을 보여주는 폼
        /// </summary>
        public CompressViewerForm()
        {
            InitializeComponent();
            ResourceSetting();
            this.fsbtnMin.Visible = false;
        }

        /// <summary>
        /// 파일명을 전달하여 폼을 Rendering 하여 준다.
        /// </summary>
        /// <param name="path"></param>
        public void Render(string path)
        {
            try
            {
                ICSharpCode.SharpZipLib.Zip.ZipFile zipFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(path);

                foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry zipentry in zipFile)
                {
                    dgvMain.Rows.Add(new object[] { zipentry.Name, zipentry.Size, zipentry.CompressedSize, zipentry.DateTime.ToString("yyyy-MM-dd HH:mm:ss"), zipentry.IsFile ? "파일" : "디렉터리" });
                }
            }
            catch (Exception ex)
            {
                Taltero.SPS2012.Tool.UI.Common.MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, System.Reflection.MethodInfo.GetCurrentMethod());
                Taltero.SPS2012.Tool.UI.Core.ExceptionManager.Publish(ex);
            }
        }

        public override void fsbtnExit_Click(object sender, EventArgs e)
        {
            m_Instance = null;
            this.Close();
        }

        internal void SetNull()
        {
            m_Instance = null;
        }
        #endregion
    }
}
