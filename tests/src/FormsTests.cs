/*
 * Drives the main window and the rule, common-option and rule-option screens by setting their
 * controls and clicking their buttons, then checks both the controls and what lands in the option
 * and rule files on disk. Private controls and handlers are reached by reflection through Get and
 * Call. Pump lets queued window messages run before a state is checked. Every test that writes a
 * file first keeps its bytes with Keep and restores them with PutBack in a finally block. Where a
 * test replaces a file, it clears the static singleton field so the next access builds a new
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Core;
using Taltero.SPS2012.Tool.UI.Forms;
using Xunit;
using CommonOptions = Taltero.FS2012.Common.OptionManager;
using RuleOptions = Taltero.SPS2012.Tool.UI.Core.OptionManager;

// Tool.UI.Forms: the main window and the screens it opens, driven through their own controls.
public class FormsTests
{
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// Looks for the field on the runtime type and then on each base type, because with
    /// DeclaredOnly a lookup on a derived type misses private fields declared on a base. Throws
    /// MissingFieldException when no type in the chain declares the name.
    /// </summary>
    static T Get<T>(object owner, string name)
    {
        for (var type = owner.GetType(); type != null; type = type.BaseType)
        {
            var field = type.GetField(name, All | BindingFlags.DeclaredOnly);
            if (field != null) return (T)field.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>
    /// Invokes the named handler directly, with the owner as sender and EventArgs.Empty, for events
    /// that setting a property from code does not raise.
    /// </summary>
    static void Call(object owner, string handler) =>
        owner.GetType().GetMethod(handler, All).Invoke(owner, new object[] { owner, EventArgs.Empty });

    // Runs the message loop until the condition holds (the section toggles switch through Invoke).
    static void Pump(Func<bool> done)
    {
        // Waits at most 5 seconds, sleeping 10 ms between rounds of DoEvents. The final Assert
        // fails the test if the condition never held.
        var clock = Stopwatch.StartNew();
        while (!done() && clock.ElapsedMilliseconds < 5000) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        Assert.True(done());
    }

    /// <summary>
    /// A null snapshot stands for "the file did not exist", so that PutBack can tell the two cases
    /// apart.
    /// </summary>
    static byte[] Keep(string file) => File.Exists(file) ? File.ReadAllBytes(file) : null;

    static void PutBack(string file, byte[] bytes)
    {
        // A file that was missing before the test is deleted again, removing whatever the test
        // caused to be written.
        if (bytes == null) File.Delete(file);
        else File.WriteAllBytes(file, bytes);
    }

    /// <summary>
    /// A second RuleManager, separate from RuleManager.Instance, loaded through GetRuleFile(null),
    /// so its list can be compared with what the singleton holds.
    /// </summary>
    static RuleManager Reloaded()
    {
        var rules = new RuleManager();
        rules.GetRuleFile(null);
        return rules;
    }

    /// <summary>
    /// Shows the shared MainForm instance and pumps messages until it reports Visible.
    /// </summary>
    static MainForm ShownMain()
    {
        var main = MainForm.Instance;
        main.Show();
        Pump(() => main.Visible);
        return main;
    }

    // Every delegate held in a component's event list.
    static IEnumerable<Delegate> Handlers(Component component)
    {
        // Reads the protected Events property, which returns the component's EventHandlerList.
        object list = typeof(Component).GetProperty("Events", All).GetValue(component);
        // The head of the list is the field whose type is the entry type nested in
        // EventHandlerList.
        FieldInfo headField = list.GetType().GetFields(All).First(x => x.FieldType.DeclaringType == typeof(EventHandlerList));
        for (object entry = headField.GetValue(list); entry != null;)
        {
            var fields = entry.GetType().GetFields(All);
            // In each entry, the field typed Delegate holds the handler and the field of the
            // entry's own type points to the next entry. The loop ends when that link is null.
            var handler = (Delegate)fields.First(x => x.FieldType == typeof(Delegate)).GetValue(entry);
            if (handler != null)
                foreach (var one in handler.GetInvocationList()) yield return one;
            entry = fields.First(x => x.FieldType == entry.GetType()).GetValue(entry);
        }
    }

    [Fact]
    public void MainWindowShowsTheResourceTextsAndEveryHandlerIsAttached()
    {
        var main = ShownMain();
        Assert.Equal(ResourceManager.GetString("Tool.Display.Main.DefaultInfo"), Get<Label>(main, "lblCloseDefaultInfo").Text);
        Assert.Equal(ResourceManager.GetString("Tool.Display.Main.CommonOption"), Get<Button>(main, "btnShowCommonOption").Text);
        Assert.Equal(ResourceManager.GetString("Tool.Display.Main.Analysis"), main.tbtnSearch.Text);
        Assert.Equal(ResourceManager.GetString("Tool.Display.Main.TrayExit"), Get<ToolStripItem>(main, "tsmExit").Text);

        // Collects the form itself plus every Component held in a field declared on MainForm or
        // its bases, stopping before Form, whose own fields are left out.
        var components = new List<Component> { main };
        for (var type = typeof(MainForm); type != typeof(Form); type = type.BaseType)
            components.AddRange(type.GetFields(All | BindingFlags.DeclaredOnly).Select(x => x.GetValue(main)).OfType<Component>());
        // Keeps only delegates bound to this MainForm instance and takes their method names.
        var attached = components.SelectMany(Handlers).Where(x => x.Target == main).Select(x => x.Method.Name);
        // Any method declared on MainForm shaped like an event handler: two parameters, object
        // first, and a second parameter of EventArgs or a type derived from it.
        var handlers = typeof(MainForm).GetMethods(All | BindingFlags.DeclaredOnly)
            .Where(x => x.GetParameters().Length == 2 && x.GetParameters()[0].ParameterType == typeof(object) && typeof(EventArgs).IsAssignableFrom(x.GetParameters()[1].ParameterType))
            .Select(x => x.Name);
        // SystemEvents_TimeChanged goes to SystemEvents in the constructor, not to a control.
        Assert.Equal(56, handlers.Count());
        // Every such handler name must appear among the attached ones, with the single listed
        // exception.
        Assert.Empty(handlers.Except(attached).Except(new[] { "SystemEvents_TimeChanged" }));
    }

    // The start as the README runs it, from another folder: the start row goes to the day's
    // FX-Sync file under the log path of the options.
    [Fact]
    public void TheProgramStartsAndWritesItsStartRowUnderTheOptionsLogPath()
    {
        // Touches RuleOptions.Instance so that the instance exists before LogManager.Settings.Path
        // is read.
        RuleOptions.Instance.ToString();
        // The log sits in a folder named after today's date in yyyy-MM-dd form, under the
        // configured log path.
        string log = Path.Combine(Taltero.FS2012.Common.Log.LogManager.Settings.Path, DateTime.Now.ToString("yyyy-MM-dd"), "N_FX-Sync.log");
        // Counts the lines holding the program-start text, and counts 0 while the file does not
        // exist yet.
        Func<int> rows = () => File.Exists(log) ? File.ReadAllLines(log).Count(x => x.Contains(ResourceManager.GetString("Tool.Information.LogViewer.ProgramStart"))) : 0;
        // The count taken before the launch lets the test pass even when earlier runs have already
        // written rows today.
        int before = rows();
        // The exe path is quoted so that a startup folder with spaces stays one argument. The temp
        // folder as working directory keeps relative lookups from finding the build output.
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Application.StartupPath, "Taltero.SPS2012.Tool.UI.Forms.exe") + "\"") { WorkingDirectory = Path.GetTempPath(), UseShellExecute = false };
        using (var program = Process.Start(start))
        {
            try
            {
                var clock = Stopwatch.StartNew();
                while (rows() == before && !program.HasExited && clock.ElapsedMilliseconds < 60000) System.Threading.Thread.Sleep(200);
                // Exactly one new start row is expected.
                Assert.Equal(before + 1, rows());
            }
            finally
            {
                // The program keeps running after writing its row, so the test ends it here.
                if (!program.HasExited) program.Kill();
            }
        }
    }

    // A mistake (no name, a taken name, no condition) keeps the window on the page of the mistake.
    [Fact]
    public void ARuleMadeInRuleFormIsStoredByRuleManager()
    {
        // The rule file is snapshotted because finishing the wizard writes to it.
        byte[] saved = Keep(RuleManager.RuleFilePath);
        var main = ShownMain();
        try
        {
            Get<Button>(main, "btnShowRule").PerformClick();
            var form = RuleForm.Instance;
            Assert.True(form.Visible);
            var pages = Get<TabControl>(form, "tabRule").TabPages;
            // The first two names, empty and one already taken by the first stored rule, must
            // leave the name page in front. This needs at least one existing rule. The third name
            // is new and lets the wizard advance.
            foreach (string name in new[] { "", RuleManager.Instance.RuleList[0].RuleName, "FormsTests" })
            {
                Assert.True(pages[0].Visible && form.txtRuleName.Visible);
                form.txtRuleName.Text = name;
                Get<Button>(form, "btnDestNext").PerformClick();
            }
            // Clicked before any condition is chosen, so the page must not change.
            Get<Button>(form, "btnConditionNext").PerformClick();
            Assert.True(pages[1].Visible);

            // A condition: the path depth, with its number and comparison filled in.
            var conditions = Get<ComboBox>(form, "cbxCondition");
            // Raises the drop-down handler first, so the combo's items are filled before an index
            // is chosen among them.
            Call(form, "cbxCondition_DropDown");
            // Items are matched by their ending, since the assertions only rely on each item
            // ending with the condition's Name.
            conditions.SelectedIndex = conditions.Items.Cast<string>().ToList().FindIndex(x => x.EndsWith(new ConditionIOPathDepth().Name));
            // Committing the selection opens MakeRuleForm, whose argument panel is filled next.
            Call(form, "cbxCondition_SelectionChangeCommitted");
            var arguments = Get<Control>(MakeRuleForm.Instance, "pnlArgControls").Controls;
            arguments.OfType<NumericUpDown>().Single().Value = 3;
            // With depth 3 and comparison index 1, the stored logic becomes "(" + Name + "[3,>])",
            // as checked below.
            arguments.OfType<ComboBox>().Single().SelectedIndex = 1;
            MakeRuleForm.Instance.btnOK.PerformClick();
            // Logic text that the parser stops in part way keeps the window on the conditions page.
            var scriptor = Get<Control>(form, "stbxRuleScriptor");
            string logic = scriptor.Text;
            // For example, logic "(N[3,>])" becomes "((N[3,>]))x)": an extra closing bracket
            // follows a stray token.
            scriptor.Text = "(" + logic.Trim() + ")x)";
            Get<Button>(form, "btnConditionNext").PerformClick();
            Assert.True(pages[1].Visible);
            // Restoring the original logic lets the next click move on to the actions page.
            scriptor.Text = logic;
            Get<Button>(form, "btnConditionNext").PerformClick();

            // An action: copy to the destination, with its defaults.
            var actions = Get<ComboBox>(form, "cbxAction");
            Call(form, "cbxAction_DropDown");
            // Selected the same way as the condition, by the end of the item text.
            actions.SelectedIndex = actions.Items.Cast<string>().ToList().FindIndex(x => x.EndsWith(new ActionIOCopy().Name));
            Call(form, "cbxAction_SelectionChangeCommitted");
            MakeRuleForm.Instance.btnOK.PerformClick();
            Get<Button>(form, "btnActionFinish").PerformClick();
            // Finishing hides the wizard once the rule is stored.
            Assert.False(form.Visible);

            var rule = RuleManager.Instance.RuleList.Single(x => x.RuleName == "FormsTests");
            // The reloaded copy shows that the rule reached the file, not only the in-memory list.
            var loaded = Reloaded().RuleList.Single(x => x.RuleName == "FormsTests");
            Assert.Equal("(" + new ConditionIOPathDepth().Name + "[3,>])", rule.ConditionLogicString);
            Assert.Equal(rule.ConditionLogicString, loaded.ConditionLogicString);
            Assert.IsType<ConditionIOPathDepth>(loaded.RuleConditionList.Single());
            Assert.IsType<ActionIOCopy>(loaded.RuleActionList.Single());
        }
        finally
        {
            // The singleton outlives the test, so the rule is removed from its list as well as
            // from the file.
            RuleManager.Instance.RuleList.RemoveAll(x => x.RuleName == "FormsTests");
            PutBack(RuleManager.RuleFilePath, saved);
        }
    }

    [Fact]
    public void CommonOptionsChosenInTheirScreenAreThereAfterARestart()
    {
        // Both files are kept because the common-option screen's paths end up in the rule-option
        // file.
        string[] files = { CommonOptions.OptionFilePath, RuleOptions.OptionFilePath };
        byte[][] saved = files.Select(Keep).ToArray();
        var main = ShownMain();
        var label = Get<Label>(main, "lblCloseDefaultInfo");
        // The label's starting text is captured so the end of the test can check that switching
        // back restores it.
        string korean = label.Text, folder = Path.Combine(Application.StartupPath, "FormsTests");
        // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the handler
        // is called by hand after each change.
        Action<int> language = index =>
        {
            Get<ComboBox>(CommonOptionForm.Instance, "cbxLang").SelectedIndex = index;
            Call(CommonOptionForm.Instance, "cbxLang_SelectionChangeCommitted");
        };
        try
        {
            Get<Button>(main, "btnShowCommonOption").PerformClick();
            var form = CommonOptionForm.Instance;
            Assert.True(form.Visible);
            language(1);
            // The change applies at once, before OK, and the label then matches the resource
            // lookup in the new language.
            Assert.NotEqual(korean, label.Text);
            Assert.Equal(ResourceManager.GetString("Tool.Display.Main.DefaultInfo"), label.Text);
            form.rdoMulti.Checked = true;
            form.rdoMove.Checked = true;
            Get<CheckBox>(form, "cbxLogEnabled").Checked = false;
            Get<TextBox>(form, "txtLogPath").Text = folder + "\\Log";
            Get<TextBox>(form, "txtDefaultFilterPath").Text = folder + "\\Filter";
            Get<TextBox>(form, "txtCompressedPath").Text = folder + "\\Compress";
            Get<Button>(form, "btnOk").PerformClick();
            Assert.False(form.Visible);

            // Read back from the files with DeSerialize rather than from the singletons.
            var common = CommonOptions.DeSerialize();
            var paths = RuleOptions.DeSerialize().PathItemList;
            // Language index 1 is expected to be stored as the culture name en-US.
            Assert.Equal("en-US", common.CurrentCulture);
            Assert.Equal(EnumWorkType.Multi, common.WorkType);
            Assert.Equal(EnumDefaultActionType.Move, common.DefaultActionType);
            Assert.False(common.LogEnabled);
            // The three folder boxes are saved as entries of the rule options' path list, under
            // keys taken from resources.
            Assert.Equal(folder + "\\Log", paths.Single(x => x.Key == ResourceManager.GetString("Tool.Display.RuleOption.LogDefaultKey")).Value);
            Assert.Equal(folder + "\\Filter", paths.Single(x => x.Key == ResourceManager.GetString("Tool.Display.RuleOption.FilterDefaultKey")).Value);
            Assert.Equal(folder + "\\Compress", paths.Single(x => x.Key == ResourceManager.GetString("Tool.Display.RuleOption.CompressDefaultKey")).Value);
        }
        finally
        {
            // Reopens the screen to switch back to language 0 and cancels, so the options chosen
            // above are not saved again.
            Get<Button>(main, "btnShowCommonOption").PerformClick();
            language(0);
            Get<Button>(CommonOptionForm.Instance, "btnCancel").PerformClick();
            for (int i = 0; i < files.Length; i++) PutBack(files[i], saved[i]);
            // Clears both singletons so that the next access reloads them from the restored files.
            typeof(CommonOptions).GetField("m_Instance", All).SetValue(null, null);
            typeof(RuleOptions).GetField("m_Self", All).SetValue(null, null);
        }
        // Checked after the finally block, once the language has been switched back.
        Assert.Equal(korean, label.Text);
    }

    [Fact]
    public void RuleOptionsAddedInTheirScreenAreSaved()
    {
        byte[] saved = Keep(RuleOptions.OptionFilePath);
        var main = ShownMain();
        try
        {
            Get<Button>(main, "btnShowRuleOption").PerformClick();
            var form = RuleOptionForm.Instance;
            Assert.True(form.Visible);
            var tabs = Get<TabControl>(form, "fsTabControl1");
            // Small helpers for setting a named box's text and clicking a named button on the
            // form.
            Action<string, string> type = (box, text) => Get<Control>(form, box).Text = text;
            Action<string> click = button => Get<Button>(form, button).PerformClick();

            type("txtPathKeyName", "FormsTests");
            type("txtPathValueName", Application.StartupPath);
            click("btnPathKeyAdd");
            tabs.SelectedIndex = 1;
            type("txtExtKeyName", "FormsTests");
            // The extension key is added before its value, so the value goes under that key.
            click("btnExtItemAdd");
            type("txtExtValueName", "txt");
            // The value is typed as "txt" but read back as ".txt", so the screen adds the leading
            // dot.
            click("btnExtAdd");
            tabs.SelectedIndex = 2;
            type("txtRenameKeyName", "FormsTests");
            click("btnRenameKeyAdd");
            type("txtOldName", "old");
            type("txtNewName", "new");
            click("btnWordAdd");
            tabs.SelectedIndex = 3;
            type("txtFileItemKey", "FormsTests");
            click("btnFileItemKeyAdd");
            type("txtFileItemValue", "FormsTests.txt");
            type("rtbxFileContext", "content");
            click("btnFileItemValueSave");
            tabs.SelectedIndex = 4;
            type("txtScriptKey", "FormsTests");
            click("btnScriptAdd");
            // The script editor is filled through EditText rather than Text.
            form.txtScriptValue.EditText = "int formsTests = 1;";
            // All five tabs' entries are saved together by a single OK.
            click("btnOK");
            Assert.False(form.Visible);

            var options = RuleOptions.DeSerialize();
            Assert.Equal(Application.StartupPath, options.PathItemList.Single(x => x.Key == "FormsTests").Value);
            Assert.Equal(new[] { ".txt" }, options.ExtensionItemList.Single(x => x.Key == "FormsTests").Value);
            Assert.Equal(new FKeyValuePair<string, string>("old", "new"), options.RenameItemList.Single(x => x.Key == "FormsTests").Value.Single());
            Assert.Equal(new FKeyValuePair<string, string>("FormsTests.txt", "content"), options.FileItemList.Single(x => x.Key == "FormsTests").Value);
            // TrimEnd lets stored source carrying trailing whitespace still match.
            Assert.Equal("int formsTests = 1;", options.DynamicScriptItemList.Single(x => x.Key == "FormsTests").Value.SourceCode.TrimEnd());

            // A new key and its value typed together on the extension tab and confirmed at once.
            Get<Button>(main, "btnShowRuleOption").PerformClick();
            // The form is fetched again from Instance in case reopening returns a different
            // object.
            form = RuleOptionForm.Instance;
            Get<TabControl>(form, "fsTabControl1").SelectedIndex = 1;
            type("txtExtKeyName", "FormsTests2");
            type("txtExtValueName", "md");
            // OK is clicked without clicking the add buttons, so the typed key and value must be
            // taken as they stand.
            click("btnOK");
            Assert.Equal(new[] { ".md" }, RuleOptions.DeSerialize().ExtensionItemList.Single(x => x.Key == "FormsTests2").Value);
        }
        finally
        {
            // Restores the file and clears the singleton so that the test's keys do not linger.
            PutBack(RuleOptions.OptionFilePath, saved);
            typeof(RuleOptions).GetField("m_Self", All).SetValue(null, null);
        }
    }

    [Fact]
    public void SectionTogglesResultViewsAndToolTips()
    {
        var main = ShownMain();
        // Pairs of top and page split containers for the default, state and result sections.
        var sections = new[] { main.fsSptDefaultTop, main.fsSptDefaultPage, main.fsSptStateTop, main.fsSptStatePage, main.fsSptResultTop, main.fsSptResultPage };
        Func<bool[]> collapsed = () => sections.Select(x => x.Panel1Collapsed).ToArray();
        // Initially the default and state sections show their page panels and the result section
        // shows its top panel.
        var start = new[] { true, false, true, false, false, true };
        Assert.Equal(start, collapsed());

        Get<Button>(main, "btnResultShow").PerformClick();
        // Showing the results flips all six panels. Pump waits because the switch arrives through
        // Invoke.
        Pump(() => collapsed().SequenceEqual(new[] { false, true, false, true, true, false }));
        Get<Button>(main, "btnZip").PerformClick();
        // The zip button shows only its own text box, out of the five result views.
        Assert.Equal(new[] { false, true, false, false, false }, new Control[] { main.txtLogInfo, main.txtZipInfo, main.txtErrorInfo, main.txtFilterInfo, main.txtRenameInfo }.Select(x => x.Visible));
        Get<Button>(main, "btnLog").PerformClick();
        Assert.True(main.txtLogInfo.Visible);
        Assert.False(main.txtZipInfo.Visible);
        Get<Button>(main, "btnResultClose").PerformClick();
        // Closing the results restores only the result pair. The default and state pairs stay
        // flipped until their own show buttons are clicked.
        Pump(() => collapsed().SequenceEqual(new[] { false, true, false, true, false, true }));
        Get<Button>(main, "btnDefaultShow").PerformClick();
        Get<Button>(main, "btnStateShow").PerformClick();
        Pump(() => collapsed().SequenceEqual(start));

        // A root path label shows its folder in a tooltip while the mouse is over it.
        main.lblRootSource.Text = Application.StartupPath;
        // OnMouseEnter is protected, so it is invoked by reflection to raise the label's
        // MouseEnter as the mouse would.
        typeof(Control).GetMethod("OnMouseEnter", All).Invoke(main.lblRootSource, new object[] { EventArgs.Empty });
        // Exactly one tooltip is registered while the mouse is over the label, and it is removed
        // again on leave.
        Assert.Single(MessageHelper.Instance.ToolTipCollection);
        typeof(Control).GetMethod("OnMouseLeave", All).Invoke(main.lblRootSource, new object[] { EventArgs.Empty });
        Assert.Empty(MessageHelper.Instance.ToolTipCollection);
    }

    [Fact]
    public void TrayMenuShowsTheHiddenWindowAndExitSavesOptionsAndRules()
    {
        // All three files are snapshotted because Exit writes each of them.
        string[] files = { CommonOptions.OptionFilePath, RuleOptions.OptionFilePath, RuleManager.RuleFilePath };
        byte[][] saved = files.Select(Keep).ToArray();
        var main = ShownMain();
        var show = Get<ToolStripItem>(main, "tsmShow");
        try
        {
            // Closing only hides the window, and the tray's show item becomes enabled while it is
            // hidden.
            main.Close();
            Assert.False(main.Visible);
            Assert.True(show.Enabled);
            show.PerformClick();
            Assert.True(main.Visible);
            Assert.False(show.Enabled);

            // The files are deleted first, so their presence afterwards proves that Exit wrote
            // them.
            foreach (var file in files) File.Delete(file);
            Get<ToolStripItem>(main, "tsmExit").PerformClick();
            Assert.True(main.IsDisposed);
            // The tray icon is hidden on exit.
            Assert.False(Get<NotifyIcon>(main, "Tray").Visible);
            Assert.All(files, file => Assert.True(File.Exists(file)));
            // The rule names in the singleton must survive the write and the reload in the same
            // order.
            Assert.Equal(RuleManager.Instance.RuleList.Select(x => x.RuleName), Reloaded().RuleList.Select(x => x.RuleName));
        }
        finally
        {
            for (int i = 0; i < files.Length; i++) PutBack(files[i], saved[i]);
            // The disposed window is dropped from the singleton field so that later tests get a
            // new MainForm.
            typeof(MainForm).GetField("m_Instance", All).SetValue(null, null);
        }
    }
}
