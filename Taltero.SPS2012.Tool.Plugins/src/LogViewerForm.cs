/*
 * Builds a log-browsing window: a tree on the left, tabs above one shared grid, and a checked list
 * that shows or hides grid columns. The tree has three roots: today's work tables, the date
 * folders under the log path, and a file or directory the user picks. The tag on each tree node
 * decides what its menus and double-click do. SingleNodeTag nodes hold either a loaded DataTable
 * or a FileInfo, GroupNodeTag nodes hold a list of files with a sort mode, and string-tagged nodes
 * hold a date folder path. AddLogTabPage and LogTab_Selected put a table into grdLogs and then
 * call ColumnHeaderRender. GetLogsByWorkType merges a folder's files into one table per name, and
 * GroupingTable splits one table by a column.
 */
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.Log;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Controls;
using Taltero.SPS2012.Tool.UI.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using OptionManager = Taltero.FS2012.Common.OptionManager;
using LogManager = Taltero.FS2012.Common.Log.LogManager;

namespace Taltero.SPS2012.Tool.Plugins
{
    public partial class LogViewerForm : FSForm
    {
        #region Properties
        /// <summary>
        /// The 22 column names, split on '|', are used by position. Update renames a reloaded
        /// file's columns with them, and GroupingTable names the columns of the tables it builds.
        /// Index 0 is Type and index 12 is StartTime, the two columns GroupingTable can group on.
        /// </summary>
        const string ToolHeader = "Type|WebServerIP|URL|AppServerIP|AppServerName|ProcessName|ProcessID|ClientIP|ClientID|ServiceID|Params|ContextID|StartTime|EndTime|Duration|Message|P1|P2|P3|P4|P5|Exception";

        /// <summary>
        /// This is the single shared form. Both exit handlers set it back to null, so the next read
        /// of Instance builds a new form.
        /// </summary>
        static LogViewerForm m_Instance;

        /// <summary>
        /// The form is created lazily under the rootSync lock, so two threads reading Instance at
        /// the same moment still get one form.
        /// </summary>
        public static LogViewerForm Instance
        {
            get
            {
                lock (rootSync)
                {
                    if (m_Instance == null)
                        m_Instance = new LogViewerForm();

                    return m_Instance;
                }
            }
        }
        /// <summary>
        /// Set by the Open Directory and Open File menus. It can be a folder or a single file, and
        /// InitNodeRender checks for both.
        /// </summary>
        public string Path { get; set; }
        public string HeaderFormat { get; set; }
        /// <summary>
        /// Names of the work tables listed under the first root node. The root's refresh on
        /// double-click filters on these names. It is null when the startup load of today's tables
        /// fails.
        /// </summary>
        public string[] WorkNames { get; set; }
        /// <summary>
        /// Today's tables, loaded once in the parameterless constructor. The constructor that takes
        /// work names picks extra nodes from this list.
        /// </summary>
        public List<DataTable> DataTableList { get; set; }

        #endregion

        #region Setting
        /// <summary>
        /// Overwrites the designer texts with resource strings. It sets the tree roots by index 0
        /// to 2, so it must run after InitializeComponent has added those three nodes.
        /// </summary>
        private void ResourceSetting()
        {
            base.lblTitleLogoText.Text = "Log Analysis";
            trvExplorer.Nodes[0].Text = ResourceManager.GetString("Tool.Display.LogViewer.ExecutedWorkLog");
            trvExplorer.Nodes[1].Text = ResourceManager.GetString("Tool.Display.LogViewer.ByDateLog");
            trvExplorer.Nodes[2].Text = ResourceManager.GetString("Tool.Display.LogViewer.UserSettingLog");

            FileFToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonFile");
            OpenToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonOpen");
            ExitXToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonExit");
            DirectoryDToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonDirectory");
            FileFToolStripMenuItem1.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonFile");
            ViewVToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonView");

            SearchControlCToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.MenuButtonColumnSelect");
            ExplorerEToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.MenuButtonExplorer");
            OptionOToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonTool");
            FindDToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonFind");

            MakeGroupToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.MakeGroup");
            OpenGroupFToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.MakeGroup");
            LogTypeFToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.ByLogType");
            GroupDisabledFToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.GroupDisabled");
            CreateDateFToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.StartedTime");
            ExportFToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.Export");
            PerHourFToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.ByHour");
            PerMinuteFToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.ByMinute");

            ModifiedDateToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.Common.ModifiedDate");
            ByMonthToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.ByMonth");
            ByDayToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.ByDay");
            ByHourToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.ByHour");
            ByMinuteToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.ByMinute");
            ByLogTypeToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.ByLogType");
            ByNameToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.ByFileName");
            ByDirectoryToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.ByDirectory");
            GroupDisabledToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.GroupDisabled");
            OpenFolderToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.OpenFolder");
            ViewLogToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.LogView");
            ViewLogFToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.LogView");

            UpdateToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.Common.Update");
            CloseAllTabWithoutMeToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.Common.CloseAllTabWithoutMe");
            CloseAllToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.Common.CloseAll");
            CloseToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.Common.ButtonClose");

            HelpHToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonHelp");
            HelpViewVToolStripMenuItem.Text = ResourceManager.GetString("Tool.Display.LogViewer.MenuButtonHelpView");

        }
        #endregion

        /// <summary>
        /// OpenFileDialog filter with two entries: *.log files first, then all files. As a field
        /// initializer it runs before the constructor body, so ResourceManager must already work
        /// when the form is built.
        /// </summary>
        private string m_FIleFilter = ResourceManager.GetString("Tool.Display.Common.LogFile") + "(*.log)|*.log|" + ResourceManager.GetString("Tool.Display.Common.AllFile") + "|*.*";

        #region Constructor

