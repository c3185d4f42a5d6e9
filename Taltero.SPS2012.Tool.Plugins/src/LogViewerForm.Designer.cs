namespace Taltero.SPS2012.Tool.Plugins
{
    partial class LogViewerForm
    {
        private System.ComponentModel.IContainer components;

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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("활성 작업 로그");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("날짜별 로그");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("사용자 지정 로그");
            this.fsALL = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.sptMain = new Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer(this.components);
            this.pnlExplorer = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.trvExplorer = new Taltero.SPS2012.Tool.UI.Controls.FSTreeView(this.components);
            this.sptSerch = new Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer(this.components);
            this.sptTab = new Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer(this.components);
            this.LogTab = new Taltero.SPS2012.Tool.UI.Controls.FSTabControl(this.components);
            this.grdLogs = new Taltero.SPS2012.Tool.UI.Controls.FSDataGridView(this.components);
            this.pnlSerch = new Taltero.SPS2012.Tool.UI.Controls.FSPanel(this.components);
            this.clbxColumnChekced = new Taltero.SPS2012.Tool.UI.Controls.FSCheckedListBox(this.components);
            this.fsMenuStrip1 = new Taltero.SPS2012.Tool.UI.Controls.FSMenuStrip(this.components);
            this.FileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DirectoryDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileFToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SearchControlCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExplorerEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FindDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpViewVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmuTreeViewNode = new Taltero.SPS2012.Tool.UI.Controls.FSContextMenuStrip(this.components);
            this.MakeGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifiedDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ByMonthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ByDayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ByHourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ByMinuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ByLogTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ByNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ByDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GroupDisabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmuTabPage = new Taltero.SPS2012.Tool.UI.Controls.FSContextMenuStrip(this.components);
            this.UpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseAllTabWithoutMeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmuTreeViewNodeF = new Taltero.SPS2012.Tool.UI.Controls.FSContextMenuStrip(this.components);
            this.OpenGroupFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CreateDateFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PerHourFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PerMinuteFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LogTypeFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GroupDisabledFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewLogFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fsPanelMain.SuspendLayout();
            this.fsSplitorMain.Panel2.SuspendLayout();
            this.fsSplitorMain.SuspendLayout();
            this.fsPanelSub.SuspendLayout();
            this.fsALL.SuspendLayout();
            this.sptMain.Panel1.SuspendLayout();
            this.sptMain.Panel2.SuspendLayout();
            this.sptMain.SuspendLayout();
            this.pnlExplorer.SuspendLayout();
            this.sptSerch.Panel1.SuspendLayout();
            this.sptSerch.Panel2.SuspendLayout();
            this.sptSerch.SuspendLayout();
            this.sptTab.Panel1.SuspendLayout();
            this.sptTab.Panel2.SuspendLayout();
            this.sptTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLogs)).BeginInit();
            this.pnlSerch.SuspendLayout();
            this.fsMenuStrip1.SuspendLayout();
            this.cmuTreeViewNode.SuspendLayout();
            this.cmuTabPage.SuspendLayout();
            this.cmuTreeViewNodeF.SuspendLayout();
            this.SuspendLayout();
            // 
            // fsPanelMain
            // 
            this.fsPanelMain.Size = new System.Drawing.Size(687, 533);
            // 
            // fsSplitorMain
            // 
            this.fsSplitorMain.Size = new System.Drawing.Size(685, 531);
            // 
            // fsPanelSub
            // 
            this.fsPanelSub.Controls.Add(this.fsALL);
            this.fsPanelSub.Size = new System.Drawing.Size(675, 495);
            // 
            // fsALL
            // 
            this.fsALL.BackColor = System.Drawing.Color.White;
            this.fsALL.Controls.Add(this.sptMain);
            this.fsALL.Controls.Add(this.fsMenuStrip1);
            this.fsALL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsALL.Location = new System.Drawing.Point(0, 0);
            this.fsALL.Name = "fsALL";
            this.fsALL.Size = new System.Drawing.Size(675, 495);
            this.fsALL.TabIndex = 0;
            // 
            // sptMain
            // 
            this.sptMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptMain.Location = new System.Drawing.Point(0, 24);
            this.sptMain.Name = "sptMain";
            // 
            // sptMain.Panel1
            // 
            this.sptMain.Panel1.Controls.Add(this.pnlExplorer);
            // 
            // sptMain.Panel2
            // 
            this.sptMain.Panel2.Controls.Add(this.sptSerch);
            this.sptMain.Size = new System.Drawing.Size(675, 471);
            this.sptMain.SplitterDistance = 165;
            this.sptMain.TabIndex = 1;
            // 
            // pnlExplorer
            // 
            this.pnlExplorer.Controls.Add(this.trvExplorer);
            this.pnlExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExplorer.Location = new System.Drawing.Point(0, 0);
            this.pnlExplorer.Name = "pnlExplorer";
            this.pnlExplorer.Size = new System.Drawing.Size(165, 471);
            this.pnlExplorer.TabIndex = 0;
            // 
            // trvExplorer
            // 
            this.trvExplorer.AllowDrop = true;
            this.trvExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvExplorer.Location = new System.Drawing.Point(0, 0);
            this.trvExplorer.Name = "trvExplorer";
            treeNode1.Name = "ToolNode";
            treeNode1.Text = "활성 작업 로그";
            treeNode2.Name = "DayNode";
            treeNode2.Text = "날짜별 로그";
            treeNode3.Name = "CustomNode";
            treeNode3.Text = "사용자 지정 로그";
            this.trvExplorer.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            this.trvExplorer.Size = new System.Drawing.Size(165, 471);
            this.trvExplorer.TabIndex = 0;
            this.trvExplorer.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvExplorer_NodeMouseClick);
            this.trvExplorer.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvExplorer_NodeMouseDoubleClick);
            // 
            // sptSerch
            // 
            this.sptSerch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptSerch.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sptSerch.Location = new System.Drawing.Point(0, 0);
            this.sptSerch.Name = "sptSerch";
            this.sptSerch.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sptSerch.Panel1
            // 
            this.sptSerch.Panel1.Controls.Add(this.sptTab);
            // 
            // sptSerch.Panel2
            // 
            this.sptSerch.Panel2.Controls.Add(this.pnlSerch);
            this.sptSerch.Size = new System.Drawing.Size(506, 471);
            this.sptSerch.SplitterDistance = 378;
            this.sptSerch.TabIndex = 0;
            // 
            // sptTab
            // 
            this.sptTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptTab.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sptTab.IsSplitterFixed = true;
            this.sptTab.Location = new System.Drawing.Point(0, 0);
            this.sptTab.Name = "sptTab";
            this.sptTab.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sptTab.Panel1
            // 
            this.sptTab.Panel1.Controls.Add(this.LogTab);
            // 
            // sptTab.Panel2
            // 
            this.sptTab.Panel2.Controls.Add(this.grdLogs);
            this.sptTab.Size = new System.Drawing.Size(506, 378);
            this.sptTab.SplitterDistance = 25;
            this.sptTab.TabIndex = 0;
            // 
            // LogTab
            // 
            this.LogTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogTab.Location = new System.Drawing.Point(0, 0);
            this.LogTab.Name = "LogTab";
            this.LogTab.prevIndex = -1;
            this.LogTab.SelectedIndex = 0;
            this.LogTab.Size = new System.Drawing.Size(506, 25);
            this.LogTab.TabIndex = 0;
            this.LogTab.Selected += new System.Windows.Forms.TabControlEventHandler(this.LogTab_Selected);
            this.LogTab.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LogTab_MouseClick);
            // 
            // grdLogs
            // 
            this.grdLogs.AllowUserToAddRows = false;
            this.grdLogs.AllowUserToDeleteRows = false;
            this.grdLogs.AllowUserToResizeRows = false;
            this.grdLogs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLogs.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdLogs.Location = new System.Drawing.Point(0, 0);
            this.grdLogs.Name = "grdLogs";
            this.grdLogs.ReadOnly = true;
            this.grdLogs.RowTemplate.Height = 23;
            this.grdLogs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdLogs.Size = new System.Drawing.Size(506, 349);
            this.grdLogs.TabIndex = 0;
            this.grdLogs.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.fsDataGridView1_CellDoubleClick);
            // 
            // pnlSerch
            // 
            this.pnlSerch.Controls.Add(this.clbxColumnChekced);
            this.pnlSerch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSerch.Location = new System.Drawing.Point(0, 0);
            this.pnlSerch.Name = "pnlSerch";
            this.pnlSerch.Size = new System.Drawing.Size(506, 89);
            this.pnlSerch.TabIndex = 0;
            // 
            // clbxColumnChekced
            // 
            this.clbxColumnChekced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbxColumnChekced.FormattingEnabled = true;
            this.clbxColumnChekced.Location = new System.Drawing.Point(0, 0);
            this.clbxColumnChekced.Name = "clbxColumnChekced";
            this.clbxColumnChekced.Size = new System.Drawing.Size(506, 89);
            this.clbxColumnChekced.TabIndex = 0;
            this.clbxColumnChekced.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbxColumnChekced_ItemCheck);
            // 
            // fsMenuStrip1
            // 
            this.fsMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileFToolStripMenuItem,
            this.ViewVToolStripMenuItem,
            this.OptionOToolStripMenuItem,
            this.HelpHToolStripMenuItem});
            this.fsMenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.fsMenuStrip1.Name = "fsMenuStrip1";
            this.fsMenuStrip1.Size = new System.Drawing.Size(675, 24);
            this.fsMenuStrip1.TabIndex = 0;
            this.fsMenuStrip1.Text = "fsMenuStrip1";
            // 
            // FileFToolStripMenuItem
            // 
            this.FileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenToolStripMenuItem,
            this.toolStripSeparator1,
            this.ExitXToolStripMenuItem});
            this.FileFToolStripMenuItem.Name = "FileFToolStripMenuItem";
            this.FileFToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.FileFToolStripMenuItem.Text = "파일(&F)";
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DirectoryDToolStripMenuItem,
            this.FileFToolStripMenuItem1});
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.OpenToolStripMenuItem.Text = "열기(&O)";
            // 
            // DirectoryDToolStripMenuItem
            // 
            this.DirectoryDToolStripMenuItem.Name = "DirectoryDToolStripMenuItem";
            this.DirectoryDToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.DirectoryDToolStripMenuItem.Text = "디렉터리(&D)";
            this.DirectoryDToolStripMenuItem.Click += new System.EventHandler(this.디렉터리DToolStripMenuItem_Click);
            // 
            // FileFToolStripMenuItem1
            // 
            this.FileFToolStripMenuItem1.Name = "FileFToolStripMenuItem1";
            this.FileFToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.FileFToolStripMenuItem1.Text = "파일(&F)";
            this.FileFToolStripMenuItem1.Click += new System.EventHandler(this.파일FToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(153, 6);
            // 
            // ExitXToolStripMenuItem
            // 
            this.ExitXToolStripMenuItem.Name = "ExitXToolStripMenuItem";
            this.ExitXToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.ExitXToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.ExitXToolStripMenuItem.Text = "종료(&X)";
            this.ExitXToolStripMenuItem.Click += new System.EventHandler(this.종료XToolStripMenuItem_Click);
            // 
            // ViewVToolStripMenuItem
            // 
            this.ViewVToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SearchControlCToolStripMenuItem,
            this.ExplorerEToolStripMenuItem});
            this.ViewVToolStripMenuItem.Name = "ViewVToolStripMenuItem";
            this.ViewVToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.ViewVToolStripMenuItem.Text = "보기(&V)";
            // 
            // SearchControlCToolStripMenuItem
            // 
            this.SearchControlCToolStripMenuItem.Checked = true;
            this.SearchControlCToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SearchControlCToolStripMenuItem.Name = "SearchControlCToolStripMenuItem";
            this.SearchControlCToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.SearchControlCToolStripMenuItem.Text = "열 선택창(&C)";
            this.SearchControlCToolStripMenuItem.Click += new System.EventHandler(this.검색컨트롤CToolStripMenuItem_Click);
            // 
            // ExplorerEToolStripMenuItem
            // 
            this.ExplorerEToolStripMenuItem.Checked = true;
            this.ExplorerEToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ExplorerEToolStripMenuItem.Name = "ExplorerEToolStripMenuItem";
            this.ExplorerEToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.ExplorerEToolStripMenuItem.Text = "탐색창(&E)";
            this.ExplorerEToolStripMenuItem.Click += new System.EventHandler(this.탐색창EToolStripMenuItem_Click);
            // 
            // OptionOToolStripMenuItem
            // 
            this.OptionOToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FindDToolStripMenuItem});
            this.OptionOToolStripMenuItem.Name = "OptionOToolStripMenuItem";
            this.OptionOToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.OptionOToolStripMenuItem.Text = "도구(&T)";
            this.OptionOToolStripMenuItem.Click += new System.EventHandler(this.옵션OToolStripMenuItem_Click);
            // 
            // FindDToolStripMenuItem
            // 
            this.FindDToolStripMenuItem.Name = "FindDToolStripMenuItem";
            this.FindDToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.FindDToolStripMenuItem.Text = "찾기(&F)";
            this.FindDToolStripMenuItem.Click += new System.EventHandler(this.옵션DToolStripMenuItem_Click);
            // 
            // HelpHToolStripMenuItem
            // 
            this.HelpHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpViewVToolStripMenuItem});
            this.HelpHToolStripMenuItem.Name = "HelpHToolStripMenuItem";
            this.HelpHToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.HelpHToolStripMenuItem.Text = "도움말(&H)";
            // 
            // HelpViewVToolStripMenuItem
            // 
            this.HelpViewVToolStripMenuItem.Name = "HelpViewVToolStripMenuItem";
            this.HelpViewVToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.HelpViewVToolStripMenuItem.Text = "도움말 보기(&V)";
            this.HelpViewVToolStripMenuItem.Click += new System.EventHandler(this.HelpViewVToolStripMenuItem_Click);
            // 
            // cmuTreeViewNode
            // 
            this.cmuTreeViewNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MakeGroupToolStripMenuItem,
            this.OpenFolderToolStripMenuItem,
            this.ViewLogToolStripMenuItem});
            this.cmuTreeViewNode.Name = "cmuNodeSort";
            this.cmuTreeViewNode.Size = new System.Drawing.Size(127, 70);
            // 
            // MakeGroupToolStripMenuItem
            // 
            this.MakeGroupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ModifiedDateToolStripMenuItem,
            this.ByLogTypeToolStripMenuItem,
            this.ByNameToolStripMenuItem,
            this.ByDirectoryToolStripMenuItem,
            this.GroupDisabledToolStripMenuItem});
            this.MakeGroupToolStripMenuItem.Enabled = false;
            this.MakeGroupToolStripMenuItem.Name = "MakeGroupToolStripMenuItem";
            this.MakeGroupToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.MakeGroupToolStripMenuItem.Text = "그룹화";
            // 
            // ModifiedDateToolStripMenuItem
            // 
            this.ModifiedDateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ByMonthToolStripMenuItem,
            this.ByDayToolStripMenuItem,
            this.ByHourToolStripMenuItem,
            this.ByMinuteToolStripMenuItem});
            this.ModifiedDateToolStripMenuItem.Name = "ModifiedDateToolStripMenuItem";
            this.ModifiedDateToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.ModifiedDateToolStripMenuItem.Text = "수정한 날짜";
            // 
            // ByMonthToolStripMenuItem
            // 
            this.ByMonthToolStripMenuItem.Name = "ByMonthToolStripMenuItem";
            this.ByMonthToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ByMonthToolStripMenuItem.Text = "월 기준";
            this.ByMonthToolStripMenuItem.Click += new System.EventHandler(this.월기준ToolStripMenuItem_Click);
            // 
            // ByDayToolStripMenuItem
            // 
            this.ByDayToolStripMenuItem.Name = "ByDayToolStripMenuItem";
            this.ByDayToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ByDayToolStripMenuItem.Text = "일 기준";
            this.ByDayToolStripMenuItem.Click += new System.EventHandler(this.일기준ToolStripMenuItem_Click);
            // 
            // ByHourToolStripMenuItem
            // 
            this.ByHourToolStripMenuItem.Name = "ByHourToolStripMenuItem";
            this.ByHourToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ByHourToolStripMenuItem.Text = "시간 기준";
            this.ByHourToolStripMenuItem.Click += new System.EventHandler(this.시간기준ToolStripMenuItem_Click);
            // 
            // ByMinuteToolStripMenuItem
            // 
            this.ByMinuteToolStripMenuItem.Name = "ByMinuteToolStripMenuItem";
            this.ByMinuteToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ByMinuteToolStripMenuItem.Text = "분 기준";
            this.ByMinuteToolStripMenuItem.Click += new System.EventHandler(this.분기준ToolStripMenuItem_Click);
            // 
            // ByLogTypeToolStripMenuItem
            // 
            this.ByLogTypeToolStripMenuItem.Name = "ByLogTypeToolStripMenuItem";
            this.ByLogTypeToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.ByLogTypeToolStripMenuItem.Text = "로그속성";
            this.ByLogTypeToolStripMenuItem.Click += new System.EventHandler(this.로그속성ToolStripMenuItem_Click);
            // 
            // ByNameToolStripMenuItem
            // 
            this.ByNameToolStripMenuItem.Name = "ByNameToolStripMenuItem";
            this.ByNameToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.ByNameToolStripMenuItem.Text = "파일이름";
            this.ByNameToolStripMenuItem.Click += new System.EventHandler(this.ByNameToolStripMenuItem_Click);
            // 
            // ByDirectoryToolStripMenuItem
            // 
            this.ByDirectoryToolStripMenuItem.Name = "ByDirectoryToolStripMenuItem";
            this.ByDirectoryToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.ByDirectoryToolStripMenuItem.Text = "디렉터리";
            this.ByDirectoryToolStripMenuItem.Click += new System.EventHandler(this.디렉터리ToolStripMenuItem_Click);
            // 
            // GroupDisabledToolStripMenuItem
            // 
            this.GroupDisabledToolStripMenuItem.Checked = true;
            this.GroupDisabledToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GroupDisabledToolStripMenuItem.Name = "GroupDisabledToolStripMenuItem";
            this.GroupDisabledToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.GroupDisabledToolStripMenuItem.Text = "그룹해제";
            this.GroupDisabledToolStripMenuItem.Click += new System.EventHandler(this.그룹해제ToolStripMenuItem_Click);
            // 
            // OpenFolderToolStripMenuItem
            // 
            this.OpenFolderToolStripMenuItem.Name = "OpenFolderToolStripMenuItem";
            this.OpenFolderToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.OpenFolderToolStripMenuItem.Text = "폴더 열기";
            this.OpenFolderToolStripMenuItem.Click += new System.EventHandler(this.폴더열기ToolStripMenuItem_Click);
            // 
            // ViewLogToolStripMenuItem
            // 
            this.ViewLogToolStripMenuItem.Name = "ViewLogToolStripMenuItem";
            this.ViewLogToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ViewLogToolStripMenuItem.Text = "로그 보기";
            this.ViewLogToolStripMenuItem.Click += new System.EventHandler(this.로그보기ToolStripMenuItem_Click);
            // 
            // cmuTabPage
            // 
            this.cmuTabPage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UpdateToolStripMenuItem,
            this.CloseAllTabWithoutMeToolStripMenuItem,
            this.CloseAllToolStripMenuItem,
            this.CloseToolStripMenuItem});
            this.cmuTabPage.Name = "cmuTabPage";
            this.cmuTabPage.Size = new System.Drawing.Size(219, 92);
            // 
            // UpdateToolStripMenuItem
            // 
            this.UpdateToolStripMenuItem.Name = "UpdateToolStripMenuItem";
            this.UpdateToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.UpdateToolStripMenuItem.Text = "새로고침";
            this.UpdateToolStripMenuItem.Click += new System.EventHandler(this.새로고침ToolStripMenuItem_Click);
            // 
            // CloseAllTabWithoutMeToolStripMenuItem
            // 
            this.CloseAllTabWithoutMeToolStripMenuItem.Name = "CloseAllTabWithoutMeToolStripMenuItem";
            this.CloseAllTabWithoutMeToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.CloseAllTabWithoutMeToolStripMenuItem.Text = "이 탭을 제외하고 모두닫기";
            this.CloseAllTabWithoutMeToolStripMenuItem.Click += new System.EventHandler(this.이탭을제외하고모두닫기ToolStripMenuItem_Click);
            // 
            // CloseAllToolStripMenuItem
            // 
            this.CloseAllToolStripMenuItem.Name = "CloseAllToolStripMenuItem";
            this.CloseAllToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.CloseAllToolStripMenuItem.Text = "모두 닫기";
            this.CloseAllToolStripMenuItem.Click += new System.EventHandler(this.모두닫기ToolStripMenuItem_Click);
            // 
            // CloseToolStripMenuItem
            // 
            this.CloseToolStripMenuItem.Name = "CloseToolStripMenuItem";
            this.CloseToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.CloseToolStripMenuItem.Text = "닫기";
            this.CloseToolStripMenuItem.Click += new System.EventHandler(this.닫기ToolStripMenuItem_Click);
            // 
            // cmuTreeViewNodeF
            // 
            this.cmuTreeViewNodeF.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenGroupFToolStripMenuItem,
            this.ExportFToolStripMenuItem,
            this.ViewLogFToolStripMenuItem});
            this.cmuTreeViewNodeF.Name = "cmuTreeViewNodeF";
            this.cmuTreeViewNodeF.Size = new System.Drawing.Size(127, 70);
            // 
            // OpenGroupFToolStripMenuItem
            // 
            this.OpenGroupFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CreateDateFToolStripMenuItem,
            this.LogTypeFToolStripMenuItem,
            this.GroupDisabledFToolStripMenuItem});
            this.OpenGroupFToolStripMenuItem.Name = "OpenGroupFToolStripMenuItem";
            this.OpenGroupFToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.OpenGroupFToolStripMenuItem.Text = "그룹화";
            // 
            // CreateDateFToolStripMenuItem
            // 
            this.CreateDateFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PerHourFToolStripMenuItem,
            this.PerMinuteFToolStripMenuItem});
            this.CreateDateFToolStripMenuItem.Name = "CreateDateFToolStripMenuItem";
            this.CreateDateFToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.CreateDateFToolStripMenuItem.Text = "시작된 날짜";
            // 
            // PerHourFToolStripMenuItem
            // 
            this.PerHourFToolStripMenuItem.Name = "PerHourFToolStripMenuItem";
            this.PerHourFToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.PerHourFToolStripMenuItem.Text = "시간 기준";
            this.PerHourFToolStripMenuItem.Click += new System.EventHandler(this.PerHourFToolStripMenuItem_Click);
            // 
            // PerMinuteFToolStripMenuItem
            // 
            this.PerMinuteFToolStripMenuItem.Name = "PerMinuteFToolStripMenuItem";
            this.PerMinuteFToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.PerMinuteFToolStripMenuItem.Text = "분 기준";
            this.PerMinuteFToolStripMenuItem.Click += new System.EventHandler(this.PerMinuteFToolStripMenuItem_Click);
            // 
            // LogTypeFToolStripMenuItem
            // 
            this.LogTypeFToolStripMenuItem.Name = "LogTypeFToolStripMenuItem";
            this.LogTypeFToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.LogTypeFToolStripMenuItem.Text = "로그속성";
            this.LogTypeFToolStripMenuItem.Click += new System.EventHandler(this.LogTypeFToolStripMenuItem_Click);
            // 
            // GroupDisabledFToolStripMenuItem
            // 
            this.GroupDisabledFToolStripMenuItem.Name = "GroupDisabledFToolStripMenuItem";
            this.GroupDisabledFToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.GroupDisabledFToolStripMenuItem.Text = "그룹해제";
            this.GroupDisabledFToolStripMenuItem.Click += new System.EventHandler(this.GroupDisabledFToolStripMenuItem_Click);
            // 
            // ExportFToolStripMenuItem
            // 
            this.ExportFToolStripMenuItem.Name = "ExportFToolStripMenuItem";
            this.ExportFToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ExportFToolStripMenuItem.Text = "내보내기";
            this.ExportFToolStripMenuItem.Visible = false;
            // 
            // ViewLogFToolStripMenuItem
            // 
            this.ViewLogFToolStripMenuItem.Name = "ViewLogFToolStripMenuItem";
            this.ViewLogFToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ViewLogFToolStripMenuItem.Text = "로그 보기";
            this.ViewLogFToolStripMenuItem.Click += new System.EventHandler(this.ViewLogFToolStripMenuItem_Click);
            // 
            // LogViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 533);
            this.KeyPreview = true;
            this.MainMenuStrip = this.fsMenuStrip1;
            this.Name = "LogViewerForm";
            this.Text = "LogViewerForm";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LogViewerForm_KeyUp);
            this.Controls.SetChildIndex(this.fsPanelMain, 0);
            this.fsPanelMain.ResumeLayout(false);
            this.fsSplitorMain.Panel2.ResumeLayout(false);
            this.fsSplitorMain.ResumeLayout(false);
            this.fsPanelSub.ResumeLayout(false);
            this.fsALL.ResumeLayout(false);
            this.fsALL.PerformLayout();
            this.sptMain.Panel1.ResumeLayout(false);
            this.sptMain.Panel2.ResumeLayout(false);
            this.sptMain.ResumeLayout(false);
            this.pnlExplorer.ResumeLayout(false);
            this.sptSerch.Panel1.ResumeLayout(false);
            this.sptSerch.Panel2.ResumeLayout(false);
            this.sptSerch.ResumeLayout(false);
            this.sptTab.Panel1.ResumeLayout(false);
            this.sptTab.Panel2.ResumeLayout(false);
            this.sptTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLogs)).EndInit();
            this.pnlSerch.ResumeLayout(false);
            this.fsMenuStrip1.ResumeLayout(false);
            this.fsMenuStrip1.PerformLayout();
            this.cmuTreeViewNode.ResumeLayout(false);
            this.cmuTabPage.ResumeLayout(false);
            this.cmuTreeViewNodeF.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Taltero.SPS2012.Tool.UI.Controls.FSPanel fsALL;
        private Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer sptMain;
        private Taltero.SPS2012.Tool.UI.Controls.FSMenuStrip fsMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem FileFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ExitXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SearchControlCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OptionOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpViewVToolStripMenuItem;
        private Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer sptSerch;
        private System.Windows.Forms.ToolStripMenuItem DirectoryDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileFToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ExplorerEToolStripMenuItem;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel pnlExplorer;
        private Taltero.SPS2012.Tool.UI.Controls.FSPanel pnlSerch;
        private Taltero.SPS2012.Tool.UI.Controls.FSTreeView trvExplorer;
        private System.Windows.Forms.ToolStripMenuItem FindDToolStripMenuItem;
        private Taltero.SPS2012.Tool.UI.Controls.FSContextMenuStrip cmuTreeViewNode;
        private System.Windows.Forms.ToolStripMenuItem MakeGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ModifiedDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ByLogTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ByDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GroupDisabledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ByMonthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ByDayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ByHourToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ByMinuteToolStripMenuItem;
        private Taltero.SPS2012.Tool.UI.Controls.FSSplitContainer sptTab;
        private Taltero.SPS2012.Tool.UI.Controls.FSTabControl LogTab;
        private System.Windows.Forms.ToolStripMenuItem ViewLogToolStripMenuItem;
        private Taltero.SPS2012.Tool.UI.Controls.FSContextMenuStrip cmuTabPage;
        private System.Windows.Forms.ToolStripMenuItem CloseAllTabWithoutMeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CloseAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CloseToolStripMenuItem;
        private Taltero.SPS2012.Tool.UI.Controls.FSCheckedListBox clbxColumnChekced;
        public Taltero.SPS2012.Tool.UI.Controls.FSDataGridView grdLogs;
        private System.Windows.Forms.ToolStripMenuItem UpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ByNameToolStripMenuItem;
        private Taltero.SPS2012.Tool.UI.Controls.FSContextMenuStrip cmuTreeViewNodeF;
        private System.Windows.Forms.ToolStripMenuItem OpenGroupFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CreateDateFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PerHourFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PerMinuteFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LogTypeFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GroupDisabledFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewLogFToolStripMenuItem;
    }
}
