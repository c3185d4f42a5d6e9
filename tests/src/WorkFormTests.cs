/*
 * Tests drive the work, rule, option and script dialogs and the main window through reflection:
 * they read private fields and invoke private click handlers directly, and they answer modal
 * dialogs from a timer. Each test instance builds its own temporary source and destination tree
 * and swaps in a three-rule list and an empty work list. Dispose then disposes every open form,
 * clears the forms' singleton instances, restores both lists and the rule file, and deletes the
 * tree. Background analysis and execution are awaited by polling with Until, which pumps the
 * message loop so cross-thread UI updates can run.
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
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Core;
using Taltero.SPS2012.Tool.UI.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using RuleOptions = Taltero.SPS2012.Tool.UI.Core.OptionManager;

// Tool.UI.Forms: WorkForm makes and changes works; DynamicScriptEditForm edits a rule option's script.
// Source tree: src/a.txt, src/c.bin, src/sub/b.txt, src/empty/.
public class WorkFormTests : IDisposable
{
    /// <summary>
    /// The GUID in "N" format adds 32 hex digits without hyphens, so every test instance gets its
    /// own folder under the temp path.
    /// </summary>
    string root = Path.Combine(Path.GetTempPath(), "wf" + Guid.NewGuid().ToString("N"));
    string Src { get { return Path.Combine(root, "src"); } }
    string Dst { get { return Path.Combine(root, "dst"); } }
    /// <summary>
    /// Field initializers run before the constructor body, so rules and works hold the lists that
    /// were in place before the constructor replaces them.
    /// </summary>
    List<ARule> rules = RuleManager.Instance.RuleList;
    List<IWork> works = WorkManager.Instance.WorkList;
    /// <summary>
    /// A null here means no rule file existed, and Dispose then deletes whatever file the test
    /// wrote.
    /// </summary>
    string ruleFile = File.Exists(RuleManager.RuleFilePath) ? File.ReadAllText(RuleManager.RuleFilePath) : null;

    public WorkFormTests()
    {
        Directory.CreateDirectory(Path.Combine(Src, "sub"));
        Directory.CreateDirectory(Path.Combine(Src, "empty"));
        Directory.CreateDirectory(Dst);
        File.WriteAllText(Path.Combine(Src, "a.txt"), "a");
        File.WriteAllText(Path.Combine(Src, "sub", "b.txt"), "bb");
        File.WriteAllText(Path.Combine(Src, "c.bin"), "ccc");
        RuleOptions.Instance.init();
        // Index order matters to the tests: 0 is "Text" (paths containing .txt), 1 is "Others"
        // (paths not containing .txt), and 2 is "Unused", which no test checks.
        RuleManager.Instance.RuleList = new List<ARule> { CopyRule("Text", ".txt", "type.in"), CopyRule("Others", ".txt", "type.notin"), CopyRule("Unused", "a", "type.in") };
        WorkManager.Instance.WorkList = new List<IWork>();
    }

    public void Dispose()
    {
        // OpenForms is copied first because disposing a form removes it from that collection while
        // it is being enumerated.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            form.Dispose();
        // Clearing the static m_Instance makes the next test's Instance getter build a new form
        // instead of returning a disposed one. Each listed type must have this field, otherwise
        // GetField returns null and SetValue throws.
        foreach (Type type in new[] { typeof(WorkForm), typeof(RuleForm), typeof(RuleOptionForm), typeof(DynamicScriptEditForm), typeof(MainForm) })
            type.GetField("m_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        RuleManager.Instance.RuleList = rules;
        WorkManager.Instance.WorkList = works;
        if (ruleFile == null) File.Delete(RuleManager.RuleFilePath);
        else File.WriteAllText(RuleManager.RuleFilePath, ruleFile);
        // The recursive delete also removes the "other" folder and any copied output.
        Directory.Delete(root, true);
    }

    // A rule as RuleForm saves it: files whose path holds (or not) text, copied to the destination.
    static RuleIO CopyRule(string name, string text, string compare)
    {
        var file = new ConditionIOTypeSelect();
        // Each key is the item's name followed by its bracketed arguments; the value names the
        // argument types, separated by '|'.
        file.Key = new FKeyValuePair<string, string>(file.Name + "[type.file]", "ArgumentCommonIOFileDirectoryOption");
        var path = new ConditionIOPathTextCompare();
        // For example, text ".txt" with "type.in" gives the name followed by ["".txt"",type.in].
        path.Key = new FKeyValuePair<string, string>(path.Name + "[\"" + text + "\"," + compare + "]", "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption");
        var copy = new ActionIOCopy();
        // The copy action's two arguments are type.all and type.true.
        copy.Key = new FKeyValuePair<string, string>(copy.Name + "[type.all,type.true]", "ArgumentCommonCustomEnumOption|ArgumentCommonTrueFalse");
        return new RuleIO
        {
            RuleName = name, DestType = EnumRuleDest.SOURCE,
            RuleConditionList = new List<ACondition> { file, path }, RuleActionList = new List<AAction> { copy },
            ConditionLogicString = "(" + file.Key.Key + " &" + path.Key.Key + ")", ConditionDisplayLogicString = file.Key.Key + " AND\n" + path.Key.Key + "\n"
        };
    }

    static T Get<T>(object form, string field)
    {
        // Public and non-public instance fields are searched, but private fields declared on a
        // base class are not found. A missing field gives null and then a NullReferenceException.
        return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
    }

    static void Click(object form, string button)
    {
        // The handler is called with a null sender and EventArgs.Empty, so it runs even when the
        // button is disabled or hidden, unlike Press.
        form.GetType().GetMethod(button + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    static void Check(CheckedListBox list, params string[] names)
    {
        // Every item is set, so items not named are unchecked. Names are matched exactly against
        // each item's ToString.
        for (int i = 0; i < list.Items.Count; i++)
            list.SetItemChecked(i, names.Contains(list.Items[i].ToString()));
    }

    static void Until(Func<bool> done)
    {
        // The loop runs at most 1000 rounds of 20 ms, about 20 seconds. DoEvents lets timers and
        // marshalled calls from worker threads run on this thread.
        for (int i = 0; i < 1000 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        // The condition is checked once more, so a timeout fails the test instead of passing
        // silently.
        Assert.True(done());
    }

    static void Press(Form form, string button)
    {
        // PerformClick does nothing when the button cannot be selected, so callers first wait for
        // Enabled where that is in doubt.
        Get<Button>(form, button).PerformClick();
    }

    // press opens a modal T; answer runs on it from the modal loop.
    static void WhileModal<T>(Action press, Action<T> answer) where T : Form
    {
        // A Windows Forms timer is used because its ticks are dispatched by the modal loop that
        // press blocks in. Starting it before press is what lets answer run at all.
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                // Only a visible form is accepted, so a hidden singleton of the same type left
                // from earlier is skipped.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (form != null)
                {
                    // The timer is stopped before answer so the dialog is not answered a second
                    // time while answer is still running.
                    timer.Stop();
                    answer(form);
                }
            };
            timer.Start();
            // press returns only once the modal dialog has closed; the using block then disposes
            // the timer.
            press();
        }
    }

    // The main window's new-work button, behind its licence check, with the dialog filled in.
    static WorkIO NewWork(MainForm main, string name, string src, string dst, params string[] checkedRules)
    {
        WhileModal<WorkForm>(() => Press(main, "tsbtnNewWork"), form =>
        {
            form.txtWorkName.Text = name;
            Get<TextBox>(form, "txtSourcePath").Text = src;
            Get<TextBox>(form, "txtDestPath").Text = dst;
            Check(form.clbxRuleList, checkedRules);
            Click(form, "btnOk");
        });
        // The result is null when no work of that name exists, for example when OK was refused.
        return WorkManager.Instance.WorkSelect(name) as WorkIO;
    }

    static MainForm Main()
    {
        MainForm main = MainForm.Instance;
        main.Show();
        return main;
    }

    // Relative paths under dir, folders ending with '/', sorted.
    static string Tree(string dir)
    {
        // Substring removes dir and one separator, so dir/sub/b.txt becomes "sub/b.txt" and the
        // folder becomes "sub/". Ordinal sorting puts "c.bin" before "sub/".
        return string.Join(",", Directory.GetFileSystemEntries(dir, "*", SearchOption.AllDirectories)
            .Select(x => x.Substring(dir.Length + 1) + (Directory.Exists(x) ? "/" : "")).OrderBy(x => x, StringComparer.Ordinal));
    }

    // The new-work dialog as MainForm opens it, filled in and confirmed, without the main window.
    WorkIO NewWork(string name, params string[] checkedRules)
    {
        WorkForm form = WorkForm.Instance;
        form.ResourceSetting();
        // The Create mode is set before InitFormCreate, as in the main window's sequence.
        form.CRUDType = EnumCRUDType.Create;
        form.InitFormCreate();
        form.Show();
        form.txtWorkName.Text = name;
        Get<TextBox>(form, "txtSourcePath").Text = Src;
        Get<TextBox>(form, "txtDestPath").Text = Dst;
        Check(form.clbxRuleList, checkedRules);
        // When OK is refused the form stays visible, and the lookup below returns null or the work
        // that already holds the name.
        Click(form, "btnOk");
        return WorkManager.Instance.WorkSelect(name) as WorkIO;
    }

    [Fact]
    public void Ok_RefusesAnEmptyOrTakenNameAndAMissingFolder()
    {
        // Work1 is made first so that the second attempt meets a taken name.
        NewWork("Work1", "Text");
        foreach (string name in new[] { "", "Work1" })
        {
            // The refused attempts check "Others", so the final assertion shows that neither
            // attempt added or replaced a work.
            NewWork(name, "Others");
            Assert.True(WorkForm.Instance.Visible);
        }
        // Removing the destination folder makes the otherwise valid Work2 fail.
        Directory.Delete(Dst);
        Assert.Null(NewWork("Work2", "Text"));
        Assert.True(WorkForm.Instance.Visible);
        Assert.Equal(new[] { "Text" }, WorkManager.Instance.WorkList.Single().WorkRuleList.Select(x => x.RuleName));
    }

    [Fact]
    public void RuleEditedFromTheWorkForm_IsRenamedInTheListAndInRuleManager()
    {
        WorkForm form = WorkForm.Instance;
        form.CRUDType = EnumCRUDType.Create;
        form.InitFormCreate();
        form.Show();
        // Index 1 is "Others", following the constructor's rule order.
        form.clbxRuleList.SelectedIndex = 1;
        Click(form, "btnModify");

        RuleForm ruleForm = RuleForm.Instance;
        Assert.True(ruleForm.Visible);
        Assert.Same(form, ruleForm.Owner);
        Assert.Equal("Others", ruleForm.txtRuleName.Text);
        ruleForm.txtRuleName.Text = "Not text";
        Click(ruleForm, "btnFinish");

        // The list item and the RuleManager entry at the same index both carry the new name.
        Assert.Equal("Not text", form.clbxRuleList.Items[1]);
        Assert.Equal("Not text", RuleManager.Instance.RuleList[1].RuleName);
    }

    [Fact]
    public void ScriptEditedInTheLargeEditor_IsSavedToTheRuleOptionOnceItCompiles()
    {
        // The item is removed again in the finally block, so a failure leaves the shared option
        // list as it was.
        var item = new OptionDynamicScriptItem("WorkFormTests", new Script(string.Empty));
        RuleOptions.Instance.DynamicScriptItemList.Add(item);
        try
        {
            RuleOptionForm options = RuleOptionForm.Instance;
            options.Show();
            Get<TabControl>(options, "fsTabControl1").SelectedIndex = 4;
            ListBox keys = Get<ListBox>(options, "lbxScriptKey");
            keys.SelectedIndex = keys.Items.IndexOf("WorkFormTests");
            Click(options, "btnScriptDetail");

            DynamicScriptEditForm editor = DynamicScriptEditForm.Instance;
            Assert.True(editor.Visible);
            Assert.Same(item.Value, editor.FScript);
            // This source cannot compile, so OK must keep the editor open and leave the item's
            // script empty.
            editor.Scriptor.EditText = "int x = ;";
            Click(editor, "btnOk");
            Assert.True(editor.Visible);
            Assert.Equal(string.Empty, item.Value.SourceCode);

            editor.Scriptor.EditText = "int x = 1;";
            Click(editor, "btnOk");
            Assert.False(editor.Visible);
            // Contains allows the saved SourceCode to hold text around the edited line.
            Assert.Contains("int x = 1;", item.Value.SourceCode);
            Assert.Equal("int x = 1;", options.txtScriptValue.EditText);
            Assert.False(options.IsModify);
        }
        finally
        {
            RuleOptions.Instance.DynamicScriptItemList.Remove(item);
        }
    }

    [Fact]
    public void MainNewWork_MakesTheWorkWithCopiesOfTheCheckedRulesAndListsItWithATab()
    {
        MainForm main = Main();
        WorkIO work = NewWork(main, "Work1", Src, Dst, "Text", "Others");

        // TrimEnd strips any trailing separator the stored path may carry.
        Assert.Equal(Src, work.SourcePath.TrimEnd('\\', '/'));
        Assert.Equal(Dst, work.DestPath.TrimEnd('\\', '/'));
        Assert.Matches("^[0-9]{14}$", work.DateKey);
        Assert.True(work.LogEnabled);
        Assert.Equal(new[] { "Text", "Others" }, work.WorkRuleList.Select(x => x.RuleName));
        Assert.True(work.WorkRuleList.All(x => x.IsChecked));
        // The work holds its own rule objects, not the manager's instances.
        Assert.NotSame(RuleManager.Instance.RuleList[0], work.WorkRuleList[0]);
        Assert.Equal(new[] { "Work1" }, main.lbxWorkState.Items.Cast<string>());
        Assert.Equal("Work1", main.tabWork.TabPages.Cast<TabPage>().Single().Text);
        Assert.Equal(0, main.lbxWorkState.SelectedIndex);
        Assert.False(WorkForm.Instance.Visible);
    }

    [Fact]
    public void MainAnalysisAndExecute_FillTheViewsAndCopyTheTree()
    {
        // The text files' rule also renames b.txt to a Korean name.
        var rename = new ActionIORename();
        rename.Key = new FKeyValuePair<string, string>(rename.Name + "[type.true,\"b.\",\"나.\"]", "ArgumentCommonTrueFalse|ArgumentCommonCustomTextValue|ArgumentCommonCustomTextValue");
        // Inserting at index 0 makes the rename run before the copy within the "Text" rule.
        RuleManager.Instance.RuleList[0].RuleActionList.Insert(0, rename);
        MainForm main = Main();
        WorkIO work = NewWork(main, "Work1", Src, Dst, "Text", "Others");

        Press(main, "tbtnSearch");
        // Waiting for WorkThread to be null as well ensures the analysis thread has finished, not
        // only set the state.
        Until(() => work.WorkState == EnumWorkState.AnalysisComplete && work.WorkThread == null);
        // Three files are counted (a.txt, c.bin and sub/b.txt) and two folders (sub and empty).
        Until(() => Get<Label>(main, "lblSourceTotalFileValue").Text == "3");
        Assert.Equal("2", Get<Label>(main, "lblSourceTotalFolderValue").Text);
        Assert.Equal(work.SourcePath, main.lblRootSource.Text);
        Press(main, "btnResultShow");
        Until(() => main.txtLogInfo.Text.Contains(ResourceManager.GetString("Tool.Information.LogViewer.AnalysisStart")));
        Press(main, "btnRename");
        Until(() => main.txtRenameInfo.Text.Contains(ResourceManager.GetString("Tool.Display.Work.DestPath") + ":\t" + Path.Combine(Dst, "sub", "나.txt")));

        // The test waits for Enabled because PerformClick ignores a disabled button.
        Until(() => Get<Button>(main, "tbtnStart").Enabled);
        Press(main, "tbtnStart");
        Until(() => work.WorkState == EnumWorkState.ExecuteComplete && work.WorkThread == null);
        // b.txt arrives renamed, and the empty source folder is not created.
        Assert.Equal("a.txt,c.bin,sub/,sub/나.txt", Tree(Dst));

        // In the other-process mode a start with no analysed work, and an analysis with no ready
        // work, give the order buttons back.
        var options = Taltero.FS2012.Common.OptionManager.Instance;
        // The option manager is shared and not reset by Dispose, so its work type is saved here
        // and restored in finally.
        EnumWorkType workType = options.WorkType;
        options.WorkType = EnumWorkType.OtherProcess;
        try
        {
            foreach (string button in new[] { "tbtnStart", "tbtnSearch" })
            {
                Until(() => Get<Button>(main, button).Enabled);
                Press(main, button);
                // Each press must end with both order buttons enabled again.
                Until(() => Get<Button>(main, "btnUp").Enabled && Get<Button>(main, "btnDown").Enabled);
            }
        }
        finally
        {
            options.WorkType = workType;
        }
    }

    [Fact]
    public void MainPauseResumeAndStop_ActOnTheRunningWork()
    {
        // 3000 extra files make the analysis last long enough to be paused partway through.
        for (int i = 0; i < 3000; i++)
            File.WriteAllText(Path.Combine(Src, "sub", i + ".txt"), "x");
        MainForm main = Main();
        WorkIO work = NewWork(main, "Work1", Src, Dst, "Text");

        Press(main, "tbtnSearch");
        Until(() => Get<Button>(main, "tsbtnPause").Enabled && work.SourceTotalFileCount > 0);
        Press(main, "tsbtnPause");
        Assert.True(work.CheckPoint);
        // The first sleep lets in-flight counting settle; the count must then stay unchanged for
        // 300 ms.
        Thread.Sleep(100);
        int paused = work.SourceTotalFileCount;
        Thread.Sleep(300);
        Assert.Equal(paused, work.SourceTotalFileCount);
        Assert.Equal(EnumWorkState.Analysis, work.WorkState);

        Press(main, "tsbtnPause");
        Assert.False(work.CheckPoint);
        Until(() => work.SourceTotalFileCount > paused);
        Press(main, "tsbtnStop");
        // Stop returns the work to Ready and clears its thread before returning, with no waiting.
        Assert.Equal(EnumWorkState.Ready, work.WorkState);
        Assert.Null(work.WorkThread);
    }

    [Fact]
    public void MainModify_ChangesFoldersAndChecksAndStartsTheWorkAgain_ARunningWorkOpensReadOnly()
    {
        MainForm main = Main();
        WorkIO work = NewWork(main, "Work1", Src, Dst, "Text", "Others");
        // The state is forced to AnalysisComplete so that the reset to Ready after the change can
        // be observed.
        work.WorkState = EnumWorkState.AnalysisComplete;
        string other = Directory.CreateDirectory(Path.Combine(root, "other")).FullName;

        Press(main, "btnWorkModify");
        WorkForm form = WorkForm.Instance;
        Assert.Same(main, form.Owner);
        Assert.Equal(new[] { "Text", "Others" }, form.clbxRuleList.CheckedItems.Cast<string>());
        // The old destination becomes the new source, and "other" becomes the new destination.
        Get<TextBox>(form, "txtSourcePath").Text = Dst;
        Get<TextBox>(form, "txtDestPath").Text = other;
        // This unchecks "Others" and leaves only "Text" checked.
        Check(form.clbxRuleList, "Text");
        Click(form, "btnOk");

        Assert.False(form.Visible);
        Assert.Equal(Dst, work.SourcePath.TrimEnd('\\', '/'));
        Assert.Equal(other, work.DestPath.TrimEnd('\\', '/'));
        Assert.Equal(new[] { "Text" }, WorkManager.Instance.GetCheckedRuleList(work));
        Assert.Equal(EnumWorkState.Ready, work.WorkState);
        Until(() => main.lblRootDest.Text == work.DestPath);

        // In the Execute state the form opens read-only, so the attempt below to check item 1 is
        // undone.
        work.WorkState = EnumWorkState.Execute;
        Press(main, "btnWorkModify");
        form = WorkForm.Instance;
        form.clbxRuleList.SetItemChecked(1, true);
        Assert.False(form.clbxRuleList.GetItemChecked(1));
        Assert.False(form.btnDelete.Enabled);
        Assert.False(Get<Button>(form, "btnOk").Enabled);
    }

    [Fact]
    public void MainUpDownAndDelete_ReorderAndRemoveTheWork()
    {
        MainForm main = Main();
        NewWork(main, "Work1", Src, Dst, "Text");
        NewWork(main, "Work2", Src, Dst, "Text");
        // The newest work, at index 1, is selected after it is added.
        Assert.Equal(1, main.lbxWorkState.SelectedIndex);

        Press(main, "btnUp");
        Assert.Equal(new[] { "Work2", "Work1" }, main.lbxWorkState.Items.Cast<string>());
        Assert.Equal(new[] { "Work2", "Work1" }, main.tabWork.TabPages.Cast<TabPage>().Select(x => x.Text));
        Assert.Equal(0, main.tabWork.SelectedIndex);
        Press(main, "btnDown");
        Assert.Equal(new[] { "Work1", "Work2" }, main.lbxWorkState.Items.Cast<string>());
        Assert.Equal(1, main.lbxWorkState.SelectedIndex);

        // Delete first asks for confirmation in a modal MessageConfirm, which is answered Yes.
        WhileModal<MessageConfirm>(() => Press(main, "btnWorkDelete"), form => Press(form, "btnYes"));
        Assert.Equal(new[] { "Work1" }, main.lbxWorkState.Items.Cast<string>());
        Assert.Equal(new[] { "Work1" }, main.tabWork.TabPages.Cast<TabPage>().Select(x => x.Text));
        Assert.Null(WorkManager.Instance.WorkSelect("Work2"));
    }

    [Fact]
    public void MainLogViewerButton_StartsTheViewerForTheWork()
    {
        MainForm main = Main();
        WorkIO work = NewWork(main, "Work1", Src, Dst, "Text");

        Press(main, "btnLogViewer");
        string viewer = null;
        // Each /proc/<pid>/cmdline is read to find the viewer's executable together with the
        // work's argument. Read errors count as no match because a process may exit between
        // listing and reading.
        Until(() => (viewer = Directory.GetDirectories("/proc").Where(x => File.Exists(x + "/cmdline"))
            .FirstOrDefault(x => { try { string line = File.ReadAllText(x + "/cmdline"); return line.Contains("Log Analysis.exe") && line.Contains(work.DateKey + "_Work1|"); } catch { return false; } })) != null);
        // The directory name is the process id; killing it keeps the viewer from outliving the
        // test.
        System.Diagnostics.Process.GetProcessById(int.Parse(Path.GetFileName(viewer))).Kill();
    }
}