        /// <summary>
        /// Builds the form, fills the date-folder root and today's work node, then applies resource
        /// texts and expands the tree.
        /// </summary>
        public LogViewerForm()
        {
            InitializeComponent();

            // Widens the title bar column at index 5 to 23 pixels, where the now-visible size
            // toggle button sits.
            this.fsTitleBar.ColumnStyles[5].Width = 23;
            this.fsbtnToggleSize.Visible = true;
            // Only the custom root gets a GroupNodeTag at startup. This lets a double-click on it
            // reach InitNodeRender, and lets the right-click handler read its grouping state.
            trvExplorer.Nodes[2].Tag = new GroupNodeTag() { SortType = EnumNodeSort.Default };


            // Any failure here is swallowed, for example a log path that does not exist. In that
            // case the date-folder root just stays empty.
            try
            {
                // Loading the rule options sets the log path from their LOG item, as in the main
                // program, so the viewer reads the folder the program writes to.
                UI.Core.OptionManager.Instance.ToString();
                // Each subfolder becomes a child node whose tag is its full path string.
                // Double-clicking one later loads its tables through GetLogsByWorkType.
                foreach (string dir in System.IO.Directory.GetDirectories(LogManager.Settings.Path).ToArray())
                {
                    string name = new DirectoryInfo(dir).Name;
                    TreeNode node = new TreeNode(name);
                    node.Tag = dir;
                    trvExplorer.Nodes[1].Nodes.Add(node);
                }
            }
            catch { }

            WorkNames = new string[] { "FX-Sync" };

            // If today's folder is missing, GetTodayLogsByWorkType returns null and ToList throws.
            // If no table is named FX-Sync, data is null and reading its name throws. Either way
            // the catch clears WorkNames and the first root stays empty.
            try
            {
                DataTableList = GetTodayLogsByWorkType().ToList();
                DataTable data = DataTableList.Where(x => x.TableName == "FX-Sync").FirstOrDefault();
                TreeNode node = new TreeNode(data.TableName);
                string dateDir = System.IO.Path.Combine(LogManager.Settings.Path, System.DateTime.Now.ToString("yyyy-MM-dd"));
                // Key is the table's Namespace, the folder path joined to the table name.
                // AddLogTabPage uses Key to find an open tab for the same table. rootDir lets
                // Update reload the table from the same folder.
                node.Tag = new SingleNodeTag() { Data = data, Name = data.TableName, Key = data.Namespace, rootDir = dateDir };
                trvExplorer.Nodes[0].Nodes.Add(node);
            }
            catch
            {
                WorkNames = null;
            }

            ResourceSetting();
            trvExplorer.ExpandAll();
        }
        /// <summary>
        /// Runs the parameterless constructor first, then adds a node under the first root for each
        /// of today's tables named in workNames. If today's folder was missing, DataTableList is
        /// null, the loop throws, and the error is shown and published.
        /// </summary>
        public LogViewerForm(string[] workNames)
            : this()
        {
            try
            {
                // When the base constructor cleared WorkNames, the passed names stand alone.
                this.WorkNames = (this.WorkNames ?? new string[0]).Concat(workNames).ToArray();

                foreach (DataTable data in DataTableList)
                {
                    if (workNames.Contains(data.TableName))
                    {
                        TreeNode node = new TreeNode(data.TableName);
                        string dateDir = System.IO.Path.Combine(LogManager.Settings.Path, System.DateTime.Now.ToString("yyyy-MM-dd"));
                        node.Tag = new SingleNodeTag() { Data = data, Name = data.TableName, Key = data.Namespace, rootDir = dateDir };
                        trvExplorer.Nodes[0].Nodes.Add(node);
                    }
                }
            }
            catch (Exception ex)
            {
                // Like every handler in this form, errors are shown to the user through
                // MessageHelper and also handed to ExceptionManager. They are not rethrown.
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }
        #endregion
        /// <summary>
        /// Static lock object that guards lazy creation of the shared instance.
        /// </summary>
        static readonly object rootSync = new object();
        #region 이벤트

        /// <summary>
        /// Shows a small owned dialog holding a full-size link label. The label text is chosen by
        /// OptionManager.Instance.LangIndex; only indexes 0 and 1 set a text, and any other index
        /// keeps the label's default.
        /// </summary>
        private void HelpViewVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FSForm helpForm = new FSForm();
                helpForm.Size = new Size(450, 150);
                helpForm.lblFSFormTopText.Text = "Helper";
                helpForm.fsbtnMin.Visible = false;
                helpForm.WindowState = FormWindowState.Normal;
                helpForm.Owner = this;
                helpForm.StartPosition = FormStartPosition.CenterParent;

                // The exit button closes whatever form contains it, so it closes only the help
                // dialog. Any error while closing is ignored.
                helpForm.fsbtnExit.Click += (s, ee) => { try { (s as Control).FindForm().Close(); } catch { } };

                FSLinkLabel link = new FSLinkLabel();
                helpForm.fsPanelSub.Controls.Add(link);
                link.Dock = DockStyle.Fill;
                link.AutoSize = false;
                link.LinkColor = Color.LightBlue;

                if (OptionManager.Instance.LangIndex == 0)
                {
                    link.Text = "http://www.vendor-kr.example";
                }
                else if (OptionManager.Instance.LangIndex == 1)
                {
                    link.Text = "http://www.vendor.example";
                }
                // The link area spans the whole text, so clicking anywhere on the text follows it.
                link.LinkArea = new LinkArea(0, link.Text.Length);
                link.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                link.Visible = true;
                // Starts a browser process with the label text as its argument. A failure to start
                // it is ignored silently.
                link.LinkClicked += (s, ee) => { try { Process.Start("iexplore", (s as Control).Text); } catch { } };
                helpForm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Menu item for nodes outside the custom root. It opens or activates a tab for the
        /// selected node's table.
        /// </summary>
        private void ViewLogFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectNode = trvExplorer.SelectedNode;
                AddLogTabPage(selectNode.Tag as SingleNodeTag);
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Removes the grouped children built by the other grouping items. The right-click handler
        /// enables this item only when the node has children.
        /// </summary>
        private void GroupDisabledFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectNode = trvExplorer.SelectedNode;
                selectNode.Nodes.Clear();
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Replaces the node's children with one table per distinct value of column 0 (Type). Each
        /// child keeps the parent's rootDir. Each child is marked UpdateLock, so its tab cannot be
        /// refreshed from disk.
        /// </summary>
        private void LogTypeFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectNode = trvExplorer.SelectedNode;
                selectNode.Nodes.Clear();
                // A value of 0 for ColumnIdx groups on column 0; flag is only read when ColumnIdx
                // is 12.
                foreach (DataTable log in GroupingTable((selectNode.Tag as SingleNodeTag).Data, 0, 0))
                {
                    TreeNode node = new TreeNode(log.TableName);
                    node.Tag = new SingleNodeTag() { Data = log, Name = log.TableName, Key = log.Namespace, rootDir = (selectNode.Tag as SingleNodeTag).rootDir, UpdateLock = true };
                    selectNode.Nodes.Add(node);
                }

                selectNode.ExpandAll();
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Groups the table on column 12 (StartTime) by hour, since flag 1 chooses hours. Rows
        /// starting at 13:05 and 13:50 both go into child "13", and so does 13:20 on another day,
        /// because the key holds only the hour.
        /// </summary>
        private void PerHourFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectNode = trvExplorer.SelectedNode;
                selectNode.Nodes.Clear();
                foreach (DataTable log in GroupingTable((selectNode.Tag as SingleNodeTag).Data, 12, 1))
                {
                    TreeNode node = new TreeNode(log.TableName);
                    node.Tag = new SingleNodeTag() { Data = log, Name = log.TableName, Key = log.Namespace, rootDir = (selectNode.Tag as SingleNodeTag).rootDir, UpdateLock = true };
                    selectNode.Nodes.Add(node);
                }

                selectNode.ExpandAll();
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Groups on StartTime by minute, since flag 0 chooses minutes. The key is the minute
        /// alone, so 13:45 and 14:45 both land in child "45". Minute 5 gives key "5", not "05".
        /// </summary>
        private void PerMinuteFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectNode = trvExplorer.SelectedNode;
                selectNode.Nodes.Clear();
                foreach (DataTable log in GroupingTable((selectNode.Tag as SingleNodeTag).Data, 12, 0))
                {
                    TreeNode node = new TreeNode(log.TableName);
                    node.Tag = new SingleNodeTag() { Data = log, Name = log.TableName, Key = log.Namespace, rootDir = (selectNode.Tag as SingleNodeTag).rootDir, UpdateLock = true };
                    selectNode.Nodes.Add(node);
                }

                selectNode.ExpandAll();
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Clears the shared instance before closing, so a later Instance read builds a new form
        /// instead of returning this disposed one.
        /// </summary>
        public override void fsbtnExit_Click(object sender, EventArgs e)
        {
            try
            {
                m_Instance = null;
                this.Close();

            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }

        }

        /// <summary>
        /// Reloads the selected tab from disk, unless its tag is marked UpdateLock; see Update.
        /// </summary>
        private void 새로고침ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Update();
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            try
            {
                Update();
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Menu Exit behaves the same as the title bar exit button: it clears the singleton and
        /// then closes the form.
        /// </summary>
        private void 종료XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                m_Instance = null;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Runs when the Tools menu is clicked. It enables Find only while the grid has a data
        /// source, so the find form always gets columns to list.
        /// </summary>
        private void 옵션OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (grdLogs.DataSource == null)
                {
                    FindDToolStripMenuItem.Enabled = false;
                }
                else
                {
                    FindDToolStripMenuItem.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        private void fsDataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// A checked item means the explorer is shown. Clicking it collapses Panel1 if it was
        /// checked and flips the check. So checked true gives Panel1Collapsed true and the item
        /// unchecked; the next click reverses both.
        /// </summary>
        private void 탐색창EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool p1Collpased = ExplorerEToolStripMenuItem.Checked;
                sptMain.Panel1Collapsed = p1Collpased;
                ExplorerEToolStripMenuItem.Checked = !p1Collpased;
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Same toggle for the column list in sptSerch's lower panel. When checked, the panel is
        /// shown; clicking collapses it and clears the check.
        /// </summary>
        private void 검색컨트롤CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool p2Collpased = SearchControlCToolStripMenuItem.Checked;
                sptSerch.Panel2Collapsed = p2Collpased;
                SearchControlCToolStripMenuItem.Checked = !p2Collpased;

            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Stores the chosen folder in Path and rebuilds the custom root from it. Cancelling the
        /// dialog changes nothing.
        /// </summary>
        private void 디렉터리DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog dir = new FolderBrowserDialog())
                {
                    if (dir.ShowDialog() == DialogResult.OK)
                    {
                        Path = dir.SelectedPath;
                        InitNodeRender(trvExplorer.Nodes[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Stores the chosen file in Path and rebuilds the custom root. InitNodeRender's
        /// File.Exists branch adds it as the only item.
        /// </summary>
        private void 파일FToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog log = new OpenFileDialog())
                {
                    log.Filter = this.m_FIleFilter;

                    if (log.ShowDialog() == DialogResult.OK)
                    {
                        Path = log.FileName;
                        InitNodeRender(trvExplorer.Nodes[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Double-click behaviour depends on the node tag. The custom root's group tag reloads from
        /// Path; the groups below it keep their files. A single tag opens a tab. A string tag (a date
        /// folder) loads that folder's tables. The two root nodes refresh their children.
        /// </summary>
        private void trvExplorer_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            try
            {
                // Reaches InitNodeRender for every group-tagged node, but that method only
                // rebuilds the custom root itself.
                if (e.Node.Tag is GroupNodeTag)
                {
                    InitNodeRender(e.Node);
                }
                else if (e.Node.Tag is SingleNodeTag)
                {
                    AddLogTabPage(e.Node.Tag as SingleNodeTag);
                    e.Node.ExpandAll();
                }
                else if (e.Node.Tag is String)
                {
                    // Rebuilds the date folder's children from disk on each double-click. They are
                    // marked UpdateLock, so their tabs are never refreshed by Update.
                    e.Node.Nodes.Clear();
                    foreach (DataTable data in GetLogsByWorkType(e.Node.Tag as string))
                    {
                        TreeNode node = new TreeNode(data.TableName);
                        node.Tag = new SingleNodeTag() { Data = data, Name = data.TableName, Key = data.Namespace, rootDir = e.Node.Tag as string, UpdateLock = true };
                        e.Node.Nodes.Add(node);
                    }

                    e.Node.ExpandAll();
                }
                else if (e.Node == trvExplorer.Nodes[1])
                {

                    // Lists the date folders under the log path again, replacing the old children.
                    // New or removed folders show up here.
                    e.Node.Nodes.Clear();
                    foreach (var dir in System.IO.Directory.GetDirectories(LogManager.Settings.Path).ToArray())
                    {
                        string name = new DirectoryInfo(dir).Name;
                        TreeNode node = new TreeNode(name);
                        node.Tag = dir;
                        e.Node.Nodes.Add(node);
                    }
                    e.Node.ExpandAll();
                }
                else if (e.Node == trvExplorer.Nodes[0])
                {
                    // The work root is refreshed only when it already has children. If the startup
                    // load left it empty, double-clicking it does nothing.
                    if (e.Node.Nodes.Count == 0) { return; }
                    e.Node.Nodes.Clear();

                    // If today's folder is missing, this returns null and the foreach throws. The
                    // error is then shown by the catch below.
                    foreach (DataTable data in GetTodayLogsByWorkType())
                    {
                        if (WorkNames.Contains(data.TableName))
                        {
                            TreeNode node = new TreeNode(data.TableName);
                            // Refreshed work nodes keep today's folder as rootDir, as at startup, so
                            // their tabs can be refreshed too.
                            node.Tag = new SingleNodeTag() { Data = data, Name = data.TableName, Key = data.Namespace, rootDir = System.IO.Path.Combine(LogManager.Settings.Path, System.DateTime.Now.ToString("yyyy-MM-dd")) };
                            trvExplorer.Nodes[0].Nodes.Add(node);
                        }

                    }
                    e.Node.ExpandAll();
                }
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Opens the find form only when it is not already visible. It first fills the find grid
        /// with one row per visible grid column: the header text, the resource text for the "Same"
        /// operator, and an empty value.
        /// </summary>
        private void 옵션DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (LogFindForm.Instance.Visible == false)
                {
                    LogFindForm.Instance.grdFind.Rows.Clear();
                    // i counts only the rows added, so hidden columns leave no gaps. Rows.Add
                    // followed by Rows[i] addresses the row just added.
                    int i = 0;
                    foreach (DataGridViewColumn column in grdLogs.Columns)
                    {
                        if (column.Visible)
                        {
                            LogFindForm.Instance.grdFind.Rows.Add();
                            var gridRow = LogFindForm.Instance.grdFind.Rows[i];
                            DataGridViewCell firstCell = gridRow.Cells[0];
                            DataGridViewCell secondCell = gridRow.Cells[1];
                            DataGridViewCell thirdCell = gridRow.Cells[2];

                            firstCell.Value = column.HeaderText;
                            secondCell.Value = ResourceManager.GetString("Tool.Display.LogViewer.Same");
                            thirdCell.Value = string.Empty;
                            i++;
                        }
                    }
                    LogFindForm.Instance.Show(this);
                }
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Right-click handler. It finds the root the node belongs to, then shows the custom-tree
        /// menu or the table menu, with items enabled to suit the node's tag.
        /// </summary>
        private void trvExplorer_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {

                if (e.Button == MouseButtons.Right)
                {
                    //사용자 트리스폴더 하위폴더인지?
                    TreeNode parent = null;

                    // Starts from the node's parent. For a root node, parent stays null and the
                    // loop below takes the node itself.
                    if (e.Node.Parent != null)
                    {
                        parent = e.Node.Parent;
                    }

                    // Climbs until a node with no parent is reached. Example: a file under a group
                    // under the custom root climbs from the group to the custom root, then stops
                    // because that root's Parent is null.
                    while (true)
                    {
                        if (parent == null)
                        {
                            parent = e.Node;
                            break;
                        }
                        else if (parent.Parent == null)
                        {
                            break;
                        }
                        parent = parent.Parent;
                    }

                    // Custom tree: all three items start disabled and are enabled only by the
                    // node's tag. A node with neither tag, such as the no-path placeholder, still
                    // gets the menu with every item disabled.
                    if (parent == trvExplorer.Nodes[2])
                    {
                        this.MakeGroupToolStripMenuItem.Enabled = false;
                        this.OpenFolderToolStripMenuItem.Enabled = false;
                        this.ViewLogToolStripMenuItem.Enabled = false;
                        trvExplorer.SelectedNode = e.Node;

                        //먼저 선택된 노드가 Group이냐?
                        var Tag = (e.Node.Tag);
                        if (Tag is GroupNodeTag)
                        {
                            GroupNodeTag info = Tag as GroupNodeTag;
                            // Grouping is offered only once files have been loaded into the tag.
                            // The check marks mirror the tag's current date, log type, directory
                            // and default flags.
                            if (info.LogItems.Count > 0)
                            {
                                this.MakeGroupToolStripMenuItem.Enabled = true;

                                if (info.SortDateTimeMonth || info.SortDateTimeMinute || info.SortDateTimeHour || info.SortDateTimeDay)
                                {
                                    ByMonthToolStripMenuItem.Checked = info.SortDateTimeMonth;
                                    ByDayToolStripMenuItem.Checked = info.SortDateTimeDay;
                                    ByHourToolStripMenuItem.Checked = info.SortDateTimeHour;
                                    ByMinuteToolStripMenuItem.Checked = info.SortDateTimeMinute;
                                    ModifiedDateToolStripMenuItem.Checked = true;
                                }
                                else
                                {
                                    ModifiedDateToolStripMenuItem.Checked = false;
                                }

                                ByLogTypeToolStripMenuItem.Checked = info.SortLogType;
                                ByDirectoryToolStripMenuItem.Checked = info.SortDirectory;
                                GroupDisabledToolStripMenuItem.Checked = info.SortDefault;
                            }
                        }
                        else if (Tag is SingleNodeTag)
                        {
                            this.OpenFolderToolStripMenuItem.Enabled = true;
                            this.ViewLogToolStripMenuItem.Enabled = true;
                        }

                        cmuTreeViewNode.Show(Cursor.Position);
                    }
                    else
                    {

                        // Other roots: the table menu appears only for nodes tagged SingleNodeTag.
                        // These are today's work tables, date-folder tables and their grouped
                        // children. Right-clicking roots or folder nodes shows nothing.
                        GroupDisabledFToolStripMenuItem.Enabled = false;
                        trvExplorer.SelectedNode = e.Node;
                        if (e.Node.Tag is SingleNodeTag)
                        {
                            if (e.Node.Nodes.Count > 0)
                            {
                                GroupDisabledFToolStripMenuItem.Enabled = true;
                            }

                            cmuTreeViewNodeF.Show(Cursor.Position);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Only custom-tree file nodes carry FileInfo. Process.Start on a folder path opens that
        /// folder in the Windows shell.
        /// </summary>
        private void 폴더열기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode selectNode = trvExplorer.SelectedNode;
                SingleNodeTag data = selectNode.Tag as SingleNodeTag;

                string dir = data.FileInfo.DirectoryName;
                Process.Start(dir);
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Sets Default sort on the selected group's tag and re-renders it. NodeRender then lists
        /// the files flat under the node.
        /// </summary>
        private void 그룹해제ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GroupNodeTag info = trvExplorer.SelectedNode.Tag as GroupNodeTag;
                info.SortType = EnumNodeSort.Default;
                NodeRender(trvExplorer.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Groups the selected node's files by the name of the folder each one sits in.
        /// </summary>
        private void 디렉터리ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GroupNodeTag info = trvExplorer.SelectedNode.Tag as GroupNodeTag;
                info.SortType = EnumNodeSort.Directory;
                NodeRender(trvExplorer.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Groups files by the text after the last underscore in their name; see NodeRender.
        /// </summary>
        private void ByNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GroupNodeTag info = trvExplorer.SelectedNode.Tag as GroupNodeTag;
                info.SortType = EnumNodeSort.FileName;
                NodeRender(trvExplorer.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Groups files by the text before the first underscore in their name; see NodeRender.
        /// </summary>
        private void 로그속성ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GroupNodeTag info = trvExplorer.SelectedNode.Tag as GroupNodeTag;
                info.SortType = EnumNodeSort.LogType;
                NodeRender(trvExplorer.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Groups files by last write time, formatted as year and month ("yyyy-MM").
        /// </summary>
        private void 월기준ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GroupNodeTag info = trvExplorer.SelectedNode.Tag as GroupNodeTag;
                info.SortType = EnumNodeSort.DateTimeMonth;
                NodeRender(trvExplorer.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Groups files by last write time, formatted to the day ("yyyy-MM-dd").
        /// </summary>
        private void 일기준ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GroupNodeTag info = trvExplorer.SelectedNode.Tag as GroupNodeTag;
                info.SortType = EnumNodeSort.DateTimeDay;
                NodeRender(trvExplorer.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Groups files by last write time, formatted to the hour ("yyyy-MM-dd HH").
        /// </summary>
        private void 시간기준ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GroupNodeTag info = trvExplorer.SelectedNode.Tag as GroupNodeTag;
                info.SortType = EnumNodeSort.DateTimeHour;
                NodeRender(trvExplorer.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Groups files by last write time, formatted to the minute ("yyyy-MM-dd HH:mm").
        /// </summary>
        private void 분기준ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                GroupNodeTag info = trvExplorer.SelectedNode.Tag as GroupNodeTag;
                info.SortType = EnumNodeSort.DateTimeMinute;
                NodeRender(trvExplorer.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }


        /// <summary>
        /// F2 switches between maximized and normal. KeyPreview is on, so the form sees the key
        /// even when a child control has focus. A minimized window is left as it is.
        /// </summary>
        private void LogViewerForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F2)
                {
                    switch (this.WindowState)
                    {
                        case FormWindowState.Maximized:
                            this.WindowState = FormWindowState.Normal;
                            break;
                        case FormWindowState.Normal:
                            this.WindowState = FormWindowState.Maximized;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Custom-tree menu item that opens or activates a tab for the selected file node.
        /// </summary>
        private void 로그보기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = trvExplorer.SelectedNode;
                AddLogTabPage(node.Tag as SingleNodeTag);
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Runs whenever the user switches tabs. Table tabs show their stored DataTable. File tabs
        /// read the file again on every switch, so the grid shows its current contents. A tab
        /// without a tag clears the grid.
        /// </summary>
        private void LogTab_Selected(object sender, TabControlEventArgs e)
        {
            try
            {
                if (e.TabPage != null && e.TabPage.Tag != null)
                {
                    SingleNodeTag info = e.TabPage.Tag as SingleNodeTag;
                    if (info.Data != null)
                    {
                        grdLogs.DataSource = info.Data;
                    }
                    else
                    {
                        string dir = info.FileInfo.DirectoryName;
                        string logFile = info.FileInfo.FullName;

                        DataTable table = LogFileToDataTable.Load(true, '|', dir, logFile, Encoding.UTF8);
                        grdLogs.DataSource = table;
                    }

                    // Rebuilds the column list so it matches the table now in the grid.
                    ColumnHeaderRender();
                }
                else
                {
                    grdLogs.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Right-click on a tab selects it first, which raises Selected and loads its table.
        /// Refresh is disabled for UpdateLock tabs. Close needs at least one tab. Close All and
        /// Close Others need at least two, so with a single tab only Close and Refresh can be used.
        /// </summary>
        private void LogTab_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Hit-tests the click point against each tab header; null means the click was
                    // not on a tab.
                    TabPage tabPage = GetSelectedTabMousePosition(LogTab.TabPages, e.Location);
                    if (tabPage != null)
                    {
                        LogTab.SelectedTab = tabPage;
                        SingleNodeTag obj = tabPage.Tag as SingleNodeTag;
                        if ((obj != null))
                        {
                            if (obj.UpdateLock)
                            {
                                UpdateToolStripMenuItem.Enabled = false;
                            }
                            else
                            {
                                UpdateToolStripMenuItem.Enabled = true;
                            }
                        }
                        else
                        {
                            UpdateToolStripMenuItem.Enabled = true;
                        }

                        CloseAllTabWithoutMeToolStripMenuItem.Enabled = false;
                        CloseAllToolStripMenuItem.Enabled = false;
                        CloseToolStripMenuItem.Enabled = false;
                        if (LogTab.TabPages.Count > 0)
                        {
                            CloseToolStripMenuItem.Enabled = true;
                        }
                        if (LogTab.TabPages.Count > 1)
                        {
                            CloseAllTabWithoutMeToolStripMenuItem.Enabled = true;
                            CloseAllToolStripMenuItem.Enabled = true;
                        }

                        cmuTabPage.Show(Cursor.Position);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Removes only the selected tab. The grid keeps its data until another tab is selected.
        /// </summary>
        private void 닫기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TabPage tabpage = LogTab.SelectedTab;
                LogTab.TabPages.Remove(tabpage);
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Removes every tab page.
        /// </summary>
        private void 모두닫기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                LogTab.TabPages.Clear();
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        private void 이탭을제외하고모두닫기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TabPage tab = LogTab.SelectedTab;
                foreach (TabPage tp in LogTab.TabPages)
                {
                    if (tp != tab)
                    {
                        LogTab.TabPages.Remove(tp);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so GetItemChecked returns the old state
        /// and its negation is the new one. Example: checking an unchecked item reads false and
        /// sets Visible to true. The column is looked up by the selected item's text, which is a
        /// header text.
        /// </summary>
        private void clbxColumnChekced_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // Does nothing while the grid has no rows, or when no list item is selected.
                if (grdLogs.Rows.Count > 0 && clbxColumnChekced.SelectedItem != null)
                {
                    grdLogs.Columns[clbxColumnChekced.SelectedItem.ToString()].Visible = !clbxColumnChekced.GetItemChecked(e.Index);
                }
            }
            catch (Exception ex)
            {
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, MethodBase.GetCurrentMethod());
                ExceptionManager.Publish(ex);
            }
        }
        #endregion

        /// <summary>
        /// Only the third root node ("CustomNode") is filled from Path. The other two root nodes
        /// and the group nodes below it are ignored.
        /// </summary>
        private void InitNodeRender(TreeNode Node)
        {
            // Index is the position among siblings, so this also returns for any child node at
            // position 0 or 1, not just for the first two roots.
            if ((Node.Index == 0) || (Node.Index == 1))
            {
                return;
            }
            else if (Node.Index == 2 && Node.Parent == null)
            {
                if (string.IsNullOrEmpty(Path))
                {
                    // With no Path, the root shows a single untagged placeholder line.
                    // Right-clicking it shows the menu with everything disabled.
                    Node.Nodes.Clear();
                    Node.Nodes.Add(ResourceManager.GetString("Tool.Information.LogViewer.NotSettingPath"));
                    Node.ExpandAll();
                    return;
                }

                if (Node.Tag is GroupNodeTag)
                {
                    GroupNodeTag info = Node.Tag as GroupNodeTag;
                    // The file list is rebuilt from scratch on each call, so files deleted on disk
                    // drop out.
                    info.LogItems.Clear();
                    if (System.IO.Directory.Exists(Path))
                    {
                        try
                        {
                            // Searches all subfolders for *.log. A file is left out only when its
                            // attributes compare equal to Hidden alone.
                            foreach (string LogFile in System.IO.Directory.GetFiles(Path, "*.log", System.IO.SearchOption.AllDirectories).Where(x => new FileInfo(x).Attributes != FileAttributes.Hidden))
                            {
                                System.IO.FileInfo file = new System.IO.FileInfo(LogFile);
                                info.LogItems.Add(new SingleNodeTag() { FileInfo = file });
                            }
                        }
                        catch (Exception ex)
                        {
                            // A listing error is shown as information, not as an error. Rendering
                            // then continues with whatever items were collected.
                            MessageHelper.Instance.DisplayInfo("Error", ex.Message);
                        }
                    }


                    // Path can also name a single file. This check is separate from the folder
                    // check, and a file path adds just that file.
                    if (System.IO.File.Exists(Path))
                    {
                        System.IO.FileInfo file = new System.IO.FileInfo(Path);
                        info.LogItems.Add(new SingleNodeTag() { FileInfo = file });
                    }
                }

                // Draws the tree from the gathered items using the tag's current sort mode, so the
                // last grouping choice survives a reload.
                NodeRender(Node);
            }
        }

        /// <summary>
        /// Does nothing for nodes without a GroupNodeTag. With an empty file list it also leaves
        /// the existing children untouched.
        /// </summary>
        private void NodeRender(TreeNode node)
        {
            if (node.Tag is GroupNodeTag)
            {
                GroupNodeTag Info = node.Tag as GroupNodeTag;
                if (Info.LogItems.Count > 0)
                {
                    // Children are cleared only once there are items to show. Grouping then adds
                    // each key once to an empty node.
                    node.Nodes.Clear();
                    int i = 0;

                    IEnumerable<IGrouping<string, FileInfo>> Group = null;

                    switch (Info.SortType)
                    {
                        case EnumNodeSort.DateTimeMonth://달
                            Group = Info.LogItems.Select(x => x.FileInfo).GroupBy(x => x.LastWriteTime.ToString("yyyy-MM"));
                            Grouping(Group, node);
                            break;
                        case EnumNodeSort.DateTimeDay:                //일
                            Group = Info.LogItems.Select(x => x.FileInfo).GroupBy(x => x.LastWriteTime.ToString("yyyy-MM-dd"));
                            Grouping(Group, node);
                            break;
                        case EnumNodeSort.DateTimeHour:                //시간
                            Group = Info.LogItems.Select(x => x.FileInfo).GroupBy(x => x.LastWriteTime.ToString("yyyy-MM-dd HH"));
                            Grouping(Group, node);
                            break;
                        case EnumNodeSort.DateTimeMinute:              //분
                            Group = Info.LogItems.Select(x => x.FileInfo).GroupBy(x => x.LastWriteTime.ToString("yyyy-MM-dd HH:mm"));
                            Grouping(Group, node);
                            break;
                        case EnumNodeSort.LogType:        //로그타입
                            // Key is the text before the first underscore: "A_B_C.log" gives "A".
                            // A name with no underscore becomes its own key, extension included.
                            Group = Info.LogItems.Select(x => x.FileInfo).GroupBy(x => x.Name.Split('_').FirstOrDefault());
                            Grouping(Group, node);
                            break;
                        case EnumNodeSort.Directory:      //디렉터리 
                            // Key is the name of the folder that directly holds the file, so
                            // same-named folders in different places share one group.
                            Group = Info.LogItems.Select(x => x.FileInfo).GroupBy(x => x.Directory.Name);
                            Grouping(Group, node);
                            break;
                        case EnumNodeSort.FileName:           //파일 이름
                            // Key is the text after the last underscore: "A_B_C.log" gives
                            // "C.log".
                            Group = Info.LogItems.Select(x => x.FileInfo).GroupBy(x => x.Name.Split('_').LastOrDefault());
                            Grouping(Group, node);
                            break;
                        case EnumNodeSort.Default:            //디폴트
                            // Flat list: each child reuses the item's own SingleNodeTag, so its
                            // FileInfo is the same object held in LogItems.
                            foreach (SingleNodeTag data in Info.LogItems)
                            {
                                node.Nodes.Add(data.FileInfo.Name);
                                node.Nodes[i].Tag = data;
                                i++;
                            }
                            break;
                    }
                    node.ExpandAll();
                }
            }
        }

        /// <summary>
        /// Adds one child per group key, with each file under it. Each group child gets its own
        /// GroupNodeTag with Default sort, so it can be regrouped from its own context menu.
        /// </summary>
        private void Grouping(IEnumerable<IGrouping<string, FileInfo>> Group, TreeNode node)
        {
            int i = 0;
            foreach (IGrouping<string, FileInfo> groupItem in Group)
            {
                string Key = groupItem.Key;
                // The node is named after its key so the next line can look it up by that key. The
                // keys come from GroupBy, so they are distinct under this node.
                node.Nodes.Add(new TreeNode(Key) { Name = Key });
                TreeNode subNode = node.Nodes[Key];
                List<SingleNodeTag> ItemList = new List<SingleNodeTag>();
                int ii = 0;
                foreach (var file in groupItem)
                {
                    subNode.Nodes.Add(file.Name);
                    // New tags wrap the same FileInfo objects as the parent's LogItems, which
                    // matters for AddLogTabPage's reference comparison.
                    SingleNodeTag obj = new SingleNodeTag() { FileInfo = file };
                    subNode.Nodes[ii++].Tag = obj;
                    ItemList.Add(obj);
                    i++;
                }
                subNode.Tag = new GroupNodeTag() { LogItems = ItemList, SortType = EnumNodeSort.Default };
            }
        }

        /// <summary>
        /// Opens or activates a tab. Table tags are matched against open tabs by Key, and file tags
        /// by FileInfo reference. A FileInfo created by a later reload is a different object, so it
        /// opens a second tab for the same file.
        /// </summary>
        private void AddLogTabPage(SingleNodeTag obj)
        {
            if (obj.Data != null)
            {
                foreach (TabPage tabPage2 in LogTab.TabPages)
                {
                    SingleNodeTag obj2 = tabPage2.Tag as SingleNodeTag;
                    if (obj2.Key == obj.Key)
                    {
                        LogTab.SelectedTab = tabPage2;
                        return;
                    }
                }
                // The grid and column list are filled before the tab is added, because the
                // Selected handler is detached while the new tab is selected.
                grdLogs.DataSource = obj.Data;
                ColumnHeaderRender();
                TabPage tabPage = new TabPage(obj.Name);
                tabPage.Tag = obj;
                LogTab.TabPages.Add(tabPage);

                // Detaching Selected keeps the handler from loading the same table a second time
                // when the new tab becomes current.
                LogTab.Selected -= LogTab_Selected;
                LogTab.SelectedTab = tabPage;
                LogTab.Selected += LogTab_Selected;

                return;
            }
            else
            {
                foreach (TabPage tabPage2 in LogTab.TabPages)
                {
                    SingleNodeTag obj2 = tabPage2.Tag as SingleNodeTag;
                    // A reference comparison, so only tags that share one FileInfo object count as
                    // the same file.
                    if (obj2.FileInfo == obj.FileInfo)
                    {
                        LogTab.SelectedTab = tabPage2;
                        return;
                    }
                }

                string dir = obj.FileInfo.DirectoryName;
                string logFile = obj.FileInfo.FullName;

                // The first argument is true: the file's first line is its header.
                DataTable table = LogFileToDataTable.Load(true, '|', dir, logFile, Encoding.UTF8);
                grdLogs.DataSource = table;
                ColumnHeaderRender();

                TabPage tabPage = new TabPage(obj.FileInfo.Name);
                tabPage.Tag = obj;
                LogTab.TabPages.Add(tabPage);

                LogTab.Selected -= LogTab_Selected;
                LogTab.SelectedTab = tabPage;
                LogTab.Selected += LogTab_Selected;

            }
        }
        /// <summary>
        /// Returns the first tab whose header rectangle passes the comparisons below for the point,
        /// or null when none does.
        /// </summary>
        private TabPage GetSelectedTabMousePosition(TabControl.TabPageCollection TabPages, Point Pos)
        {
            for (int i = 0; i < TabPages.Count; i++)
            {
                Rectangle r = LogTab.GetTabRect(i);

                if (r.X <= Pos.X && r.Y <= Pos.Y && (r.X + r.Width) >= Pos.X && r.Height >= Pos.Y)
                {
                    return LogTab.TabPages[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Lists one checked item per grid column, checked when the column is visible. With zero
        /// rows the list keeps the previous table's columns.
        /// </summary>
        private void ColumnHeaderRender()
        {
            if (grdLogs.Rows.Count > 0)
            {
                clbxColumnChekced.Items.Clear();
                // Detached while items are added, so adding checked items does not go through the
                // handler and toggle columns.
                this.clbxColumnChekced.ItemCheck -= this.clbxColumnChekced_ItemCheck;

                foreach (DataGridViewColumn column in grdLogs.Columns)
                {
                    clbxColumnChekced.Items.Add(column.HeaderText, column.Visible);
                }

                this.clbxColumnChekced.ItemCheck += this.clbxColumnChekced_ItemCheck;
            }
        }

        /// <summary>
        /// Reloads the selected tab's data from disk. It needs a selected tab and a grid source,
        /// and it skips tabs marked UpdateLock.
        /// </summary>
        private void Update()
        {

            if (LogTab.SelectedTab != null && grdLogs.DataSource != null)
            {
                SingleNodeTag obj = LogTab.SelectedTab.Tag as SingleNodeTag;
                // Tabs of grouped or date-folder tables carry UpdateLock and are not refreshed.
                if (obj.UpdateLock) return;
                if (obj.Data != null)
                {
                    // Reloads the whole folder and picks the table with the same name. If the
                    // folder is gone this returns null, Where throws, and the caller shows the
                    // error.
                    var Parent = GetLogsByWorkType(obj.rootDir);
                    DataTable Child = Parent.Where(x => x.TableName == obj.Name).FirstOrDefault();

                    grdLogs.DataSource = Child;
                    // The new tag keeps rootDir and leaves UpdateLock false, so the tab can be
                    // refreshed again. Its Key is rebuilt from the same folder and name, so the
                    // duplicate check still matches.
                    LogTab.SelectedTab.Tag = new SingleNodeTag() { Data = Child, Name = Child.TableName, Key = Child.Namespace, rootDir = obj.rootDir };
                }
                else
                {
                    string dir = obj.FileInfo.DirectoryName;
                    string logFile = obj.FileInfo.FullName;
                    int i = 0;

                    DataTable table = LogFileToDataTable.Load(true, '|', dir, logFile, Encoding.UTF8);
                    // Columns are renamed by position from ToolHeader: the first becomes Type and
                    // the thirteenth StartTime. This assumes the file's columns follow that order.
                    foreach (DataColumn col in table.Columns)
                    {
                        col.ColumnName = ToolHeader.Split('|')[i];
                        i++;
                    }
                    grdLogs.DataSource = table;
                }
                ColumnHeaderRender();
            }
        }

        /// <summary>
        /// Today's folder is the log path joined to the current date in "yyyy-MM-dd" form.
        /// </summary>
        private List<DataTable> GetTodayLogsByWorkType()
        {
            string dateDir = System.IO.Path.Combine(LogManager.Settings.Path, System.DateTime.Now.ToString("yyyy-MM-dd"));
            return GetLogsByWorkType(dateDir);
        }

        /// <summary>
        /// Returns one table per log name in the folder, or null when the folder does not exist.
        /// Files are grouped by name with the first two characters dropped, so "01Sync.log" and
        /// "02Sync.log" merge into one table named "Sync".
        /// </summary>
        private List<DataTable> GetLogsByWorkType(string DateDir)
        {
            if (!System.IO.Directory.Exists(DateDir))
                return null;

            List<DataTable> tableList = new List<DataTable>();

            foreach (IGrouping<string, string> group in System.IO.Directory.GetFiles(DateDir, "*.log").GroupBy(x => new FileInfo(x).Name.Substring(2)))
            {
                DataTable table = new DataTable();
                try
                {
                    foreach (string dataFileName in group)
                    {
                        // Every file in a group is merged into one table. If any file fails, the
                        // whole group is skipped after the error is published, and the other
                        // groups are still returned.
                        table.Merge(LogFileToDataTable.Load(true, '|', DateDir, dataFileName, Encoding.UTF8));
                    }
                }
                catch (Exception ex)
                {
                    ExceptionManager.Publish(ex);
                    continue;
                }

                string tableName = group.Key.Replace(".log", string.Empty);
                table.TableName = tableName;
                // Folder path and table name are joined with no separator. The result serves as
                // the table's identity in AddLogTabPage.
                table.Namespace = DateDir + tableName;
                tableList.Add(table);
            }

            return tableList;
        }

        /// <summary>
        /// Splits a table into one table per value of column 0 (Type) or column 12 (StartTime). For
        /// column 12, flag 0 groups by minute and any other value by hour. An index at or past the
        /// 22 header names returns null.
        /// </summary>
        private List<DataTable> GroupingTable(DataTable Parent, int ColumnIdx, int flag)
        {
            if (ToolHeader.Split('|').Count() <= ColumnIdx) return null;
            List<DataRow> rows = Parent.AsEnumerable().ToList();
            List<IGrouping<string, DataRow>> Group = null;
            switch (ColumnIdx)
            {
                case 0:
                    Group = rows.GroupBy(x => x.ItemArray[ColumnIdx].ToString()).ToList();
                    break;
                case 12:
                    if (flag == 0)
                    {
                        // Every StartTime must parse as a DateTime. One unparsable value throws,
                        // and the calling menu handler shows the error.
                        Group = rows.GroupBy(x => DateTime.Parse(x.ItemArray[ColumnIdx].ToString()).Minute.ToString()).ToList();
                    }
                    else
                    {
                        Group = rows.GroupBy(x => DateTime.Parse(x.ItemArray[ColumnIdx].ToString()).Hour.ToString()).ToList();
                    }
                    break;
            }

            List<DataTable> tableList = new List<DataTable>();
            foreach (IGrouping<string, DataRow> group in Group.ToList())
            {
                // Each table is named after its key. Its Namespace is the parent's Namespace plus
                // the key, so hour "13" tables from two different parents keep different tab keys.
                DataTable table = new DataTable(group.Key);
                table.Namespace = Parent.Namespace + group.Key;
                //테이블 열 구성하기
                for (int i = 0; i < group.FirstOrDefault().ItemArray.Count(); i++)
                {
                    // Columns are named from ToolHeader by position, as many as the group's first
                    // row has values. Names are not copied from the parent table.
                    table.Columns.Add(new DataColumn(ToolHeader.Split('|')[i].ToString()));
                }

                foreach (DataRow row in group.ToList())
                {
                    // Rows are copied by value through ItemArray, so the grouped tables do not
                    // share rows with the parent.
                    table.Rows.Add(row.ItemArray);
                }

                tableList.Add(table);
            }

            return tableList;
        }
    }
}
