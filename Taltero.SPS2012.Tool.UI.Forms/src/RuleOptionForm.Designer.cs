using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.FS2012.Common.Log;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Controls;
using Taltero.SPS2012.Tool.UI.Core;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    public partial class RuleOptionForm : FSForm
    {

        #region Variable
        #endregion


        #region Prperty
        #endregion

        #region Method

        /// <summary>
        /// Builds the five list tabs and wires their button and selection handlers; layout stays
        /// suspended until every control is added and sized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleOptionForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fsALL = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.fsTabControl1 = new Taltero.SPS2012.Tool.UI.Controls.FSTabControl(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnPathKeyDelete = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.grdPathList = new Taltero.SPS2012.Tool.UI.Controls.FSDataGridView(this.components);
            this.txtPathKeyName = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
            this.txtPathValueName = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
            this.lblPathValue = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.btnPathKeyAdd = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.lblPathKey = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.btnOpen = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblExtSelected = new Taltero.SPS2012.Tool.UI.Controls.FSGroupBox(this.components);
            this.lbxExtValue = new Taltero.SPS2012.Tool.UI.Controls.FSListBox(this.components);
            this.lblExtValue = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.btnExtAdd = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.txtExtValueName = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
            this.btnExtDelete = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.lblExtKey = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.btnExtItemAdd = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.txtExtKeyName = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
            this.lbxExtKey = new Taltero.SPS2012.Tool.UI.Controls.FSListBox(this.components);
            this.fsPictureBox5 = new Taltero.SPS2012.Tool.UI.Controls.FSPictureBox(this.components);
            this.btnExtItemDelete = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblRenameSelected = new Taltero.SPS2012.Tool.UI.Controls.FSGroupBox(this.components);
            this.grdRenameRule = new Taltero.SPS2012.Tool.UI.Controls.FSDataGridView(this.components);
            this.txtNewName = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
            this.lblRenameNew = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.lblRenameOld = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.btnWordAdd = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.txtOldName = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
            this.btnWordDelete = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnRenameKeyAdd = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.lblRenameKey = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.lbxRenameKey = new Taltero.SPS2012.Tool.UI.Controls.FSListBox(this.components);
            this.txtRenameKeyName = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
            this.btnRenameItemDelete = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.fsPictureBox1 = new Taltero.SPS2012.Tool.UI.Controls.FSPictureBox(this.components);
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lblFileSelected = new Taltero.SPS2012.Tool.UI.Controls.FSGroupBox(this.components);
            this.btnFileItemValueSave = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.rtbxFileContext = new Taltero.SPS2012.Tool.UI.Controls.FSRichTextBox(this.components);
            this.lblFileValue = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.txtFileItemValue = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
            this.lblFileKey = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.btnFileItemKeyAdd = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.txtFileItemKey = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
            this.lbxFileItemKey = new Taltero.SPS2012.Tool.UI.Controls.FSListBox(this.components);
            this.fsPictureBox2 = new Taltero.SPS2012.Tool.UI.Controls.FSPictureBox(this.components);
            this.btnFileItemKeyDelete = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lblScriptSelected = new Taltero.SPS2012.Tool.UI.Controls.FSGroupBox(this.components);
            this.btnScriptSave = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.txtScriptValue = new Taltero.FS2012.Common.FSScriptor();
            this.btnScriptDetail = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.lblScriptKey = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.btnScriptAdd = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.txtScriptKey = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
            this.lbxScriptKey = new Taltero.SPS2012.Tool.UI.Controls.FSListBox(this.components);
            this.fsPictureBox3 = new Taltero.SPS2012.Tool.UI.Controls.FSPictureBox(this.components);
            this.btnScriptDelete = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.fsPanel1 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.fsPanel2 = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.btnCancel = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnOK = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.fsPanelMain.SuspendLayout();
            this.fsSplitorMain.Panel2.SuspendLayout();
            this.fsSplitorMain.SuspendLayout();
            this.fsPanelSub.SuspendLayout();
            this.fsALL.SuspendLayout();
            this.fsTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPathList)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.lblExtSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox5)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.lblRenameSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRenameRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.lblFileSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox2)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.lblScriptSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox3)).BeginInit();
            this.fsPanel1.SuspendLayout();
            this.fsPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // fsPanelMain
            // 
            this.fsPanelMain.Size = new System.Drawing.Size(574, 397);
            // 
            // fsSplitorMain
            // 
            this.fsSplitorMain.Size = new System.Drawing.Size(572, 395);
            // 
            // fsPanelSub
            // 
            this.fsPanelSub.Controls.Add(this.fsALL);
            this.fsPanelSub.Size = new System.Drawing.Size(562, 359);
            // 
            // fsALL
            // 
            this.fsALL.BackColor = System.Drawing.Color.White;
            this.fsALL.Controls.Add(this.fsTabControl1);
            this.fsALL.Controls.Add(this.fsPanel1);
            this.fsALL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsALL.Location = new System.Drawing.Point(0, 0);
            this.fsALL.Name = "fsALL";
            this.fsALL.Size = new System.Drawing.Size(562, 359);
            this.fsALL.TabIndex = 1;
            // 
            // fsTabControl1
            // 
            this.fsTabControl1.Controls.Add(this.tabPage1);
            this.fsTabControl1.Controls.Add(this.tabPage2);
            this.fsTabControl1.Controls.Add(this.tabPage3);
            this.fsTabControl1.Controls.Add(this.tabPage4);
            this.fsTabControl1.Controls.Add(this.tabPage5);
            this.fsTabControl1.HotTrack = true;
            this.fsTabControl1.Location = new System.Drawing.Point(10, 10);
            this.fsTabControl1.Name = "fsTabControl1";
            this.fsTabControl1.prevIndex = -1;
            this.fsTabControl1.SelectedIndex = 0;
            this.fsTabControl1.Size = new System.Drawing.Size(554, 315);
            this.fsTabControl1.TabIndex = 6;
            this.fsTabControl1.SelectedIndexChanged += new System.EventHandler(this.fsTabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.btnPathKeyDelete);
            this.tabPage1.Controls.Add(this.grdPathList);
            this.tabPage1.Controls.Add(this.txtPathKeyName);
            this.tabPage1.Controls.Add(this.txtPathValueName);
            this.tabPage1.Controls.Add(this.lblPathValue);
            this.tabPage1.Controls.Add(this.btnPathKeyAdd);
            this.tabPage1.Controls.Add(this.lblPathKey);
            this.tabPage1.Controls.Add(this.btnOpen);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(546, 289);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "경로 리스트";
            // 
            // btnPathKeyDelete
            // 
            this.btnPathKeyDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPathKeyDelete.BackgroundImage")));
            this.btnPathKeyDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPathKeyDelete.CRUDType = null;
            this.btnPathKeyDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPathKeyDelete.FEnabled = true;
            this.btnPathKeyDelete.FlatAppearance.BorderSize = 0;
            this.btnPathKeyDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPathKeyDelete.ForeColor = System.Drawing.Color.Black;
            this.btnPathKeyDelete.Location = new System.Drawing.Point(516, 11);
            this.btnPathKeyDelete.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.btnPathKeyDelete.Name = "btnPathKeyDelete";
            this.btnPathKeyDelete.OverImage = ((System.Drawing.Image)(resources.GetObject("btnPathKeyDelete.OverImage")));
            this.btnPathKeyDelete.Size = new System.Drawing.Size(21, 16);
            this.btnPathKeyDelete.TabIndex = 2;
            this.btnPathKeyDelete.UseVisualStyleBackColor = true;
            this.btnPathKeyDelete.Click += new System.EventHandler(this.btnPathKeyDelete_Click);
            // 
            // grdPathList
            // 
            this.grdPathList.AllowUserToResizeColumns = false;
            this.grdPathList.AllowUserToResizeRows = false;
            this.grdPathList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdPathList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdPathList.BackgroundColor = System.Drawing.Color.White;
            this.grdPathList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdPathList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdPathList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPathList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdPathList.Location = new System.Drawing.Point(14, 61);
            this.grdPathList.MultiSelect = false;
            this.grdPathList.Name = "grdPathList";
            this.grdPathList.ReadOnly = true;
            this.grdPathList.RowHeadersVisible = false;
            this.grdPathList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdPathList.RowTemplate.Height = 23;
            this.grdPathList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdPathList.Size = new System.Drawing.Size(523, 222);
            this.grdPathList.TabIndex = 5;
            // 
            // txtPathKeyName
            // 
            this.txtPathKeyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPathKeyName.IgnoreStringList = null;
            this.txtPathKeyName.Location = new System.Drawing.Point(89, 7);
            this.txtPathKeyName.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.txtPathKeyName.Name = "txtPathKeyName";
            this.txtPathKeyName.Size = new System.Drawing.Size(397, 21);
            this.txtPathKeyName.TabIndex = 0;
            // 
            // txtPathValueName
            // 
            this.txtPathValueName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPathValueName.IgnoreStringList = null;
            this.txtPathValueName.Location = new System.Drawing.Point(89, 34);
            this.txtPathValueName.Name = "txtPathValueName";
            this.txtPathValueName.Size = new System.Drawing.Size(424, 21);
            this.txtPathValueName.TabIndex = 3;
            // 
            // lblPathValue
            // 
            this.lblPathValue.AutoSize = true;
            this.lblPathValue.Location = new System.Drawing.Point(12, 38);
            this.lblPathValue.Name = "lblPathValue";
            this.lblPathValue.Size = new System.Drawing.Size(65, 12);
            this.lblPathValue.TabIndex = 48;
            this.lblPathValue.Text = "아이템경로";
            // 
            // btnPathKeyAdd
            // 
            this.btnPathKeyAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPathKeyAdd.BackgroundImage")));
            this.btnPathKeyAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPathKeyAdd.CRUDType = null;
            this.btnPathKeyAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPathKeyAdd.FEnabled = true;
            this.btnPathKeyAdd.FlatAppearance.BorderSize = 0;
            this.btnPathKeyAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPathKeyAdd.ForeColor = System.Drawing.Color.Black;
            this.btnPathKeyAdd.Location = new System.Drawing.Point(492, 11);
            this.btnPathKeyAdd.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnPathKeyAdd.Name = "btnPathKeyAdd";
            this.btnPathKeyAdd.OverImage = ((System.Drawing.Image)(resources.GetObject("btnPathKeyAdd.OverImage")));
            this.btnPathKeyAdd.Size = new System.Drawing.Size(21, 16);
            this.btnPathKeyAdd.TabIndex = 1;
            this.btnPathKeyAdd.UseVisualStyleBackColor = true;
            this.btnPathKeyAdd.Click += new System.EventHandler(this.btnPathKeyAdd_Click);
            // 
            // lblPathKey
            // 
            this.lblPathKey.AutoSize = true;
            this.lblPathKey.Location = new System.Drawing.Point(12, 11);
            this.lblPathKey.Name = "lblPathKey";
            this.lblPathKey.Size = new System.Drawing.Size(53, 12);
            this.lblPathKey.TabIndex = 46;
            this.lblPathKey.Text = "아이템명";
            // 
            // btnOpen
            // 
            this.btnOpen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOpen.BackgroundImage")));
            this.btnOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOpen.CRUDType = null;
            this.btnOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpen.FEnabled = true;
            this.btnOpen.FlatAppearance.BorderSize = 0;
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.ForeColor = System.Drawing.Color.Black;
            this.btnOpen.Location = new System.Drawing.Point(516, 36);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.OverImage = ((System.Drawing.Image)(resources.GetObject("btnOpen.OverImage")));
            this.btnOpen.Size = new System.Drawing.Size(21, 16);
            this.btnOpen.TabIndex = 4;
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.lblExtSelected);
            this.tabPage2.Controls.Add(this.lblExtKey);
            this.tabPage2.Controls.Add(this.btnExtItemAdd);
            this.tabPage2.Controls.Add(this.txtExtKeyName);
            this.tabPage2.Controls.Add(this.lbxExtKey);
            this.tabPage2.Controls.Add(this.fsPictureBox5);
            this.tabPage2.Controls.Add(this.btnExtItemDelete);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(546, 289);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "확장자 리스트";
            // 
            // lblExtSelected
            // 
            this.lblExtSelected.Controls.Add(this.lbxExtValue);
            this.lblExtSelected.Controls.Add(this.lblExtValue);
            this.lblExtSelected.Controls.Add(this.btnExtAdd);
            this.lblExtSelected.Controls.Add(this.txtExtValueName);
            this.lblExtSelected.Controls.Add(this.btnExtDelete);
            this.lblExtSelected.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblExtSelected.Location = new System.Drawing.Point(270, 9);
            this.lblExtSelected.Name = "lblExtSelected";
            this.lblExtSelected.Selected = false;
            this.lblExtSelected.Size = new System.Drawing.Size(266, 274);
            this.lblExtSelected.TabIndex = 77;
            this.lblExtSelected.TabStop = false;
            this.lblExtSelected.Text = "선택된 아이템";
            // 
            // lbxExtValue
            // 
            this.lbxExtValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbxExtValue.FormattingEnabled = true;
            this.lbxExtValue.ItemHeight = 12;
            this.lbxExtValue.Location = new System.Drawing.Point(10, 42);
            this.lbxExtValue.Name = "lbxExtValue";
            this.lbxExtValue.Size = new System.Drawing.Size(248, 218);
            this.lbxExtValue.TabIndex = 7;
            // 
            // lblExtValue
            // 
            this.lblExtValue.AutoSize = true;
            this.lblExtValue.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblExtValue.ForeColor = System.Drawing.Color.Black;
            this.lblExtValue.Location = new System.Drawing.Point(10, 21);
            this.lblExtValue.Name = "lblExtValue";
            this.lblExtValue.Size = new System.Drawing.Size(49, 11);
            this.lblExtValue.TabIndex = 77;
            this.lblExtValue.Text = "확장자명";
            // 
            // btnExtAdd
            // 
            this.btnExtAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExtAdd.BackgroundImage")));
            this.btnExtAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExtAdd.CRUDType = null;
            this.btnExtAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExtAdd.FEnabled = true;
            this.btnExtAdd.FlatAppearance.BorderSize = 0;
            this.btnExtAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExtAdd.ForeColor = System.Drawing.Color.Black;
            this.btnExtAdd.Location = new System.Drawing.Point(213, 17);
            this.btnExtAdd.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnExtAdd.Name = "btnExtAdd";
            this.btnExtAdd.OverImage = ((System.Drawing.Image)(resources.GetObject("btnExtAdd.OverImage")));
            this.btnExtAdd.Size = new System.Drawing.Size(21, 16);
            this.btnExtAdd.TabIndex = 5;
            this.btnExtAdd.UseVisualStyleBackColor = true;
            this.btnExtAdd.Click += new System.EventHandler(this.btnExtAdd_Click);
            // 
            // txtExtValueName
            // 
            this.txtExtValueName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExtValueName.IgnoreStringList = null;
            this.txtExtValueName.Location = new System.Drawing.Point(108, 16);
            this.txtExtValueName.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.txtExtValueName.Name = "txtExtValueName";
            this.txtExtValueName.Size = new System.Drawing.Size(102, 21);
            this.txtExtValueName.TabIndex = 4;
            // 
            // btnExtDelete
            // 
            this.btnExtDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExtDelete.BackgroundImage")));
            this.btnExtDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExtDelete.CRUDType = null;
            this.btnExtDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExtDelete.FEnabled = true;
            this.btnExtDelete.FlatAppearance.BorderSize = 0;
            this.btnExtDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExtDelete.ForeColor = System.Drawing.Color.Black;
            this.btnExtDelete.Location = new System.Drawing.Point(237, 17);
            this.btnExtDelete.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.btnExtDelete.Name = "btnExtDelete";
            this.btnExtDelete.OverImage = ((System.Drawing.Image)(resources.GetObject("btnExtDelete.OverImage")));
            this.btnExtDelete.Size = new System.Drawing.Size(21, 16);
            this.btnExtDelete.TabIndex = 6;
            this.btnExtDelete.UseVisualStyleBackColor = true;
            this.btnExtDelete.Click += new System.EventHandler(this.btnExtDelete_Click);
            // 
            // lblExtKey
            // 
            this.lblExtKey.AutoSize = true;
            this.lblExtKey.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblExtKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(150)))), ((int)(((byte)(203)))));
            this.lblExtKey.Location = new System.Drawing.Point(20, 7);
            this.lblExtKey.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblExtKey.Name = "lblExtKey";
            this.lblExtKey.Size = new System.Drawing.Size(101, 12);
            this.lblExtKey.TabIndex = 44;
            this.lblExtKey.Text = "리스트 아이템명";
            // 
            // btnExtItemAdd
            // 
            this.btnExtItemAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExtItemAdd.BackgroundImage")));
            this.btnExtItemAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExtItemAdd.CRUDType = null;
            this.btnExtItemAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExtItemAdd.FEnabled = true;
            this.btnExtItemAdd.FlatAppearance.BorderSize = 0;
            this.btnExtItemAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExtItemAdd.ForeColor = System.Drawing.Color.Black;
            this.btnExtItemAdd.Location = new System.Drawing.Point(208, 25);
            this.btnExtItemAdd.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnExtItemAdd.Name = "btnExtItemAdd";
            this.btnExtItemAdd.OverImage = ((System.Drawing.Image)(resources.GetObject("btnExtItemAdd.OverImage")));
            this.btnExtItemAdd.Size = new System.Drawing.Size(21, 16);
            this.btnExtItemAdd.TabIndex = 1;
            this.btnExtItemAdd.UseVisualStyleBackColor = true;
            this.btnExtItemAdd.Click += new System.EventHandler(this.btnExtItemAdd_Click);
            // 
            // txtExtKeyName
            // 
            this.txtExtKeyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExtKeyName.IgnoreStringList = null;
            this.txtExtKeyName.Location = new System.Drawing.Point(10, 24);
            this.txtExtKeyName.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.txtExtKeyName.Name = "txtExtKeyName";
            this.txtExtKeyName.Size = new System.Drawing.Size(195, 21);
            this.txtExtKeyName.TabIndex = 0;
            // 
            // lbxExtKey
            // 
            this.lbxExtKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbxExtKey.FormattingEnabled = true;
            this.lbxExtKey.ItemHeight = 12;
            this.lbxExtKey.Location = new System.Drawing.Point(10, 51);
            this.lbxExtKey.Name = "lbxExtKey";
            this.lbxExtKey.Size = new System.Drawing.Size(243, 230);
            this.lbxExtKey.TabIndex = 3;
            this.lbxExtKey.SelectedIndexChanged += new System.EventHandler(this.lbxExtKey_SelectedIndexChanged);
            // 
            // fsPictureBox5
            // 
            this.fsPictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox5.Image")));
            this.fsPictureBox5.Location = new System.Drawing.Point(10, 7);
            this.fsPictureBox5.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.fsPictureBox5.Name = "fsPictureBox5";
            this.fsPictureBox5.Size = new System.Drawing.Size(7, 11);
            this.fsPictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.fsPictureBox5.TabIndex = 43;
            this.fsPictureBox5.TabStop = false;
            // 
            // btnExtItemDelete
            // 
            this.btnExtItemDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExtItemDelete.BackgroundImage")));
            this.btnExtItemDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExtItemDelete.CRUDType = null;
            this.btnExtItemDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExtItemDelete.FEnabled = true;
            this.btnExtItemDelete.FlatAppearance.BorderSize = 0;
            this.btnExtItemDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExtItemDelete.ForeColor = System.Drawing.Color.Black;
            this.btnExtItemDelete.Location = new System.Drawing.Point(232, 25);
            this.btnExtItemDelete.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.btnExtItemDelete.Name = "btnExtItemDelete";
            this.btnExtItemDelete.OverImage = ((System.Drawing.Image)(resources.GetObject("btnExtItemDelete.OverImage")));
            this.btnExtItemDelete.Size = new System.Drawing.Size(21, 16);
            this.btnExtItemDelete.TabIndex = 2;
            this.btnExtItemDelete.UseVisualStyleBackColor = true;
            this.btnExtItemDelete.Click += new System.EventHandler(this.btnExtKeyDelete_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.lblRenameSelected);
            this.tabPage3.Controls.Add(this.btnRenameKeyAdd);
            this.tabPage3.Controls.Add(this.lblRenameKey);
            this.tabPage3.Controls.Add(this.lbxRenameKey);
            this.tabPage3.Controls.Add(this.txtRenameKeyName);
            this.tabPage3.Controls.Add(this.btnRenameItemDelete);
            this.tabPage3.Controls.Add(this.fsPictureBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(546, 289);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "리네임 리스트";
            // 
            // lblRenameSelected
            // 
            this.lblRenameSelected.Controls.Add(this.grdRenameRule);
            this.lblRenameSelected.Controls.Add(this.txtNewName);
            this.lblRenameSelected.Controls.Add(this.lblRenameNew);
            this.lblRenameSelected.Controls.Add(this.lblRenameOld);
            this.lblRenameSelected.Controls.Add(this.btnWordAdd);
            this.lblRenameSelected.Controls.Add(this.txtOldName);
            this.lblRenameSelected.Controls.Add(this.btnWordDelete);
            this.lblRenameSelected.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblRenameSelected.Location = new System.Drawing.Point(270, 9);
            this.lblRenameSelected.Name = "lblRenameSelected";
            this.lblRenameSelected.Selected = false;
            this.lblRenameSelected.Size = new System.Drawing.Size(266, 274);
            this.lblRenameSelected.TabIndex = 78;
            this.lblRenameSelected.TabStop = false;
            this.lblRenameSelected.Text = "선택된 아이템";
            // 
            // grdRenameRule
            // 
            this.grdRenameRule.AllowUserToResizeColumns = false;
            this.grdRenameRule.AllowUserToResizeRows = false;
            this.grdRenameRule.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdRenameRule.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdRenameRule.BackgroundColor = System.Drawing.Color.White;
            this.grdRenameRule.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdRenameRule.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdRenameRule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdRenameRule.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdRenameRule.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdRenameRule.GridColor = System.Drawing.Color.Silver;
            this.grdRenameRule.Location = new System.Drawing.Point(10, 83);
            this.grdRenameRule.MultiSelect = false;
            this.grdRenameRule.Name = "grdRenameRule";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdRenameRule.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.grdRenameRule.RowHeadersVisible = false;
            this.grdRenameRule.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdRenameRule.RowTemplate.Height = 23;
            this.grdRenameRule.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdRenameRule.Size = new System.Drawing.Size(248, 185);
            this.grdRenameRule.TabIndex = 8;
            // 
            // txtNewName
            // 
            this.txtNewName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNewName.IgnoreStringList = null;
            this.txtNewName.Location = new System.Drawing.Point(136, 35);
            this.txtNewName.Name = "txtNewName";
            this.txtNewName.Size = new System.Drawing.Size(122, 21);
            this.txtNewName.TabIndex = 5;
            // 
            // lblRenameNew
            // 
            this.lblRenameNew.AutoSize = true;
            this.lblRenameNew.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblRenameNew.ForeColor = System.Drawing.Color.Black;
            this.lblRenameNew.Location = new System.Drawing.Point(170, 21);
            this.lblRenameNew.Name = "lblRenameNew";
            this.lblRenameNew.Size = new System.Drawing.Size(60, 11);
            this.lblRenameNew.TabIndex = 80;
            this.lblRenameNew.Text = "새로운단어";
            // 
            // lblRenameOld
            // 
            this.lblRenameOld.AutoSize = true;
            this.lblRenameOld.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblRenameOld.ForeColor = System.Drawing.Color.Black;
            this.lblRenameOld.Location = new System.Drawing.Point(40, 21);
            this.lblRenameOld.Name = "lblRenameOld";
            this.lblRenameOld.Size = new System.Drawing.Size(49, 11);
            this.lblRenameOld.TabIndex = 77;
            this.lblRenameOld.Text = "원본단어";
            // 
            // btnWordAdd
            // 
            this.btnWordAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWordAdd.BackgroundImage")));
            this.btnWordAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnWordAdd.CRUDType = null;
            this.btnWordAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWordAdd.FEnabled = true;
            this.btnWordAdd.FlatAppearance.BorderSize = 0;
            this.btnWordAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWordAdd.ForeColor = System.Drawing.Color.Black;
            this.btnWordAdd.Location = new System.Drawing.Point(213, 61);
            this.btnWordAdd.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnWordAdd.Name = "btnWordAdd";
            this.btnWordAdd.OverImage = ((System.Drawing.Image)(resources.GetObject("btnWordAdd.OverImage")));
            this.btnWordAdd.Size = new System.Drawing.Size(21, 16);
            this.btnWordAdd.TabIndex = 6;
            this.btnWordAdd.UseVisualStyleBackColor = true;
            this.btnWordAdd.Click += new System.EventHandler(this.btnRuleAdd_Click);
            // 
            // txtOldName
            // 
            this.txtOldName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOldName.IgnoreStringList = null;
            this.txtOldName.Location = new System.Drawing.Point(10, 35);
            this.txtOldName.Name = "txtOldName";
            this.txtOldName.Size = new System.Drawing.Size(122, 21);
            this.txtOldName.TabIndex = 4;
            // 
            // btnWordDelete
            // 
            this.btnWordDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWordDelete.BackgroundImage")));
            this.btnWordDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnWordDelete.CRUDType = null;
            this.btnWordDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWordDelete.FEnabled = true;
            this.btnWordDelete.FlatAppearance.BorderSize = 0;
            this.btnWordDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWordDelete.ForeColor = System.Drawing.Color.Black;
            this.btnWordDelete.Location = new System.Drawing.Point(237, 61);
            this.btnWordDelete.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.btnWordDelete.Name = "btnWordDelete";
            this.btnWordDelete.OverImage = ((System.Drawing.Image)(resources.GetObject("btnWordDelete.OverImage")));
            this.btnWordDelete.Size = new System.Drawing.Size(21, 16);
            this.btnWordDelete.TabIndex = 7;
            this.btnWordDelete.UseVisualStyleBackColor = true;
            this.btnWordDelete.Click += new System.EventHandler(this.btnRuleDelete_Click);
            // 
            // btnRenameKeyAdd
            // 
            this.btnRenameKeyAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRenameKeyAdd.BackgroundImage")));
            this.btnRenameKeyAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRenameKeyAdd.CRUDType = null;
            this.btnRenameKeyAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRenameKeyAdd.FEnabled = true;
            this.btnRenameKeyAdd.FlatAppearance.BorderSize = 0;
            this.btnRenameKeyAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRenameKeyAdd.ForeColor = System.Drawing.Color.Black;
            this.btnRenameKeyAdd.Location = new System.Drawing.Point(208, 27);
            this.btnRenameKeyAdd.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnRenameKeyAdd.Name = "btnRenameKeyAdd";
            this.btnRenameKeyAdd.OverImage = ((System.Drawing.Image)(resources.GetObject("btnRenameKeyAdd.OverImage")));
            this.btnRenameKeyAdd.Size = new System.Drawing.Size(21, 16);
            this.btnRenameKeyAdd.TabIndex = 1;
            this.btnRenameKeyAdd.UseVisualStyleBackColor = true;
            this.btnRenameKeyAdd.Click += new System.EventHandler(this.btnRenameKeyAdd_Click);
            // 
            // lblRenameKey
            // 
            this.lblRenameKey.AutoSize = true;
            this.lblRenameKey.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblRenameKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(150)))), ((int)(((byte)(203)))));
            this.lblRenameKey.Location = new System.Drawing.Point(20, 7);
            this.lblRenameKey.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblRenameKey.Name = "lblRenameKey";
            this.lblRenameKey.Size = new System.Drawing.Size(101, 12);
            this.lblRenameKey.TabIndex = 72;
            this.lblRenameKey.Text = "리스트 아이템명";
            // 
            // lbxRenameKey
            // 
            this.lbxRenameKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbxRenameKey.FormattingEnabled = true;
            this.lbxRenameKey.ItemHeight = 12;
            this.lbxRenameKey.Location = new System.Drawing.Point(10, 51);
            this.lbxRenameKey.Name = "lbxRenameKey";
            this.lbxRenameKey.Size = new System.Drawing.Size(243, 230);
            this.lbxRenameKey.TabIndex = 3;
            this.lbxRenameKey.SelectedIndexChanged += new System.EventHandler(this.lbxRenameKey_SelectedIndexChanged);
            // 
            // txtRenameKeyName
            // 
            this.txtRenameKeyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRenameKeyName.IgnoreStringList = null;
            this.txtRenameKeyName.Location = new System.Drawing.Point(10, 24);
            this.txtRenameKeyName.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.txtRenameKeyName.Name = "txtRenameKeyName";
            this.txtRenameKeyName.Size = new System.Drawing.Size(195, 21);
            this.txtRenameKeyName.TabIndex = 0;
            // 
            // btnRenameItemDelete
            // 
            this.btnRenameItemDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRenameItemDelete.BackgroundImage")));
            this.btnRenameItemDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRenameItemDelete.CRUDType = null;
            this.btnRenameItemDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRenameItemDelete.FEnabled = true;
            this.btnRenameItemDelete.FlatAppearance.BorderSize = 0;
            this.btnRenameItemDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRenameItemDelete.ForeColor = System.Drawing.Color.Black;
            this.btnRenameItemDelete.Location = new System.Drawing.Point(232, 27);
            this.btnRenameItemDelete.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.btnRenameItemDelete.Name = "btnRenameItemDelete";
            this.btnRenameItemDelete.OverImage = ((System.Drawing.Image)(resources.GetObject("btnRenameItemDelete.OverImage")));
            this.btnRenameItemDelete.Size = new System.Drawing.Size(21, 16);
            this.btnRenameItemDelete.TabIndex = 2;
            this.btnRenameItemDelete.UseVisualStyleBackColor = true;
            this.btnRenameItemDelete.Click += new System.EventHandler(this.btnRenameItemDelete_Click);
            // 
            // fsPictureBox1
            // 
            this.fsPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox1.Image")));
            this.fsPictureBox1.Location = new System.Drawing.Point(10, 7);
            this.fsPictureBox1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.fsPictureBox1.Name = "fsPictureBox1";
            this.fsPictureBox1.Size = new System.Drawing.Size(7, 11);
            this.fsPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.fsPictureBox1.TabIndex = 71;
            this.fsPictureBox1.TabStop = false;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.lblFileSelected);
            this.tabPage4.Controls.Add(this.lblFileKey);
            this.tabPage4.Controls.Add(this.btnFileItemKeyAdd);
            this.tabPage4.Controls.Add(this.txtFileItemKey);
            this.tabPage4.Controls.Add(this.lbxFileItemKey);
            this.tabPage4.Controls.Add(this.fsPictureBox2);
            this.tabPage4.Controls.Add(this.btnFileItemKeyDelete);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(546, 289);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "파일 리스트";
            // 
            // lblFileSelected
            // 
            this.lblFileSelected.Controls.Add(this.btnFileItemValueSave);
            this.lblFileSelected.Controls.Add(this.rtbxFileContext);
            this.lblFileSelected.Controls.Add(this.lblFileValue);
            this.lblFileSelected.Controls.Add(this.txtFileItemValue);
            this.lblFileSelected.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblFileSelected.Location = new System.Drawing.Point(270, 8);
            this.lblFileSelected.Name = "lblFileSelected";
            this.lblFileSelected.Selected = false;
            this.lblFileSelected.Size = new System.Drawing.Size(266, 274);
            this.lblFileSelected.TabIndex = 84;
            this.lblFileSelected.TabStop = false;
            this.lblFileSelected.Text = "선택된 아이템";
            // 
            // btnFileItemValueSave
            // 
            this.btnFileItemValueSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFileItemValueSave.BackgroundImage")));
            this.btnFileItemValueSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFileItemValueSave.CRUDType = null;
            this.btnFileItemValueSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFileItemValueSave.FEnabled = true;
            this.btnFileItemValueSave.FlatAppearance.BorderSize = 0;
            this.btnFileItemValueSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileItemValueSave.ForeColor = System.Drawing.Color.Black;
            this.btnFileItemValueSave.Location = new System.Drawing.Point(239, 18);
            this.btnFileItemValueSave.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnFileItemValueSave.Name = "btnFileItemValueSave";
            this.btnFileItemValueSave.OverImage = ((System.Drawing.Image)(resources.GetObject("btnFileItemValueSave.OverImage")));
            this.btnFileItemValueSave.Size = new System.Drawing.Size(21, 16);
            this.btnFileItemValueSave.TabIndex = 5;
            this.btnFileItemValueSave.UseVisualStyleBackColor = true;
            this.btnFileItemValueSave.Click += new System.EventHandler(this.btnFileItemValueSave_Click);
            // 
            // rtbxFileContext
            // 
            this.rtbxFileContext.AutoWordSelection = true;
            this.rtbxFileContext.BackColor = System.Drawing.Color.White;
            this.rtbxFileContext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbxFileContext.Location = new System.Drawing.Point(6, 43);
            this.rtbxFileContext.Name = "rtbxFileContext";
            this.rtbxFileContext.Size = new System.Drawing.Size(254, 225);
            this.rtbxFileContext.TabIndex = 6;
            this.rtbxFileContext.Text = "";
            // 
            // lblFileValue
            // 
            this.lblFileValue.AutoSize = true;
            this.lblFileValue.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblFileValue.ForeColor = System.Drawing.Color.Black;
            this.lblFileValue.Location = new System.Drawing.Point(10, 21);
            this.lblFileValue.Name = "lblFileValue";
            this.lblFileValue.Size = new System.Drawing.Size(38, 11);
            this.lblFileValue.TabIndex = 77;
            this.lblFileValue.Text = "파일명";
            // 
            // txtFileItemValue
            // 
            this.txtFileItemValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileItemValue.IgnoreStringList = null;
            this.txtFileItemValue.Location = new System.Drawing.Point(72, 16);
            this.txtFileItemValue.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.txtFileItemValue.Name = "txtFileItemValue";
            this.txtFileItemValue.Size = new System.Drawing.Size(164, 21);
            this.txtFileItemValue.TabIndex = 4;
            // 
            // lblFileKey
            // 
            this.lblFileKey.AutoSize = true;
            this.lblFileKey.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblFileKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(150)))), ((int)(((byte)(203)))));
            this.lblFileKey.Location = new System.Drawing.Point(20, 6);
            this.lblFileKey.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblFileKey.Name = "lblFileKey";
            this.lblFileKey.Size = new System.Drawing.Size(101, 12);
            this.lblFileKey.TabIndex = 79;
            this.lblFileKey.Text = "리스트 아이템명";
            // 
            // btnFileItemKeyAdd
            // 
            this.btnFileItemKeyAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFileItemKeyAdd.BackgroundImage")));
            this.btnFileItemKeyAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFileItemKeyAdd.CRUDType = null;
            this.btnFileItemKeyAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFileItemKeyAdd.FEnabled = true;
            this.btnFileItemKeyAdd.FlatAppearance.BorderSize = 0;
            this.btnFileItemKeyAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileItemKeyAdd.ForeColor = System.Drawing.Color.Black;
            this.btnFileItemKeyAdd.Location = new System.Drawing.Point(208, 24);
            this.btnFileItemKeyAdd.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnFileItemKeyAdd.Name = "btnFileItemKeyAdd";
            this.btnFileItemKeyAdd.OverImage = ((System.Drawing.Image)(resources.GetObject("btnFileItemKeyAdd.OverImage")));
            this.btnFileItemKeyAdd.Size = new System.Drawing.Size(21, 16);
            this.btnFileItemKeyAdd.TabIndex = 1;
            this.btnFileItemKeyAdd.UseVisualStyleBackColor = true;
            this.btnFileItemKeyAdd.Click += new System.EventHandler(this.btnFileItemKeyAdd_Click);
            // 
            // txtFileItemKey
            // 
            this.txtFileItemKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileItemKey.IgnoreStringList = null;
            this.txtFileItemKey.Location = new System.Drawing.Point(10, 23);
            this.txtFileItemKey.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.txtFileItemKey.Name = "txtFileItemKey";
            this.txtFileItemKey.Size = new System.Drawing.Size(195, 21);
            this.txtFileItemKey.TabIndex = 0;
            // 
            // lbxFileItemKey
            // 
            this.lbxFileItemKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbxFileItemKey.FormattingEnabled = true;
            this.lbxFileItemKey.ItemHeight = 12;
            this.lbxFileItemKey.Location = new System.Drawing.Point(10, 50);
            this.lbxFileItemKey.Name = "lbxFileItemKey";
            this.lbxFileItemKey.Size = new System.Drawing.Size(243, 230);
            this.lbxFileItemKey.TabIndex = 3;
            this.lbxFileItemKey.SelectedIndexChanged += new System.EventHandler(this.lbxFileItemKey_SelectedIndexChanged);
            // 
            // fsPictureBox2
            // 
            this.fsPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox2.Image")));
            this.fsPictureBox2.Location = new System.Drawing.Point(10, 6);
            this.fsPictureBox2.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.fsPictureBox2.Name = "fsPictureBox2";
            this.fsPictureBox2.Size = new System.Drawing.Size(7, 11);
            this.fsPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.fsPictureBox2.TabIndex = 78;
            this.fsPictureBox2.TabStop = false;
            // 
            // btnFileItemKeyDelete
            // 
            this.btnFileItemKeyDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFileItemKeyDelete.BackgroundImage")));
            this.btnFileItemKeyDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFileItemKeyDelete.CRUDType = null;
            this.btnFileItemKeyDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFileItemKeyDelete.FEnabled = true;
            this.btnFileItemKeyDelete.FlatAppearance.BorderSize = 0;
            this.btnFileItemKeyDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileItemKeyDelete.ForeColor = System.Drawing.Color.Black;
            this.btnFileItemKeyDelete.Location = new System.Drawing.Point(232, 24);
            this.btnFileItemKeyDelete.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.btnFileItemKeyDelete.Name = "btnFileItemKeyDelete";
            this.btnFileItemKeyDelete.OverImage = ((System.Drawing.Image)(resources.GetObject("btnFileItemKeyDelete.OverImage")));
            this.btnFileItemKeyDelete.Size = new System.Drawing.Size(21, 16);
            this.btnFileItemKeyDelete.TabIndex = 2;
            this.btnFileItemKeyDelete.UseVisualStyleBackColor = true;
            this.btnFileItemKeyDelete.Click += new System.EventHandler(this.btnFileItemKeyDelete_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.lblScriptSelected);
            this.tabPage5.Controls.Add(this.lblScriptKey);
            this.tabPage5.Controls.Add(this.btnScriptAdd);
            this.tabPage5.Controls.Add(this.txtScriptKey);
            this.tabPage5.Controls.Add(this.lbxScriptKey);
            this.tabPage5.Controls.Add(this.fsPictureBox3);
            this.tabPage5.Controls.Add(this.btnScriptDelete);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(546, 289);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "다이나믹 스크립트";
            // 
            // lblScriptSelected
            // 
            this.lblScriptSelected.Controls.Add(this.btnScriptSave);
            this.lblScriptSelected.Controls.Add(this.txtScriptValue);
            this.lblScriptSelected.Controls.Add(this.btnScriptDetail);
            this.lblScriptSelected.Location = new System.Drawing.Point(269, 6);
            this.lblScriptSelected.Name = "lblScriptSelected";
            this.lblScriptSelected.Selected = false;
            this.lblScriptSelected.Size = new System.Drawing.Size(271, 276);
            this.lblScriptSelected.TabIndex = 77;
            this.lblScriptSelected.TabStop = false;
            this.lblScriptSelected.Text = "선택된 아이템";
            // 
            // btnScriptSave
            // 
            this.btnScriptSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScriptSave.BackgroundImage")));
            this.btnScriptSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnScriptSave.CRUDType = null;
            this.btnScriptSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScriptSave.FEnabled = true;
            this.btnScriptSave.FlatAppearance.BorderSize = 0;
            this.btnScriptSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScriptSave.ForeColor = System.Drawing.Color.Black;
            this.btnScriptSave.Location = new System.Drawing.Point(240, 20);
            this.btnScriptSave.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnScriptSave.Name = "btnScriptSave";
            this.btnScriptSave.OverImage = ((System.Drawing.Image)(resources.GetObject("btnScriptSave.OverImage")));
            this.btnScriptSave.Size = new System.Drawing.Size(21, 16);
            this.btnScriptSave.TabIndex = 5;
            this.btnScriptSave.UseVisualStyleBackColor = true;
            this.btnScriptSave.Click += new System.EventHandler(this.btnScriptSave_Click_1);
            // 
            // txtScriptValue
            // 
            this.txtScriptValue.AutoScroll = true;
            this.txtScriptValue.AutoScrollMinSize = new System.Drawing.Size(0, 30);
            this.txtScriptValue.BackColor = System.Drawing.SystemColors.Window;
            this.txtScriptValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtScriptValue.BreakPoints = null;
            this.txtScriptValue.CurrentLine = 0;
            this.txtScriptValue.DefaultAsembly = null;
            this.txtScriptValue.EditText = "";
            this.txtScriptValue.Font = new System.Drawing.Font("Courier New", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtScriptValue.GetUsingList = null;
            this.txtScriptValue.LineMarker = -1;
            this.txtScriptValue.Location = new System.Drawing.Point(10, 44);
            this.txtScriptValue.MethodName = null;
            this.txtScriptValue.Name = "txtScriptValue";
            this.txtScriptValue.ReadOnly = false;
            this.txtScriptValue.SetChangeWordList = null;
            this.txtScriptValue.SetDefaultSyntaxColor = false;
            this.txtScriptValue.SetIsExecutable = false;
            this.txtScriptValue.SetOutPutName = null;
            this.txtScriptValue.SetReferencePath = null;
            this.txtScriptValue.Size = new System.Drawing.Size(251, 226);
            this.txtScriptValue.SyntaxColors = null;
            this.txtScriptValue.TabIndex = 6;
            this.txtScriptValue.EditTextChanged += new System.EventHandler(this.txtScriptValue_EditTextChanged);
            // 
            // btnScriptDetail
            // 
            this.btnScriptDetail.AccessibleName = "";
            this.btnScriptDetail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScriptDetail.BackgroundImage")));
            this.btnScriptDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnScriptDetail.CRUDType = null;
            this.btnScriptDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScriptDetail.FEnabled = true;
            this.btnScriptDetail.FlatAppearance.BorderSize = 0;
            this.btnScriptDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScriptDetail.ForeColor = System.Drawing.Color.Black;
            this.btnScriptDetail.Location = new System.Drawing.Point(216, 20);
            this.btnScriptDetail.Margin = new System.Windows.Forms.Padding(0);
            this.btnScriptDetail.Name = "btnScriptDetail";
            this.btnScriptDetail.OverImage = ((System.Drawing.Image)(resources.GetObject("btnScriptDetail.OverImage")));
            this.btnScriptDetail.Size = new System.Drawing.Size(21, 16);
            this.btnScriptDetail.TabIndex = 4;
            this.btnScriptDetail.Tag = "";
            this.btnScriptDetail.UseVisualStyleBackColor = true;
            this.btnScriptDetail.Click += new System.EventHandler(this.btnScriptDetail_Click);
            // 
            // lblScriptKey
            // 
            this.lblScriptKey.AutoSize = true;
            this.lblScriptKey.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblScriptKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(150)))), ((int)(((byte)(203)))));
            this.lblScriptKey.Location = new System.Drawing.Point(16, 6);
            this.lblScriptKey.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblScriptKey.Name = "lblScriptKey";
            this.lblScriptKey.Size = new System.Drawing.Size(101, 12);
            this.lblScriptKey.TabIndex = 72;
            this.lblScriptKey.Text = "리스트 아이템명";
            // 
            // btnScriptAdd
            // 
            this.btnScriptAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScriptAdd.BackgroundImage")));
            this.btnScriptAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnScriptAdd.CRUDType = null;
            this.btnScriptAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScriptAdd.FEnabled = true;
            this.btnScriptAdd.FlatAppearance.BorderSize = 0;
            this.btnScriptAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScriptAdd.ForeColor = System.Drawing.Color.Black;
            this.btnScriptAdd.Location = new System.Drawing.Point(204, 24);
            this.btnScriptAdd.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnScriptAdd.Name = "btnScriptAdd";
            this.btnScriptAdd.OverImage = ((System.Drawing.Image)(resources.GetObject("btnScriptAdd.OverImage")));
            this.btnScriptAdd.Size = new System.Drawing.Size(21, 16);
            this.btnScriptAdd.TabIndex = 1;
            this.btnScriptAdd.UseVisualStyleBackColor = true;
            this.btnScriptAdd.Click += new System.EventHandler(this.btnScriptAdd_Click);
            // 
            // txtScriptKey
            // 
            this.txtScriptKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtScriptKey.IgnoreStringList = null;
            this.txtScriptKey.Location = new System.Drawing.Point(6, 23);
            this.txtScriptKey.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.txtScriptKey.Name = "txtScriptKey";
            this.txtScriptKey.Size = new System.Drawing.Size(195, 21);
            this.txtScriptKey.TabIndex = 0;
            // 
            // lbxScriptKey
            // 
            this.lbxScriptKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbxScriptKey.FormattingEnabled = true;
            this.lbxScriptKey.ItemHeight = 12;
            this.lbxScriptKey.Location = new System.Drawing.Point(6, 50);
            this.lbxScriptKey.Name = "lbxScriptKey";
            this.lbxScriptKey.Size = new System.Drawing.Size(243, 230);
            this.lbxScriptKey.TabIndex = 3;
            this.lbxScriptKey.SelectedIndexChanged += new System.EventHandler(this.lbxScriptKey_SelectedIndexChanged);
            // 
            // fsPictureBox3
            // 
            this.fsPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox3.Image")));
            this.fsPictureBox3.Location = new System.Drawing.Point(6, 6);
            this.fsPictureBox3.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.fsPictureBox3.Name = "fsPictureBox3";
            this.fsPictureBox3.Size = new System.Drawing.Size(7, 11);
            this.fsPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.fsPictureBox3.TabIndex = 71;
            this.fsPictureBox3.TabStop = false;
            // 
            // btnScriptDelete
            // 
            this.btnScriptDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScriptDelete.BackgroundImage")));
            this.btnScriptDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnScriptDelete.CRUDType = null;
            this.btnScriptDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScriptDelete.FEnabled = true;
            this.btnScriptDelete.FlatAppearance.BorderSize = 0;
            this.btnScriptDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScriptDelete.ForeColor = System.Drawing.Color.Black;
            this.btnScriptDelete.Location = new System.Drawing.Point(228, 24);
            this.btnScriptDelete.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.btnScriptDelete.Name = "btnScriptDelete";
            this.btnScriptDelete.OverImage = ((System.Drawing.Image)(resources.GetObject("btnScriptDelete.OverImage")));
            this.btnScriptDelete.Size = new System.Drawing.Size(21, 16);
            this.btnScriptDelete.TabIndex = 2;
            this.btnScriptDelete.UseVisualStyleBackColor = true;
            this.btnScriptDelete.Click += new System.EventHandler(this.btnScriptDelete_Click);
            // 
            // fsPanel1
            // 
            this.fsPanel1.BackColor = System.Drawing.Color.White;
            this.fsPanel1.Controls.Add(this.fsPanel2);
            this.fsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsPanel1.Location = new System.Drawing.Point(0, 0);
            this.fsPanel1.Name = "fsPanel1";
            this.fsPanel1.Size = new System.Drawing.Size(562, 359);
            this.fsPanel1.TabIndex = 3;
            // 
            // fsPanel2
            // 
            this.fsPanel2.Controls.Add(this.btnCancel);
            this.fsPanel2.Controls.Add(this.btnOK);
            this.fsPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fsPanel2.Location = new System.Drawing.Point(0, 325);
            this.fsPanel2.Name = "fsPanel2";
            this.fsPanel2.Size = new System.Drawing.Size(562, 34);
            this.fsPanel2.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.CRUDType = null;
            this.btnCancel.FEnabled = true;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(192)))), ((int)(((byte)(224)))));
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(192)))), ((int)(((byte)(224)))));
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(483, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OverImage = null;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.CRUDType = null;
            this.btnOK.FEnabled = true;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(192)))), ((int)(((byte)(224)))));
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(192)))), ((int)(((byte)(224)))));
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(402, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.OverImage = null;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // RuleOptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(574, 397);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RuleOptionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.fsPanelMain.ResumeLayout(false);
            this.fsSplitorMain.Panel2.ResumeLayout(false);
            this.fsSplitorMain.ResumeLayout(false);
            this.fsPanelSub.ResumeLayout(false);
            this.fsALL.ResumeLayout(false);
            this.fsTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPathList)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.lblExtSelected.ResumeLayout(false);
            this.lblExtSelected.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox5)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.lblRenameSelected.ResumeLayout(false);
            this.lblRenameSelected.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRenameRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.lblFileSelected.ResumeLayout(false);
            this.lblFileSelected.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox2)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.lblScriptSelected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox3)).EndInit();
            this.fsPanel1.ResumeLayout(false);
            this.fsPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
