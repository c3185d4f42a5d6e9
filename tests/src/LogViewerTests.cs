/*
 * Drives the log viewer form against real log files and checks how it finds and shows them. The
 * constructor writes program and work rows into a fresh temp folder and points the LOG option at
 * it. It then moves LogManager's own path elsewhere, so the viewer can only find the rows through
 * the options. Tests reach private controls, menu items and handlers by reflection and act as a
 * user would. Dispose restores the option file, the option singleton and the log path, and fails
 * the test if any error dialog appeared. A second class runs the DevUtilities example once and
 * checks its output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.FS2012.Common.Log;
using Taltero.SPS2012.Tool.Plugins;
using Taltero.SPS2012.Tool.UI.Common;
using Xunit;
using LogManager = Taltero.FS2012.Common.Log.LogManager;
using OptionManager = Taltero.SPS2012.Tool.UI.Core.OptionManager;

// Tool.Plugins, the log viewer, on logs the program's own LogManager wrote where the LOG option points.
public class LogViewerTests : IDisposable
{
    readonly string root = Path.Combine(Path.GetTempPath(), "LogViewerTests" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Saved before the constructor changes it, so Dispose can put the process-wide setting back
    /// for other test classes.
    /// </summary>
    readonly string savedPath = LogManager.Settings.Path;
    readonly OptionManager savedOptions = OptionManager.Instance;
    /// <summary>
    /// The option file on disk is overwritten by Serialize below. Its raw bytes are kept so Dispose
    /// can write it back unchanged.
    /// </summary>
    readonly byte[] savedFile = File.ReadAllBytes(OptionManager.OptionFilePath);
    readonly List<string> errors = new List<string>();
    readonly LogViewerForm viewer;

    public LogViewerTests()
    {
        // A run of the program: its own rows (FX-Sync) and those of a work (DateKey K, name W).
        LogManager.Settings.Path = root;
        // Rows without a DateKey go to files named only by type prefix and work name, e.g.
        // E_FX-Sync.log. The work rows go to N_K_W.log and E_K_W.log.
        LogManager.WriteLog(LogType.INFO, "ProgramStart", "WorkName=FX-Sync");
        LogManager.WriteLog(LogType.ERR, "display failed", "WorkName=FX-Sync");
        LogManager.WriteLog(LogType.Normal, "analysis start", "WorkName=W,DateKey=K");
        LogManager.WriteLog(LogType.Normal, "analysed", "WorkName=W,DateKey=K");
        LogManager.WriteLog(LogType.Error, "boom", "WorkName=W,DateKey=K");

        // The viewer starts with its own App.config default and finds the folder in the options.
        var options = OptionManager.DeSerialize();
        // Replaces every path item with the single LOG entry, so the viewer has no other folder to
        // choose.
        options.PathItemList = new List<OptionPathItem> { new OptionPathItem(ResourceManager.GetString("Tool.Display.RuleOption.LogDefaultKey"), root) };
        options.Serialize();
        // Clears the cached singleton so the viewer reads the options just serialized rather than
        // those loaded earlier in the process.
        SetOptionInstance(null);
        // Moves the log path to a folder with no logs, so a viewer that used LogManager's default
        // would find nothing.
        LogManager.Settings.Path = Path.Combine(root, "default");

        // Any error dialog shown during a test is recorded and closed, so it cannot block the
        // test. Dispose then fails on it.
        MessageError.Instance.Shown += CloseError;
        viewer = new LogViewerForm(new[] { "K_W" });
        viewer.Show();
    }

    public void Dispose()
    {
        viewer.Close();
        MessageError.Instance.Shown -= CloseError;
        File.WriteAllBytes(OptionManager.OptionFilePath, savedFile);
        SetOptionInstance(savedOptions);
        LogManager.Settings.Path = savedPath;
        Directory.Delete(root, true);
        Assert.Empty(errors);
    }

    void CloseError(object sender, EventArgs e)
    {
        errors.Add(MessageError.Instance.Message);
        // The close is posted with BeginInvoke so it runs after the Shown handler returns, not
        // while the dialog is still being shown.
        MessageError.Instance.BeginInvoke(new Action(MessageError.Instance.Close));
    }

    static void SetOptionInstance(OptionManager instance)
    {
        // Writes the private static field behind OptionManager.Instance. A non-null instance is
        // also initialised again, as a fresh load would be.
        typeof(OptionManager).GetField("m_Self", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, instance);
        if (instance != null) instance.init();
    }

    /// <summary>
    /// Looks the field up as both public and non-public, since grdLogs is reached directly
    /// elsewhere while the tree and tabs are private.
    /// </summary>
    T Field<T>(string name) => (T)typeof(LogViewerForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(viewer);
    void Click(string menuItem) => Field<ToolStripMenuItem>(menuItem).PerformClick();
    TreeView Tree => Field<TreeView>("trvExplorer");
    TabControl Tabs => Field<TabControl>("LogTab");

    void DoubleClick(TreeNode node)
    {
        // Calls the handler directly with a click count of 2, as a real double-click would deliver
        // it, without needing the form to be on screen.
        typeof(LogViewerForm).GetMethod("trvExplorer_NodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(viewer, new object[] { Tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
    }

    /// <summary>
    /// Reads a column of the viewer's grid as strings, in grid order.
    /// </summary>
    List<string> Column(string name) => viewer.grdLogs.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value as string).ToList();

    static List<string> Texts(TreeNode node) => node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();

    [Fact]
    public void OpensTodaysRowsOfTheProgramAndTheWorkFromTheFolderTheLogOptionNames()
    {
        // The first root lists today's tables: the program's own FX-Sync and the work passed in as
        // K_W.
        Assert.Equal(new[] { "FX-Sync", "K_W" }, Texts(Tree.Nodes[0]));
        DoubleClick(Tree.Nodes[0].Nodes[1]);
        // Sorted before comparing, so only the set of rows is checked here, not their display
        // order.
        Assert.Equal(new[] { "analysed", "analysis start", "boom" }, Column("Message").OrderBy(x => x));
        Assert.Equal(new[] { "E", "N", "N" }, Column("Type").OrderBy(x => x));
        DoubleClick(Tree.Nodes[0].Nodes[0]);
        Assert.Equal(new[] { "display failed", "ProgramStart" }, Column("Message").OrderBy(x => x));
        // Each opened table gets its own tab, titled with the table's name.
        Assert.Equal(new[] { "FX-Sync", "K_W" }, Tabs.TabPages.Cast<TabPage>().Select(t => t.Text).OrderBy(x => x));

        // A day with the work's rows but none of the program's own.
        foreach (string file in Directory.GetFiles(root, "*FX-Sync.log", SearchOption.AllDirectories))
            File.Delete(file);
        // A second viewer built after the FX-Sync files were deleted lists only the work, so the
        // program entry appears only when its files exist.
        using (var alone = new LogViewerForm(new[] { "K_W" }))
            Assert.Equal(new[] { "K_W" }, Texts(((TreeView)typeof(LogViewerForm).GetField("trvExplorer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(alone)).Nodes[0]));
    }

    [Fact]
    public void StartedAsTheMainWindowStartsItForAWork()
    {
        viewer.Close();
        List<string> works = null;
        // WinForms needs an STA thread with its own message loop for Main, which runs until its
        // form closes.
        var thread = new Thread(() =>
        {
            // Idle fires once the loop is running. The works check makes the tree be read and the
            // form closed only once, which lets Main return.
            Application.Idle += (s, e) =>
            {
                var form = Application.OpenForms.OfType<LogViewerForm>().FirstOrDefault();
                if (form == null || works != null) return;
                works = Texts(((TreeView)typeof(LogViewerForm).GetField("trvExplorer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Nodes[0]);
                form.Close();
            };
            // MainForm.ShowLogViewer: "<DateKey>_<WorkName>|" for each work.
            typeof(LogViewerForm).Assembly.GetType("Taltero.SPS2012.Tool.Plugins.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "K_W|" } });
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // Waits at most 60 seconds, so a form that never closes fails the test instead of hanging
        // it.
        Assert.True(thread.Join(60000));
        Assert.Equal(new[] { "FX-Sync", "K_W" }, works);
    }

    [Fact]
    public void DateFolderListsTheTablesOfThatDay()
    {
        // The second root holds date folders. Only today's exists, since the temp root is new for
        // each test.
        TreeNode day = Tree.Nodes[1].Nodes.Cast<TreeNode>().Single();
        Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), day.Text);
        DoubleClick(day);
        Assert.Equal(new[] { "FX-Sync", "K_W" }, Texts(day).OrderBy(x => x));
    }

    [Fact]
    public void CustomFolderListsItsLogFilesAndGroupsThemByLogType()
    {
        // A SYS row adds O_FX-Sync.log, giving a third log type for grouping.
        LogManager.WriteLog(LogType.SYS, "logout", "WorkName=FX-Sync");
        // Setting Path fills the third root, which lists the log files found under that folder.
        viewer.Path = root;
        TreeNode custom = Tree.Nodes[2];
        DoubleClick(custom);
        Assert.Equal(new[] { "E_FX-Sync.log", "E_K_W.log", "N_FX-Sync.log", "N_K_W.log", "O_FX-Sync.log" }, Texts(custom).OrderBy(x => x));

        Tree.SelectedNode = custom;
        Click("ByLogTypeToolStripMenuItem");
        Assert.Equal(new[] { "E", "N", "O" }, Texts(custom).OrderBy(x => x));
        // A group, whatever its place, keeps its own files when double-clicked.
        foreach (TreeNode group in custom.Nodes)
            DoubleClick(group);
        // Sorted by name, the groups E, N and O hold 2, 2 and 1 files: E_FX-Sync and E_K_W,
        // N_FX-Sync and N_K_W, then O_FX-Sync.
        Assert.Equal(new[] { 2, 2, 1 }, custom.Nodes.Cast<TreeNode>().OrderBy(x => x.Text).Select(x => x.Nodes.Count));
    }

    [Fact]
    public void OpenedFileShowsItsRowsAndRefreshReadsFileAndWorkTabsAgain()
    {
        // Path may also name a single file. The custom root then has that file as its first child.
        viewer.Path = Directory.GetFiles(root, "N_K_W.log", SearchOption.AllDirectories).Single();
        DoubleClick(Tree.Nodes[2]);
        DoubleClick(Tree.Nodes[2].Nodes[0]);
        // Not sorted: rows keep the order they were written to the file.
        Assert.Equal(new[] { "analysis start", "analysed" }, Column("Message"));
        LogManager.WriteLog(LogType.Normal, "executed", "WorkName=W,DateKey=K");
        Click("UpdateToolStripMenuItem");
        Assert.Equal(new[] { "analysis start", "analysed", "executed" }, Column("Message"));

        // A work's tab opened after the work list was refreshed.
        DoubleClick(Tree.Nodes[0]);
        DoubleClick(Tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "K_W"));
        LogManager.WriteLog(LogType.Error, "failed again", "WorkName=W,DateKey=K");
        Click("UpdateToolStripMenuItem");
        // Five work rows: analysis start, analysed and executed in N_K_W.log, plus boom and failed
        // again in E_K_W.log.
        Assert.Equal(5, Column("Message").Count);
    }

    [Fact]
    public void WorkTableSplitsByLogTypeAndJoinsAgain()
    {
        TreeNode work = Tree.Nodes[0].Nodes[1];
        Tree.SelectedNode = work;
        Click("LogTypeFToolStripMenuItem");
        // Splitting by log type adds one child per type present in the work's rows, here E and N.
        Assert.Equal(new[] { "E", "N" }, Texts(work).OrderBy(x => x));
        DoubleClick(work.Nodes.Cast<TreeNode>().Single(n => n.Text == "N"));
        Assert.Equal(new[] { "analysis start", "analysed" }, Column("Message"));
        // A group's tab is not refreshed: it keeps its rows.
        Click("UpdateToolStripMenuItem");
        Assert.Equal(new[] { "analysis start", "analysed" }, Column("Message"));

        Click("GroupDisabledFToolStripMenuItem");
        // Disabling grouping removes the type children again.
        Assert.Empty(work.Nodes);
    }

    [Fact]
    public void UncheckedColumnIsHidden()
    {
        DoubleClick(Tree.Nodes[0].Nodes[1]);
        var columns = Field<CheckedListBox>("clbxColumnChekced");
        int message = columns.Items.IndexOf("Message");
        // The item is selected as well as unchecked, as a click in the list would do.
        columns.SelectedIndex = message;
        columns.SetItemChecked(message, false);
        Assert.False(viewer.grdLogs.Columns["Message"].Visible);
        Assert.True(viewer.grdLogs.Columns["Type"].Visible);
    }

    [Fact]
    public void ClosingAllButOneTabKeepsTheSelectedOne()
    {
        DoubleClick(Tree.Nodes[0].Nodes[0]);
        DoubleClick(Tree.Nodes[0].Nodes[1]);
        Tree.SelectedNode = Tree.Nodes[0].Nodes[1];
        Click("LogTypeFToolStripMenuItem");
        DoubleClick(Tree.Nodes[0].Nodes[1].Nodes[0]);
        // Tabs are FX-Sync, K_W and the N group, in opening order, so index 1 selects K_W.
        Tabs.SelectedIndex = 1;

        Click("CloseAllTabWithoutMeToolStripMenuItem");
        Assert.Equal(new[] { "K_W" }, Tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
        // Close acts on the selected tab, the only one left.
        Click("CloseToolStripMenuItem");
        Assert.Empty(Tabs.TabPages);
    }

    [Fact]
    public void FindReturnsTheRowsWhoseColumnHoldsTheValue()
    {
        DoubleClick(Tree.Nodes[0].Nodes[1]);
        Click("FindDToolStripMenuItem");
        var find = LogFindForm.Instance;
        DataGridViewRow message = find.grdFind.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Message");
        message.Cells[1].Value = ResourceManager.GetString("Tool.Display.LogViewer.Include");
        // An Include condition on Message matches both "analysis start" and "analysed".
        message.Cells[2].Value = "analys";
        // A second column's condition that the same rows meet adds none of them twice.
        DataGridViewRow type = find.grdFind.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Type");
        type.Cells[1].Value = ResourceManager.GetString("Tool.Display.LogViewer.Same");
        type.Cells[2].Value = "N";

        // The search handler is private and is invoked directly with no sender.
        typeof(LogFindForm).GetMethod("btnSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(find, new object[] { null, EventArgs.Empty });
        var result = (DataGridView)typeof(LogFindForm).GetField("grdResult", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(find);
        // The grid's empty new-row placeholder is skipped.
        var found = result.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Message"].Value).ToList();
        find.fsbtnExit_Click(null, EventArgs.Empty);
        Assert.Equal(new[] { "analysis start", "analysed" }, found);
        // The viewer's grid, with its headers, repaints once the find window is closed.
        viewer.grdLogs.Refresh();
        Assert.Equal("Message", viewer.grdLogs.Columns["Message"].HeaderCell.Value);
    }
}

// examples/DevUtilities: the two developer utilities, run as the README runs the example.
public class DevUtilitiesTests
{
    /// <summary>
    /// The example's build folder, found two levels above the test's startup path.
    /// </summary>
    static readonly string folder = Path.GetFullPath(Path.Combine(Application.StartupPath, "..", "..", "examples", "DevUtilities", "bin"));

    /// <summary>
    /// Lazy runs the example once, under mono, and both tests share its standard output. A non-zero
    /// exit code fails whichever test triggers the run.
    /// </summary>
    static readonly Lazy<string> output = new Lazy<string>(() =>
    {
        var start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + Path.Combine(folder, "DevUtilities.exe") + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
        using (var process = System.Diagnostics.Process.Start(start))
        {
            string text = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
            return text;
        }
    });

    [Fact]
    public void ExportPutsATabSeparatedListOfClassesAndMethodsOnTheClipboard()
    {
        // Output lines are split on CRLF only. The first line is the tab-separated header row.
        var lines = output.Value.Split(new[] { "\r\n" }, StringSplitOptions.None);
        Assert.Equal("application\tclass\tmethod\treturn_datatype\tmethod_scope", lines[0]);
        Assert.Contains(lines, line => line.StartsWith("Taltero.SPS2012.Tool.UI.Core\tRuleManager\tGetRuleFile\tSystem.Void\t"));
    }

    [Fact]
    public void MakeRuleLogicPutsSourceThatRebuildsEachRuleOnTheClipboard()
    {
        // Everything from the generated InitDefaultRule method onward.
        string source = output.Value.Substring(output.Value.IndexOf("public static void InitDefaultRule()"));
        // The rules the example loaded from its folder (seeded there on its first start).
        var rules = new Taltero.SPS2012.Tool.UI.Core.RuleManager();
        rules.GetRuleFile(Path.Combine(folder, "Rules.xml"));
        // Splitting on the marker gives one more piece than it has occurrences. For example, 3
        // rules give 4 pieces, so 3 RuleIO objects must be built for 3 rules.
        Assert.Equal(rules.RuleList.Count, source.Split(new[] { "= new RuleIO();" }, StringSplitOptions.None).Length - 1);
        Assert.Contains("RuleManager.Instance.SetRuleFile(null, null);", source);
    }
}
