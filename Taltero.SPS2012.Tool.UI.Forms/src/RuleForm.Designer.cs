namespace Taltero.SPS2012.Tool.UI.Forms {
    partial class RuleForm {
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("  ");
            this.fsALL = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.tabRule = new Taltero.SPS2012.Tool.UI.Controls.FSTabControl(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbxFILE = new Taltero.SPS2012.Tool.UI.Controls.FSGroupBox(this.components);
            this.rboScript = new Taltero.SPS2012.Tool.UI.Controls.FSRadioButton(this.components);
            this.rboIOType = new Taltero.SPS2012.Tool.UI.Controls.FSRadioButton(this.components);
            this.lblRuleTarget = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.fsPictureBox1 = new Taltero.SPS2012.Tool.UI.Controls.FSPictureBox(this.components);
            this.lblRuleNameValidate = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.btnDestCancel = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnDestNext = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.lblRuleName = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.txtRuleName = new Taltero.SPS2012.Tool.UI.Controls.FSTextBox(this.components);
            this.fsPictureBox2 = new Taltero.SPS2012.Tool.UI.Controls.FSPictureBox(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlConditionIOTypePage = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.cbxCondition = new Taltero.SPS2012.Tool.UI.Controls.FSComboBox(this.components);
            this.stbxRuleScriptor = new Taltero.SPS2012.Tool.UI.Controls.FSSyntaxTextBox(this.components);
            this.btnConditionDown = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnAddGroup = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnConditionModify = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.trvCondition = new Taltero.SPS2012.Tool.UI.Controls.FSTreeView(this.components);
            this.btnConditionUp = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.cbxAndOr = new Taltero.SPS2012.Tool.UI.Controls.FSComboBox(this.components);
            this.btnConditionDelete = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnConditionBack = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnConditionNext = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnConditionCancel = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.lblConditionValidate = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
            this.pnlConditionScriptPage = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnActionBack = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnActionCancel = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnActionFinish = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnActionDelete = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.cbxAction = new Taltero.SPS2012.Tool.UI.Controls.FSComboBox(this.components);
            this.lbxAction = new Taltero.SPS2012.Tool.UI.Controls.FSListBox(this.components);
            this.btnActionUp = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnActionModify = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.btnActionDown = new Taltero.SPS2012.Tool.UI.Controls.FSButton(this.components);
            this.tooltipLogicText = new Taltero.SPS2012.Tool.UI.Controls.FSToolTip(this.components);
            this.fsPanelMain.SuspendLayout();
            this.fsSplitorMain.Panel2.SuspendLayout();
            this.fsSplitorMain.SuspendLayout();
            this.fsPanelSub.SuspendLayout();
            this.fsALL.SuspendLayout();
            this.tabRule.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbxFILE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox2)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.pnlConditionIOTypePage.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // fsPanelMain
            // 
            this.fsPanelMain.Size = new System.Drawing.Size(436, 477);
            // 
            // fsSplitorMain
            // 
            this.fsSplitorMain.Size = new System.Drawing.Size(434, 475);
            // 
            // fsPanelSub
            // 
            this.fsPanelSub.Controls.Add(this.fsALL);
            this.fsPanelSub.Size = new System.Drawing.Size(424, 439);
            // 
            // fsALL
            // 
            this.fsALL.BackColor = System.Drawing.Color.White;
            this.fsALL.Controls.Add(this.tabRule);
            this.fsALL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsALL.Location = new System.Drawing.Point(0, 0);
            this.fsALL.Name = "fsALL";
            this.fsALL.Size = new System.Drawing.Size(424, 439);
            this.fsALL.TabIndex = 3;
            // 
            // tabRule
            // 
            this.tabRule.Controls.Add(this.tabPage1);
            this.tabRule.Controls.Add(this.tabPage2);
            this.tabRule.Controls.Add(this.tabPage3);
            this.tabRule.HotTrack = true;
            this.tabRule.Location = new System.Drawing.Point(4, 3);
            this.tabRule.Name = "tabRule";
            this.tabRule.prevIndex = -1;
            this.tabRule.SelectedIndex = 0;
            this.tabRule.Size = new System.Drawing.Size(417, 411);
            this.tabRule.TabIndex = 20;
            this.tabRule.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabRule_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.gbxFILE);
            this.tabPage1.Controls.Add(this.lblRuleTarget);
            this.tabPage1.Controls.Add(this.fsPictureBox1);
            this.tabPage1.Controls.Add(this.lblRuleNameValidate);
            this.tabPage1.Controls.Add(this.btnDestCancel);
            this.tabPage1.Controls.Add(this.btnDestNext);
            this.tabPage1.Controls.Add(this.lblRuleName);
            this.tabPage1.Controls.Add(this.txtRuleName);
            this.tabPage1.Controls.Add(this.fsPictureBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(409, 385);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "대상";
            // 
            // gbxFILE
            // 
            this.gbxFILE.Controls.Add(this.rboScript);
            this.gbxFILE.Controls.Add(this.rboIOType);
            this.gbxFILE.Location = new System.Drawing.Point(9, 90);
            this.gbxFILE.Name = "gbxFILE";
            this.gbxFILE.Selected = true;
            this.gbxFILE.Size = new System.Drawing.Size(392, 42);
            this.gbxFILE.TabIndex = 77;
            this.gbxFILE.TabStop = false;
            // 
            // rboScript
            // 
            this.rboScript.Location = new System.Drawing.Point(263, 15);
            this.rboScript.Name = "rboScript";
            this.rboScript.Size = new System.Drawing.Size(123, 16);
            this.rboScript.TabIndex = 2;
            this.rboScript.Text = "다이나믹 스크립트";
            this.rboScript.UseVisualStyleBackColor = true;
            this.rboScript.Click += new System.EventHandler(this.rbo_Click);
            // 
            // rboIOType
            // 
            this.rboIOType.Checked = true;
            this.rboIOType.Location = new System.Drawing.Point(13, 15);
            this.rboIOType.Name = "rboIOType";
            this.rboIOType.Size = new System.Drawing.Size(91, 16);
            this.rboIOType.TabIndex = 1;
            this.rboIOType.TabStop = true;
            this.rboIOType.Text = "파일 및 폴더";
            this.rboIOType.UseVisualStyleBackColor = true;
            this.rboIOType.Click += new System.EventHandler(this.rbo_Click);
            // 
            // lblRuleTarget
            // 
            this.lblRuleTarget.AutoSize = true;
            this.lblRuleTarget.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblRuleTarget.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(150)))), ((int)(((byte)(203)))));
            this.lblRuleTarget.Location = new System.Drawing.Point(20, 73);
            this.lblRuleTarget.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblRuleTarget.Name = "lblRuleTarget";
            this.lblRuleTarget.Size = new System.Drawing.Size(57, 12);
            this.lblRuleTarget.TabIndex = 75;
            this.lblRuleTarget.Text = "대상선택";
            // 
            // fsPictureBox1
            // 
            this.fsPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox1.Image")));
            this.fsPictureBox1.Location = new System.Drawing.Point(10, 73);
            this.fsPictureBox1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.fsPictureBox1.Name = "fsPictureBox1";
            this.fsPictureBox1.Size = new System.Drawing.Size(7, 11);
            this.fsPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.fsPictureBox1.TabIndex = 74;
            this.fsPictureBox1.TabStop = false;
            // 
            // lblRuleNameValidate
            // 
            this.lblRuleNameValidate.AutoSize = true;
            this.lblRuleNameValidate.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblRuleNameValidate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblRuleNameValidate.Location = new System.Drawing.Point(13, 60);
            this.lblRuleNameValidate.Name = "lblRuleNameValidate";
            this.lblRuleNameValidate.Size = new System.Drawing.Size(0, 11);
            this.lblRuleNameValidate.TabIndex = 73;
            // 
            // btnDestCancel
            // 
            this.btnDestCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDestCancel.BackgroundImage")));
            this.btnDestCancel.CRUDType = null;
            this.btnDestCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDestCancel.FEnabled = true;
            this.btnDestCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(163)))), ((int)(((byte)(163)))));
            this.btnDestCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDestCancel.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDestCancel.ForeColor = System.Drawing.Color.Black;
            this.btnDestCancel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnDestCancel.Location = new System.Drawing.Point(339, 348);
            this.btnDestCancel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnDestCancel.Name = "btnDestCancel";
            this.btnDestCancel.OverImage = ((System.Drawing.Image)(resources.GetObject("btnDestCancel.OverImage")));
            this.btnDestCancel.Size = new System.Drawing.Size(60, 21);
            this.btnDestCancel.TabIndex = 4;
            this.btnDestCancel.Text = "취소";
            this.btnDestCancel.UseVisualStyleBackColor = false;
            this.btnDestCancel.Click += new System.EventHandler(this.btnCancelInDest_Click);
            // 
            // btnDestNext
            // 
            this.btnDestNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDestNext.BackgroundImage")));
            this.btnDestNext.CRUDType = null;
            this.btnDestNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDestNext.FEnabled = true;
            this.btnDestNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(163)))), ((int)(((byte)(163)))));
            this.btnDestNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDestNext.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDestNext.ForeColor = System.Drawing.Color.Black;
            this.btnDestNext.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnDestNext.Location = new System.Drawing.Point(276, 348);
            this.btnDestNext.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnDestNext.Name = "btnDestNext";
            this.btnDestNext.OverImage = ((System.Drawing.Image)(resources.GetObject("btnDestNext.OverImage")));
            this.btnDestNext.Size = new System.Drawing.Size(60, 21);
            this.btnDestNext.TabIndex = 3;
            this.btnDestNext.Text = "다음(&N)";
            this.btnDestNext.UseVisualStyleBackColor = false;
            this.btnDestNext.Click += new System.EventHandler(this.btnToCondition_Click);
            // 
            // lblRuleName
            // 
            this.lblRuleName.AutoSize = true;
            this.lblRuleName.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblRuleName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(150)))), ((int)(((byte)(203)))));
            this.lblRuleName.Location = new System.Drawing.Point(20, 16);
            this.lblRuleName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblRuleName.Name = "lblRuleName";
            this.lblRuleName.Size = new System.Drawing.Size(44, 12);
            this.lblRuleName.TabIndex = 48;
            this.lblRuleName.Text = "규칙명";
            // 
            // txtRuleName
            // 
            this.txtRuleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRuleName.IgnoreStringList = null;
            this.txtRuleName.Location = new System.Drawing.Point(9, 33);
            this.txtRuleName.MaxLength = 100;
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.Size = new System.Drawing.Size(392, 21);
            this.txtRuleName.TabIndex = 0;
            // 
            // fsPictureBox2
            // 
            this.fsPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("fsPictureBox2.Image")));
            this.fsPictureBox2.Location = new System.Drawing.Point(10, 16);
            this.fsPictureBox2.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.fsPictureBox2.Name = "fsPictureBox2";
            this.fsPictureBox2.Size = new System.Drawing.Size(7, 11);
            this.fsPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.fsPictureBox2.TabIndex = 47;
            this.fsPictureBox2.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.pnlConditionIOTypePage);
            this.tabPage2.Controls.Add(this.lblConditionValidate);
            this.tabPage2.Controls.Add(this.pnlConditionScriptPage);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(409, 385);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "조건문";
            // 
            // pnlConditionIOTypePage
            // 
            this.pnlConditionIOTypePage.Controls.Add(this.cbxCondition);
            this.pnlConditionIOTypePage.Controls.Add(this.stbxRuleScriptor);
            this.pnlConditionIOTypePage.Controls.Add(this.btnConditionDown);
            this.pnlConditionIOTypePage.Controls.Add(this.btnAddGroup);
            this.pnlConditionIOTypePage.Controls.Add(this.btnConditionModify);
            this.pnlConditionIOTypePage.Controls.Add(this.trvCondition);
            this.pnlConditionIOTypePage.Controls.Add(this.btnConditionUp);
            this.pnlConditionIOTypePage.Controls.Add(this.cbxAndOr);
            this.pnlConditionIOTypePage.Controls.Add(this.btnConditionDelete);
            this.pnlConditionIOTypePage.Controls.Add(this.btnConditionBack);
            this.pnlConditionIOTypePage.Controls.Add(this.btnConditionNext);
            this.pnlConditionIOTypePage.Controls.Add(this.btnConditionCancel);
            this.pnlConditionIOTypePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConditionIOTypePage.Location = new System.Drawing.Point(3, 3);
            this.pnlConditionIOTypePage.Name = "pnlConditionIOTypePage";
            this.pnlConditionIOTypePage.Size = new System.Drawing.Size(403, 379);
            this.pnlConditionIOTypePage.TabIndex = 87;
            // 
            // cbxCondition
            // 
            this.cbxCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCondition.FormattingEnabled = true;
            this.cbxCondition.Location = new System.Drawing.Point(4, 6);
            this.cbxCondition.Name = "cbxCondition";
            this.cbxCondition.Size = new System.Drawing.Size(287, 20);
            this.cbxCondition.TabIndex = 0;
            this.cbxCondition.DropDown += new System.EventHandler(this.cbxCondition_DropDown);
            this.cbxCondition.SelectionChangeCommitted += new System.EventHandler(this.cbxCondition_SelectionChangeCommitted);
            this.cbxCondition.DropDownClosed += new System.EventHandler(this.cbxCondition_DropDownClosed);
            // 
            // stbxRuleScriptor
            // 
            this.stbxRuleScriptor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stbxRuleScriptor.CustomWordList = null;
            this.stbxRuleScriptor.Location = new System.Drawing.Point(5, 210);
            this.stbxRuleScriptor.Name = "stbxRuleScriptor";
            this.stbxRuleScriptor.Size = new System.Drawing.Size(391, 129);
            this.stbxRuleScriptor.TabIndex = 3;
            this.stbxRuleScriptor.Text = "";
            this.stbxRuleScriptor.Click += new System.EventHandler(this.stbxRuleScriptor_Click);
            this.stbxRuleScriptor.TextChanged += new System.EventHandler(this.fsSyntaxTextBox1_TextChanged);
            this.stbxRuleScriptor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.stbxRuleScriptor_KeyDown);
            this.stbxRuleScriptor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.stbxRuleScriptor_KeyPress);
            this.stbxRuleScriptor.Leave += new System.EventHandler(this.stbxRuleScriptor_Leave);
            // 
            // btnConditionDown
            // 
            this.btnConditionDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConditionDown.BackgroundImage")));
            this.btnConditionDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnConditionDown.CRUDType = null;
            this.btnConditionDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConditionDown.FEnabled = true;
            this.btnConditionDown.FlatAppearance.BorderSize = 0;
            this.btnConditionDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConditionDown.ForeColor = System.Drawing.Color.Black;
            this.btnConditionDown.Location = new System.Drawing.Point(29, 350);
            this.btnConditionDown.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnConditionDown.Name = "btnConditionDown";
            this.btnConditionDown.OverImage = ((System.Drawing.Image)(resources.GetObject("btnConditionDown.OverImage")));
            this.btnConditionDown.Size = new System.Drawing.Size(21, 16);
            this.btnConditionDown.TabIndex = 5;
            this.btnConditionDown.UseVisualStyleBackColor = true;
            this.btnConditionDown.Click += new System.EventHandler(this.btnConditionDown_Click);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.BackgroundImage = global::Taltero.SPS2012.Tool.UI.Forms.Properties.Resources.btn_groupAdd;
            this.btnAddGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAddGroup.CRUDType = null;
            this.btnAddGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddGroup.FEnabled = true;
            this.btnAddGroup.FlatAppearance.BorderSize = 0;
            this.btnAddGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddGroup.ForeColor = System.Drawing.Color.Black;
            this.btnAddGroup.Location = new System.Drawing.Point(110, 350);
            this.btnAddGroup.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.OverImage = global::Taltero.SPS2012.Tool.UI.Forms.Properties.Resources.btn_groupAdd_ov;
            this.btnAddGroup.Size = new System.Drawing.Size(21, 16);
            this.btnAddGroup.TabIndex = 9;
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnConditionModify
            // 
            this.btnConditionModify.AccessibleName = "";
            this.btnConditionModify.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConditionModify.BackgroundImage")));
            this.btnConditionModify.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnConditionModify.CRUDType = null;
            this.btnConditionModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConditionModify.FEnabled = true;
            this.btnConditionModify.FlatAppearance.BorderSize = 0;
            this.btnConditionModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConditionModify.ForeColor = System.Drawing.Color.Black;
            this.btnConditionModify.Location = new System.Drawing.Point(62, 350);
            this.btnConditionModify.Margin = new System.Windows.Forms.Padding(0);
            this.btnConditionModify.Name = "btnConditionModify";
            this.btnConditionModify.OverImage = ((System.Drawing.Image)(resources.GetObject("btnConditionModify.OverImage")));
            this.btnConditionModify.Size = new System.Drawing.Size(21, 16);
            this.btnConditionModify.TabIndex = 7;
            this.btnConditionModify.Tag = "";
            this.btnConditionModify.UseVisualStyleBackColor = true;
            this.btnConditionModify.Click += new System.EventHandler(this.btnConditionModify_Click);
            // 
            // trvCondition
            // 
            this.trvCondition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvCondition.HideSelection = false;
            this.trvCondition.HotTracking = true;
            this.trvCondition.Location = new System.Drawing.Point(4, 32);
            this.trvCondition.Name = "trvCondition";
            treeNode1.Name = "gRoot";
            treeNode1.NodeFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            treeNode1.Text = "  ";
            this.trvCondition.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.trvCondition.ShowPlusMinus = false;
            this.trvCondition.Size = new System.Drawing.Size(392, 172);
            this.trvCondition.TabIndex = 2;
            this.trvCondition.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvCondition_AfterSelect);
            this.trvCondition.DoubleClick += new System.EventHandler(this.trvCondition_DoubleClick);
            // 
            // btnConditionUp
            // 
            this.btnConditionUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConditionUp.BackgroundImage")));
            this.btnConditionUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnConditionUp.CRUDType = null;
            this.btnConditionUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConditionUp.FEnabled = true;
            this.btnConditionUp.FlatAppearance.BorderSize = 0;
            this.btnConditionUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConditionUp.ForeColor = System.Drawing.Color.Black;
            this.btnConditionUp.Location = new System.Drawing.Point(5, 350);
            this.btnConditionUp.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnConditionUp.Name = "btnConditionUp";
            this.btnConditionUp.OverImage = ((System.Drawing.Image)(resources.GetObject("btnConditionUp.OverImage")));
            this.btnConditionUp.Size = new System.Drawing.Size(21, 16);
            this.btnConditionUp.TabIndex = 4;
            this.btnConditionUp.UseVisualStyleBackColor = true;
            this.btnConditionUp.Click += new System.EventHandler(this.btnConditionUp_Click);
            // 
            // cbxAndOr
            // 
            this.cbxAndOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAndOr.FormattingEnabled = true;
            this.cbxAndOr.Items.AddRange(new object[] {
            "AND",
            "OR"});
            this.cbxAndOr.Location = new System.Drawing.Point(297, 6);
            this.cbxAndOr.Name = "cbxAndOr";
            this.cbxAndOr.Size = new System.Drawing.Size(99, 20);
            this.cbxAndOr.TabIndex = 1;
            this.cbxAndOr.SelectedIndexChanged += new System.EventHandler(this.cbxAndOr_SelectedIndexChanged);
            // 
            // btnConditionDelete
            // 
            this.btnConditionDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConditionDelete.BackgroundImage")));
            this.btnConditionDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnConditionDelete.CRUDType = null;
            this.btnConditionDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConditionDelete.FEnabled = true;
            this.btnConditionDelete.FlatAppearance.BorderSize = 0;
            this.btnConditionDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConditionDelete.ForeColor = System.Drawing.Color.Black;
            this.btnConditionDelete.Location = new System.Drawing.Point(86, 350);
            this.btnConditionDelete.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.btnConditionDelete.Name = "btnConditionDelete";
            this.btnConditionDelete.OverImage = ((System.Drawing.Image)(resources.GetObject("btnConditionDelete.OverImage")));
            this.btnConditionDelete.Size = new System.Drawing.Size(21, 16);
            this.btnConditionDelete.TabIndex = 8;
            this.btnConditionDelete.UseVisualStyleBackColor = true;
            this.btnConditionDelete.Click += new System.EventHandler(this.btnConditionDelete_Click);
            // 
            // btnConditionBack
            // 
            this.btnConditionBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConditionBack.BackgroundImage")));
            this.btnConditionBack.CRUDType = null;
            this.btnConditionBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConditionBack.FEnabled = true;
            this.btnConditionBack.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(163)))), ((int)(((byte)(163)))));
            this.btnConditionBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConditionBack.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnConditionBack.ForeColor = System.Drawing.Color.Black;
            this.btnConditionBack.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnConditionBack.Location = new System.Drawing.Point(210, 345);
            this.btnConditionBack.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnConditionBack.Name = "btnConditionBack";
            this.btnConditionBack.OverImage = ((System.Drawing.Image)(resources.GetObject("btnConditionBack.OverImage")));
            this.btnConditionBack.Size = new System.Drawing.Size(60, 21);
            this.btnConditionBack.TabIndex = 10;
            this.btnConditionBack.Text = "뒤로(&B)";
            this.btnConditionBack.UseVisualStyleBackColor = false;
            this.btnConditionBack.Click += new System.EventHandler(this.btnBackToDest_Click);
            // 
            // btnConditionNext
            // 
            this.btnConditionNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConditionNext.BackgroundImage")));
            this.btnConditionNext.CRUDType = null;
            this.btnConditionNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConditionNext.FEnabled = true;
            this.btnConditionNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(163)))), ((int)(((byte)(163)))));
            this.btnConditionNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConditionNext.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnConditionNext.ForeColor = System.Drawing.Color.Black;
            this.btnConditionNext.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnConditionNext.Location = new System.Drawing.Point(273, 345);
            this.btnConditionNext.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnConditionNext.Name = "btnConditionNext";
            this.btnConditionNext.OverImage = ((System.Drawing.Image)(resources.GetObject("btnConditionNext.OverImage")));
            this.btnConditionNext.Size = new System.Drawing.Size(60, 21);
            this.btnConditionNext.TabIndex = 11;
            this.btnConditionNext.Text = "다음(&N)";
            this.btnConditionNext.UseVisualStyleBackColor = false;
            this.btnConditionNext.Click += new System.EventHandler(this.btnToAction_Click);
            // 
            // btnConditionCancel
            // 
            this.btnConditionCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConditionCancel.BackgroundImage")));
            this.btnConditionCancel.CRUDType = null;
            this.btnConditionCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConditionCancel.FEnabled = true;
            this.btnConditionCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(163)))), ((int)(((byte)(163)))));
            this.btnConditionCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConditionCancel.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnConditionCancel.ForeColor = System.Drawing.Color.Black;
            this.btnConditionCancel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnConditionCancel.Location = new System.Drawing.Point(336, 345);
            this.btnConditionCancel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnConditionCancel.Name = "btnConditionCancel";
            this.btnConditionCancel.OverImage = ((System.Drawing.Image)(resources.GetObject("btnConditionCancel.OverImage")));
            this.btnConditionCancel.Size = new System.Drawing.Size(60, 21);
            this.btnConditionCancel.TabIndex = 12;
            this.btnConditionCancel.Text = "취소";
            this.btnConditionCancel.UseVisualStyleBackColor = false;
            this.btnConditionCancel.Click += new System.EventHandler(this.btnCancelInCondition_Click);
            // 
            // lblConditionValidate
            // 
            this.lblConditionValidate.AutoSize = true;
            this.lblConditionValidate.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblConditionValidate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblConditionValidate.Location = new System.Drawing.Point(11, 248);
            this.lblConditionValidate.Name = "lblConditionValidate";
            this.lblConditionValidate.Size = new System.Drawing.Size(0, 11);
            this.lblConditionValidate.TabIndex = 80;
            // 
            // pnlConditionScriptPage
            // 
            this.pnlConditionScriptPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConditionScriptPage.Location = new System.Drawing.Point(3, 3);
            this.pnlConditionScriptPage.Name = "pnlConditionScriptPage";
            this.pnlConditionScriptPage.Size = new System.Drawing.Size(403, 379);
            this.pnlConditionScriptPage.TabIndex = 87;
            this.pnlConditionScriptPage.Visible = false;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.btnActionBack);
            this.tabPage3.Controls.Add(this.btnActionCancel);
            this.tabPage3.Controls.Add(this.btnActionFinish);
            this.tabPage3.Controls.Add(this.btnActionDelete);
            this.tabPage3.Controls.Add(this.cbxAction);
            this.tabPage3.Controls.Add(this.lbxAction);
            this.tabPage3.Controls.Add(this.btnActionUp);
            this.tabPage3.Controls.Add(this.btnActionModify);
            this.tabPage3.Controls.Add(this.btnActionDown);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(409, 385);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "액션문";
            // 
            // btnActionBack
            // 
            this.btnActionBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnActionBack.BackgroundImage")));
            this.btnActionBack.CRUDType = null;
            this.btnActionBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActionBack.FEnabled = true;
            this.btnActionBack.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(163)))), ((int)(((byte)(163)))));
            this.btnActionBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionBack.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnActionBack.ForeColor = System.Drawing.Color.Black;
            this.btnActionBack.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnActionBack.Location = new System.Drawing.Point(206, 348);
            this.btnActionBack.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnActionBack.Name = "btnActionBack";
            this.btnActionBack.OverImage = ((System.Drawing.Image)(resources.GetObject("btnActionBack.OverImage")));
            this.btnActionBack.Size = new System.Drawing.Size(60, 21);
            this.btnActionBack.TabIndex = 7;
            this.btnActionBack.Text = "뒤로(&B)";
            this.btnActionBack.UseVisualStyleBackColor = false;
            this.btnActionBack.Click += new System.EventHandler(this.btnBackToCondition_Click);
            // 
            // btnActionCancel
            // 
            this.btnActionCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnActionCancel.BackgroundImage")));
            this.btnActionCancel.CRUDType = null;
            this.btnActionCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActionCancel.FEnabled = true;
            this.btnActionCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(163)))), ((int)(((byte)(163)))));
            this.btnActionCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionCancel.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnActionCancel.ForeColor = System.Drawing.Color.Black;
            this.btnActionCancel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnActionCancel.Location = new System.Drawing.Point(339, 348);
            this.btnActionCancel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnActionCancel.Name = "btnActionCancel";
            this.btnActionCancel.OverImage = ((System.Drawing.Image)(resources.GetObject("btnActionCancel.OverImage")));
            this.btnActionCancel.Size = new System.Drawing.Size(60, 21);
            this.btnActionCancel.TabIndex = 9;
            this.btnActionCancel.Text = "취소";
            this.btnActionCancel.UseVisualStyleBackColor = false;
            this.btnActionCancel.Click += new System.EventHandler(this.btnCancelInAction_Click);
            // 
            // btnActionFinish
            // 
            this.btnActionFinish.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnActionFinish.BackgroundImage")));
            this.btnActionFinish.CRUDType = null;
            this.btnActionFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActionFinish.FEnabled = true;
            this.btnActionFinish.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(163)))), ((int)(((byte)(163)))));
            this.btnActionFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionFinish.Font = new System.Drawing.Font("돋움", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnActionFinish.ForeColor = System.Drawing.Color.Black;
            this.btnActionFinish.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnActionFinish.Location = new System.Drawing.Point(269, 348);
            this.btnActionFinish.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnActionFinish.Name = "btnActionFinish";
            this.btnActionFinish.OverImage = ((System.Drawing.Image)(resources.GetObject("btnActionFinish.OverImage")));
            this.btnActionFinish.Size = new System.Drawing.Size(67, 21);
            this.btnActionFinish.TabIndex = 8;
            this.btnActionFinish.Text = "마침(&F)";
            this.btnActionFinish.UseVisualStyleBackColor = false;
            this.btnActionFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnActionDelete
            // 
            this.btnActionDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnActionDelete.BackgroundImage")));
            this.btnActionDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnActionDelete.CRUDType = null;
            this.btnActionDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActionDelete.FEnabled = true;
            this.btnActionDelete.FlatAppearance.BorderSize = 0;
            this.btnActionDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionDelete.ForeColor = System.Drawing.Color.Black;
            this.btnActionDelete.Location = new System.Drawing.Point(90, 349);
            this.btnActionDelete.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.btnActionDelete.Name = "btnActionDelete";
            this.btnActionDelete.OverImage = ((System.Drawing.Image)(resources.GetObject("btnActionDelete.OverImage")));
            this.btnActionDelete.Size = new System.Drawing.Size(21, 16);
            this.btnActionDelete.TabIndex = 6;
            this.btnActionDelete.UseVisualStyleBackColor = true;
            this.btnActionDelete.Click += new System.EventHandler(this.btnActionDelete_Click);
            // 
            // cbxAction
            // 
            this.cbxAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAction.FormattingEnabled = true;
            this.cbxAction.Location = new System.Drawing.Point(8, 6);
            this.cbxAction.Name = "cbxAction";
            this.cbxAction.Size = new System.Drawing.Size(392, 20);
            this.cbxAction.TabIndex = 0;
            this.cbxAction.DropDown += new System.EventHandler(this.cbxAction_DropDown);
            this.cbxAction.SelectionChangeCommitted += new System.EventHandler(this.cbxAction_SelectionChangeCommitted);
            this.cbxAction.DropDownClosed += new System.EventHandler(this.cbxAction_DropDownClosed);
            // 
            // lbxAction
            // 
            this.lbxAction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbxAction.FormattingEnabled = true;
            this.lbxAction.HorizontalScrollbar = true;
            this.lbxAction.ItemHeight = 12;
            this.lbxAction.Location = new System.Drawing.Point(8, 32);
            this.lbxAction.Name = "lbxAction";
            this.lbxAction.Size = new System.Drawing.Size(392, 302);
            this.lbxAction.TabIndex = 1;
            this.lbxAction.DoubleClick += new System.EventHandler(this.lbxAction_DoubleClick);
            // 
            // btnActionUp
            // 
            this.btnActionUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnActionUp.BackgroundImage")));
            this.btnActionUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnActionUp.CRUDType = null;
            this.btnActionUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActionUp.FEnabled = true;
            this.btnActionUp.FlatAppearance.BorderSize = 0;
            this.btnActionUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionUp.ForeColor = System.Drawing.Color.Black;
            this.btnActionUp.Location = new System.Drawing.Point(8, 349);
            this.btnActionUp.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnActionUp.Name = "btnActionUp";
            this.btnActionUp.OverImage = ((System.Drawing.Image)(resources.GetObject("btnActionUp.OverImage")));
            this.btnActionUp.Size = new System.Drawing.Size(21, 16);
            this.btnActionUp.TabIndex = 2;
            this.btnActionUp.UseVisualStyleBackColor = true;
            this.btnActionUp.Click += new System.EventHandler(this.btnActionUp_Click);
            // 
            // btnActionModify
            // 
            this.btnActionModify.AccessibleName = "";
            this.btnActionModify.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnActionModify.BackgroundImage")));
            this.btnActionModify.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnActionModify.CRUDType = null;
            this.btnActionModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActionModify.FEnabled = true;
            this.btnActionModify.FlatAppearance.BorderSize = 0;
            this.btnActionModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionModify.ForeColor = System.Drawing.Color.Black;
            this.btnActionModify.Location = new System.Drawing.Point(66, 349);
            this.btnActionModify.Margin = new System.Windows.Forms.Padding(0);
            this.btnActionModify.Name = "btnActionModify";
            this.btnActionModify.OverImage = ((System.Drawing.Image)(resources.GetObject("btnActionModify.OverImage")));
            this.btnActionModify.Size = new System.Drawing.Size(21, 16);
            this.btnActionModify.TabIndex = 5;
            this.btnActionModify.Tag = "";
            this.btnActionModify.UseVisualStyleBackColor = true;
            this.btnActionModify.Click += new System.EventHandler(this.btnActionModify_Click);
            // 
            // btnActionDown
            // 
            this.btnActionDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnActionDown.BackgroundImage")));
            this.btnActionDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnActionDown.CRUDType = null;
            this.btnActionDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActionDown.FEnabled = true;
            this.btnActionDown.FlatAppearance.BorderSize = 0;
            this.btnActionDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActionDown.ForeColor = System.Drawing.Color.Black;
            this.btnActionDown.Location = new System.Drawing.Point(32, 349);
            this.btnActionDown.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnActionDown.Name = "btnActionDown";
            this.btnActionDown.OverImage = ((System.Drawing.Image)(resources.GetObject("btnActionDown.OverImage")));
            this.btnActionDown.Size = new System.Drawing.Size(21, 16);
            this.btnActionDown.TabIndex = 3;
            this.btnActionDown.UseVisualStyleBackColor = true;
            this.btnActionDown.Click += new System.EventHandler(this.btnActionDown_Click);
            // 
            // RuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(436, 477);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RuleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.fsPanelMain.ResumeLayout(false);
            this.fsSplitorMain.Panel2.ResumeLayout(false);
            this.fsSplitorMain.ResumeLayout(false);
            this.fsPanelSub.ResumeLayout(false);
            this.fsALL.ResumeLayout(false);
            this.tabRule.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbxFILE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fsPictureBox2)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.pnlConditionIOTypePage.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsALL;
        private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblRuleName;
        private Taltero.SPS2012.Tool.UI.Controls.FSPictureBox fsPictureBox2;
        private Taltero.SPS2012.Tool.UI.Controls.FSComboBox cbxCondition;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnConditionUp;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnConditionDown;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnConditionModify;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnConditionDelete;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnActionDelete;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnActionModify;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnActionUp;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnActionDown;
        private Taltero.SPS2012.Tool.UI.Controls.FSComboBox cbxAction;
        private Taltero.SPS2012.Tool.UI.Controls.FSTabControl tabRule;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnDestCancel;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnDestNext;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnConditionBack;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnConditionCancel;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnConditionNext;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnActionBack;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnActionCancel;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnActionFinish;
        private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblRuleNameValidate;
        private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblConditionValidate;
        private Taltero.SPS2012.Tool.UI.Controls.FSGroupBox gbxFILE;
        private Taltero.SPS2012.Tool.UI.Controls.FSRadioButton rboScript;
        private Taltero.SPS2012.Tool.UI.Controls.FSRadioButton rboIOType;
        private Taltero.SPS2012.Tool.UI.Controls.FSLabel lblRuleTarget;
        private Taltero.SPS2012.Tool.UI.Controls.FSPictureBox fsPictureBox1;
        private Taltero.SPS2012.Tool.UI.Controls.FSComboBox cbxAndOr;
        public Taltero.SPS2012.Tool.UI.Controls.FSTreeView trvCondition;
        private Taltero.SPS2012.Tool.UI.Controls.FSButton btnAddGroup;
        private Taltero.SPS2012.Tool.UI.Controls.FSToolTip tooltipLogicText;
        private Taltero.SPS2012.Tool.UI.Controls.FSSyntaxTextBox stbxRuleScriptor;
        public Taltero.SPS2012.Tool.UI.Controls.FSListBox lbxAction;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel pnlConditionIOTypePage;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel pnlConditionScriptPage;
        public Taltero.SPS2012.Tool.UI.Controls.FSTextBox txtRuleName;

        /// <summary>
        /// 싱글톤 인스턴스 동기화 객체.
        /// </summary>
        private static object syncRoot = new System.Object();
    }
}
