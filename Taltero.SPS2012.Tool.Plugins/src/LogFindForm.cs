/*
 * Provides a dialog that filters the rows of the owning LogViewerForm's grdLogs grid and shows the
 * matches on a second tab. Callers get the form through the lazily created Instance property, and
 * both close handlers reset that instance so the next access builds a fresh form. The constructor
 * builds the layout, then ResourceSetting replaces the captions and fills the condition combo with
 * localized strings. btnSearch_Click compares the chosen condition against those same strings, so
 * the two methods must use matching resource keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Taltero.FS2012.Common;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Core;

namespace Taltero.SPS2012.Tool.Plugins
{
    public class LogFindForm : FSForm
    {
        private IContainer components = null;
        // singleton을 위한 객체.
        private static object rootSync  = new object();
        /// <summary>
        /// Holds the one shared form; it is set to null when the form is closed through either
        /// button, so Instance creates a new one afterwards.
        /// </summary>
        private static LogFindForm m_Instance;

        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsALL;
        private Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer fsSplitContainer1;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnCancel;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnSearch;
        /// <summary>
        /// Each row holds a column name, a condition chosen from Column2's items and a value
        /// (Column3). btnSearch_Click reads the n-th row for the n-th visible log column.
        /// </summary>
        public Taltero.SPS2012.Tool.UI.Controls.FSDataGridView grdFind;
        private Taltero.SPS2012.Tool.UI.Controls.FSTabControl fsTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Taltero.SPS2012.Tool.UI.Controls.FSDataGridView grdResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 컴포넌트 디자이너에서 생성한 코드

        /// <summary>
        ///  디자이너 지원에 필요한 메서드입니다.
        ///  이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fsALL = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.fsSplitContainer1 = new Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer(this.components);
            this.fsTabControl1 = new Taltero.SPS2012.Tool.UI.Controls.FSTabControl(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grdFind = new Taltero.SPS2012.Tool.UI.Controls.FSDataGridView(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grdResult = new Taltero.SPS2012.Tool.UI.Controls.FSDataGridView(this.components);
            this.btnCancel = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnSearch = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fsPanelMain.SuspendLayout();
            this.fsSplitorMain.Panel2.SuspendLayout();
            this.fsSplitorMain.SuspendLayout();
            this.fsPanelSub.SuspendLayout();
            this.fsALL.SuspendLayout();
            this.fsSplitContainer1.Panel1.SuspendLayout();
            this.fsSplitContainer1.Panel2.SuspendLayout();
            this.fsSplitContainer1.SuspendLayout();
            this.fsTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFind)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdResult)).BeginInit();
            this.SuspendLayout();
            // 
            // fsPanelMain
            // 
            this.fsPanelMain.Size = new System.Drawing.Size(488, 547);
            // 
            // fsSplitorMain
            // 
            this.fsSplitorMain.Size = new System.Drawing.Size(486, 545);
            // 
            // fsPanelSub
            // 
            this.fsPanelSub.Controls.Add(this.fsALL);
            this.fsPanelSub.Size = new System.Drawing.Size(476, 509);
            // 
            // fsALL
            // 
            this.fsALL.BackColor = System.Drawing.Color.White;
            this.fsALL.Controls.Add(this.fsSplitContainer1);
            this.fsALL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsALL.Location = new System.Drawing.Point(0, 0);
            this.fsALL.Name = "fsALL";
            this.fsALL.Size = new System.Drawing.Size(476, 509);
            this.fsALL.TabIndex = 0;
            // 
            // fsSplitContainer1
            // 
            this.fsSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.fsSplitContainer1.IsSplitterFixed = true;
            this.fsSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.fsSplitContainer1.Name = "fsSplitContainer1";
            this.fsSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // fsSplitContainer1.Panel1
            // 
            this.fsSplitContainer1.Panel1.Controls.Add(this.fsTabControl1);
            // 
            // fsSplitContainer1.Panel2
            // 
            this.fsSplitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.fsSplitContainer1.Panel2.Controls.Add(this.btnSearch);
            this.fsSplitContainer1.Size = new System.Drawing.Size(476, 509);
            this.fsSplitContainer1.SplitterDistance = 468;
            this.fsSplitContainer1.TabIndex = 0;
            // 
            // fsTabControl1
            // 
            this.fsTabControl1.Controls.Add(this.tabPage1);
            this.fsTabControl1.Controls.Add(this.tabPage2);
            this.fsTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsTabControl1.Location = new System.Drawing.Point(0, 0);
            this.fsTabControl1.Name = "fsTabControl1";
            this.fsTabControl1.prevIndex = -1;
            this.fsTabControl1.SelectedIndex = 0;
            this.fsTabControl1.Size = new System.Drawing.Size(476, 468);
            this.fsTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grdFind);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(468, 442);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "검색";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grdFind
            // 
            this.grdFind.AllowUserToAddRows = false;
            this.grdFind.AllowUserToDeleteRows = false;
            this.grdFind.AllowUserToResizeColumns = false;
            this.grdFind.AllowUserToResizeRows = false;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdFind.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.grdFind.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.grdFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFind.Location = new System.Drawing.Point(3, 3);
            this.grdFind.MultiSelect = false;
            this.grdFind.Name = "grdFind";
            this.grdFind.RowHeadersVisible = false;
            this.grdFind.RowTemplate.Height = 23;
            this.grdFind.Size = new System.Drawing.Size(462, 436);
            this.grdFind.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grdResult);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(496, 375);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "결과";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grdResult
            // 
            this.grdResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdResult.Location = new System.Drawing.Point(3, 3);
            this.grdResult.Name = "grdResult";
            this.grdResult.RowTemplate.Height = 23;
            this.grdResult.Size = new System.Drawing.Size(490, 369);
            this.grdResult.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.CRUDType = null;
            this.btnCancel.Location = new System.Drawing.Point(395, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OverImage = null;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.CRUDType = null;
            this.btnSearch.Location = new System.Drawing.Point(314, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.OverImage = null;
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "검색시작";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column1.Frozen = true;
            this.Column1.HeaderText = "열 이름";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 72;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column2.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Column2.Frozen = true;
            this.Column2.HeaderText = "검색조건";
            this.Column2.Name = "Column2";
            this.Column2.Sorted = true;
            this.Column2.Width = 61;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column3.Frozen = true;
            this.Column3.HeaderText = "값";
            this.Column3.Name = "Column3";
            this.Column3.Width = 41;
            // 
            // LogFindForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 547);
            this.Name = "LogFindForm";
            this.Text = "LogOptionForm";
            this.fsPanelMain.ResumeLayout(false);
            this.fsSplitorMain.Panel2.ResumeLayout(false);
            this.fsSplitorMain.ResumeLayout(false);
            this.fsPanelSub.ResumeLayout(false);
            this.fsALL.ResumeLayout(false);
            this.fsSplitContainer1.Panel1.ResumeLayout(false);
            this.fsSplitContainer1.Panel2.ResumeLayout(false);
            this.fsSplitContainer1.ResumeLayout(false);
            this.fsTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFind)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdResult)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region [Single tone 생성 및 자원 정보 처리

        /// <summary>
        /// 프로그램 인스턴스 생성
        /// </summary>
        public static LogFindForm Instance
        {
            // The lock makes sure only one form is created even if several threads read the
            // property at the same time.
            get
            {
                lock (rootSync)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new LogFindForm();
                    }
                    return m_Instance;
                }
            }
        }

        private void ResourceSetting()
        {
            this.tabPage1.Text = ResourceManager.GetString("Tool.Display.LogViewer.Search");
            this.tabPage2.Text = ResourceManager.GetString("Tool.Display.Common.Result");
            this.Column1.HeaderText = ResourceManager.GetString("Tool.Display.LogViewer.ColumnName");
            this.Column2.HeaderText = ResourceManager.GetString("Tool.Display.LogViewer.SearchCondition");
            // These five items are the only condition strings btnSearch_Click recognizes, because
            // it compares the chosen condition against the same resource keys.
            this.Column2.Items.Add(ResourceManager.GetString("Tool.Display.LogViewer.Include"));
            this.Column2.Items.Add(ResourceManager.GetString("Tool.Display.LogViewer.NotInclude"));
            this.Column2.Items.Add(ResourceManager.GetString("Tool.Display.LogViewer.Same"));
            this.Column2.Items.Add(ResourceManager.GetString("Tool.Display.Rule.DisplayAndAbove"));
            this.Column2.Items.Add(ResourceManager.GetString("Tool.Display.Rule.DisplayAndUnder"));
            this.Column3.HeaderText = ResourceManager.GetString("Tool.Display.Common.Value");
            this.btnSearch.Text = ResourceManager.GetString("Tool.Display.LogViewer.SearchStart");
            this.btnCancel.Text = ResourceManager.GetString("Tool.Display.Common.ButtonCancel");
        }

        #endregion

        /// <summary>
        /// mdiChild용 Program를 설정하는 생성자
        /// </summary>
        public LogFindForm()
        {
            this.InitializeComponent();
            this.ResourceSetting();
            this.fsbtnMin.Visible = false;
        }

        /// <summary>
        /// [버튼클릭] 1. Log을 검색하여 결과창에 현시한다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체</param>
        /// <param name="e">이벤트가 발생할 때 전달된된 이벤트 정보</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Owner must be a LogViewerForm; otherwise logViewerform is null and the exception
                // raised below is handled by the outer catch.
                LogViewerForm logViewerform = this.Owner as LogViewerForm;
                int index = 0;
                int rowCount = logViewerform.grdLogs.Rows.Count;

                // Each search rebuilds the result grid from scratch, copying the log grid's
                // current columns.
                this.grdResult.Columns.Clear();
                this.grdResult.Rows.Clear();

                foreach (DataGridViewColumn column in logViewerform.grdLogs.Columns)
                {
                    // Mono's clone keeps the original's header cell, which would then belong to
                    // grdResult; the clone gets a copy of it.
                    DataGridViewColumn clone = column.Clone() as DataGridViewColumn;
                    clone.HeaderCell = column.HeaderCell.Clone() as DataGridViewColumnHeaderCell;
                    grdResult.Columns.Add(clone);
                }

                HashSet<int> addedRows = new HashSet<int>();
                // Results are the union of all conditions: a row is added once, by the first
                // column whose condition it meets. The rows are therefore grouped by that column
                // rather than kept in log order.
                foreach (DataGridViewColumn column in logViewerform.grdLogs.Columns)
                {
                    // index only advances for visible columns. For example, with log columns A
                    // (visible), B (hidden) and C (visible), grdFind row 0 filters A and row 1
                    // filters C.
                    if (column.Visible == false) continue;
                    string condition = this.grdFind.Rows[index].Cells[1].Value as string;
                    string value = this.grdFind.Rows[index].Cells[2].Value as string;

                    for (int i = 0; i < rowCount; i++)
                    {
                        // An empty value means this column has no filter, so its whole row loop
                        // ends at once.
                        if (string.IsNullOrEmpty(value) == true) break;
                        if (addedRows.Contains(i)) continue;
                        int resultCount = this.grdResult.Rows.Count;
                        // Cells whose value is not a string read as null and are skipped below.
                        string localvalue = logViewerform.grdLogs[column.Index, i].Value as string;

                        if (localvalue == null)
                        {
                            continue;
                        }

                        // Every cell is copied, hidden ones included, so the values line up with
                        // the cloned columns of grdResult.
                        List<object> objects = new List<object>();
                        foreach (DataGridViewCell Cell in logViewerform.grdLogs.Rows[i].Cells)
                        {
                            objects.Add(Cell.Value);
                        }

                        if (condition == ResourceManager.GetString("Tool.Display.LogViewer.Same"))
                        {
                            if (localvalue == value)
                                this.grdResult.Rows.Add(objects.ToArray());
                        }
                        else if (condition == ResourceManager.GetString("Tool.Display.LogViewer.Include"))
                        {
                            // IndexOf(string) does a case-sensitive, culture-sensitive substring
                            // search.
                            if (localvalue.IndexOf(value) != -1)
                                this.grdResult.Rows.Add(objects.ToArray());
                        }
                        else if (condition == ResourceManager.GetString("Tool.Display.LogViewer.NotInclude"))
                        {
                            if (localvalue.IndexOf(value) == -1)
                                this.grdResult.Rows.Add(objects.ToArray());
                        }
                        else
                        {
                            try
                            {
                                // Suppose the condition is DisplayAndAbove and the value is "10":
                                // a cell "12.5" gives 12.5 >= 10 and is added. A cell "abc" makes
                                // Convert throw, and the catch stops checking the remaining rows
                                // for this column. A condition that matches none of the branches
                                // adds nothing.
                                double dvalue = Convert.ToDouble(value);
                                double dlocalvalue = Convert.ToDouble(localvalue);
                                if (condition == ResourceManager.GetString("Tool.Display.Rule.DisplayAndAbove"))
                                {
                                    if (dlocalvalue >= dvalue)
                                        this.grdResult.Rows.Add(objects.ToArray());
                                }
                                else if (condition == ResourceManager.GetString("Tool.Display.Rule.DisplayAndUnder"))
                                {
                                    if (dlocalvalue <= dvalue)
                                        this.grdResult.Rows.Add(objects.ToArray());
                                }
                            }
                            catch
                            {
                                break;
                            }
                        }
                        // resultCount was taken before the comparison, so a larger count means row
                        // i matched. Recording it keeps later columns from adding the row again.
                        if (this.grdResult.Rows.Count > resultCount) addedRows.Add(i);
                    }
                    index++;
                }
                // Switches to the result tab so the matches are shown right away.
                this.fsTabControl1.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, System.Reflection.MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// [버튼클릭] 폼을 닫는다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체</param>
        /// <param name="e">이벤트가 발생할 때 전달된된 이벤트 정보</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {      
            this.Close();
            // Clears the singleton so the next Instance access does not return this closed form.
            m_Instance = null;
        }

        /// <summary>
        /// 창을 닫끈다.
        /// </summary>
        /// <param name="sender">이벤트를 발생한 객체</param>
        /// <param name="e">이벤트가 발생할 때 전달된된 이벤트 정보</param>
        public override void fsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
            m_Instance = null;
        }

    }
}
