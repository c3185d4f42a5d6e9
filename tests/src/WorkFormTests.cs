using System;
using System.Collections.Generic;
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
using RuleOptions = Taltero.SPS2012.Tool.UI.Core.OptionManager;

// 008: WorkForm makes and changes works; DynamicScriptEditForm edits a rule option's script.
// Source tree: src/a.txt, src/sub/b.txt, src/empty/.
public class WorkFormTests : IDisposable
{
    string root = Path.Combine(Path.GetTempPath(), "wf" + Guid.NewGuid().ToString("N"));
    string Src { get { return Path.Combine(root, "src"); } }
    string Dst { get { return Path.Combine(root, "dst"); } }
    List<ARule> rules = RuleManager.Instance.RuleList;
    List<IWork> works = WorkManager.Instance.WorkList;
    string ruleFile = File.Exists(RuleManager.RuleFilePath) ? File.ReadAllText(RuleManager.RuleFilePath) : null;

    public WorkFormTests()
    {
        Directory.CreateDirectory(Path.Combine(Src, "sub"));
        Directory.CreateDirectory(Path.Combine(Src, "empty"));
        Directory.CreateDirectory(Dst);
        File.WriteAllText(Path.Combine(Src, "a.txt"), "a");
        File.WriteAllText(Path.Combine(Src, "sub", "b.txt"), "bb");
        RuleOptions.Instance.init();
        RuleManager.Instance.RuleList = new List<ARule> { CopyRule("Files", "type.file", "type.all"), CopyRule("Folders", "type.directory", "type.directory"), CopyRule("Unused", "type.file", "type.all") };
        WorkManager.Instance.WorkList = new List<IWork>();
    }

    public void Dispose()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            form.Dispose();
        foreach (Type type in new[] { typeof(WorkForm), typeof(RuleForm), typeof(RuleOptionForm), typeof(DynamicScriptEditForm) })
            type.GetField("m_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        RuleManager.Instance.RuleList = rules;
        WorkManager.Instance.WorkList = works;
        if (ruleFile == null) File.Delete(RuleManager.RuleFilePath);
        else File.WriteAllText(RuleManager.RuleFilePath, ruleFile);
        Directory.Delete(root, true);
    }

    // A rule as RuleForm saves it: one target condition and one copy action.
    static RuleIO CopyRule(string name, string target, string what)
    {
        var condition = new ConditionIOTypeSelect();
        condition.Key = new FKeyValuePair<string, string>(condition.Name + "[" + target + "]", "ArgumentCommonIOFileDirectoryOption");
        var action = new ActionIOCopy();
        action.Key = new FKeyValuePair<string, string>(action.Name + "[" + what + ",type.true]", "ArgumentCommonCustomEnumOption|ArgumentCommonTrueFalse");
        return new RuleIO
        {
            RuleName = name, DestType = EnumRuleDest.SOURCE,
            RuleConditionList = new List<ACondition> { condition }, RuleActionList = new List<AAction> { action },
            ConditionLogicString = "(" + condition.Key.Key + ")", ConditionDisplayLogicString = condition.Key.Key + "\n"
        };
    }

    static T Get<T>(object form, string field)
    {
        return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
    }

    static void Click(object form, string button)
    {
        form.GetType().GetMethod(button + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    static void Check(CheckedListBox list, params string[] names)
    {
        for (int i = 0; i < list.Items.Count; i++)
            list.SetItemChecked(i, names.Contains(list.Items[i].ToString()));
    }

    // The new-work dialog as MainForm opens it, filled in and confirmed.
    WorkIO NewWork(string name, params string[] checkedRules)
    {
        WorkForm form = WorkForm.Instance;
        form.ResourceSetting();
        form.CRUDType = EnumCRUDType.Create;
        form.InitFormCreate();
        form.Show();
        form.txtWorkName.Text = name;
        Get<TextBox>(form, "txtSourcePath").Text = Src;
        Get<TextBox>(form, "txtDestPath").Text = Dst;
        Check(form.clbxRuleList, checkedRules);
        Click(form, "btnOk");
        return WorkManager.Instance.WorkSelect(name) as WorkIO;
    }

    // The modify dialog as MainForm opens it for a work that is not running.
    static WorkForm ModifyForm(IWork work)
    {
        WorkForm form = WorkForm.Instance;
        form.InitFormCreate();
        form.InitFormModify(work.WorkName);
        form.CRUDType = EnumCRUDType.Update;
        form.UpdateWorkName = work.WorkName;
        form.UpdateSourcePath = (work as IWorkIO).SourcePath;
        form.UpdateDestPath = (work as IWorkIO).DestPath;
        form.UpdateCheckedRule = WorkManager.Instance.GetCheckedRuleList(work);
        form.ResourceSetting();
        form.Show();
        return form;
    }

    [Fact]
    public void NewWork_HoldsItsFoldersAndCopiesOfTheCheckedRules()
    {
        WorkForm form = WorkForm.Instance;
        WorkIO work = NewWork("Work1", "Files", "Folders");

        Assert.False(form.Visible);
        Assert.Equal(Src + "\\", work.SourcePath);
        Assert.Equal(Dst + "\\", work.DestPath);
        Assert.Matches("^[0-9]{14}$", work.DateKey);
        Assert.True(work.LogEnabled);
        Assert.Equal(new[] { "Files", "Folders" }, work.WorkRuleList.Select(x => x.RuleName));
        Assert.True(work.WorkRuleList.All(x => x.IsChecked));
        Assert.NotSame(RuleManager.Instance.RuleList[0], work.WorkRuleList[0]);
        Assert.Same(work, WorkManager.Instance.WorkList.Single());
    }

    [Fact]
    public void Ok_RefusesAnEmptyOrTakenNameAndAMissingFolder()
    {
        NewWork("Work1", "Files");
        foreach (string name in new[] { "", "Work1" })
        {
            NewWork(name, "Folders");
            Assert.True(WorkForm.Instance.Visible);
        }
        Directory.Delete(Dst);
        Assert.Null(NewWork("Work2", "Files"));
        Assert.True(WorkForm.Instance.Visible);
        Assert.Equal(new[] { "Files" }, WorkManager.Instance.WorkList.Single().WorkRuleList.Select(x => x.RuleName));
    }

    [Fact]
    public void Modify_ChangesFoldersAndChecksAndResetsTheAnalysis_ReadOnlyChangesNothing()
    {
        WorkIO work = NewWork("Work1", "Files", "Folders");
        work.WorkState = EnumWorkState.AnalysisComplete;
        string other = Directory.CreateDirectory(Path.Combine(root, "other")).FullName;

        WorkForm form = ModifyForm(work);
        Assert.Equal(new[] { "Files", "Folders" }, form.clbxRuleList.CheckedItems.Cast<string>());
        Get<TextBox>(form, "txtDestPath").Text = other;
        Check(form.clbxRuleList, "Files");
        Click(form, "btnOk");

        Assert.Equal(other + "\\", work.DestPath);
        Assert.Equal(new[] { "Files" }, WorkManager.Instance.GetCheckedRuleList(work));
        Assert.Equal(EnumWorkState.Ready, work.WorkState);

        form = ModifyForm(work);
        form.InitFormReadOnly(work.WorkName);
        form.CRUDType = EnumCRUDType.ReadOnly;
        form.clbxRuleList.SetItemChecked(1, true);
        Assert.False(form.clbxRuleList.GetItemChecked(1));
        Assert.False(form.btnDelete.Enabled);
        Assert.False(Get<Button>(form, "btnOk").Enabled);
    }

    [Fact]
    public void RuleEditedFromTheWorkForm_IsRenamedInTheListAndInRuleManager()
    {
        WorkForm form = WorkForm.Instance;
        form.CRUDType = EnumCRUDType.Create;
        form.InitFormCreate();
        form.Show();
        form.clbxRuleList.SelectedIndex = 1;
        Click(form, "btnModify");

        RuleForm ruleForm = RuleForm.Instance;
        Assert.True(ruleForm.Visible);
        Assert.Same(form, ruleForm.Owner);
        Assert.Equal("Folders", ruleForm.txtRuleName.Text);
        ruleForm.txtRuleName.Text = "Empty folders";
        Click(ruleForm, "btnFinish");

        Assert.Equal("Empty folders", form.clbxRuleList.Items[1]);
        Assert.Equal("Empty folders", RuleManager.Instance.RuleList[1].RuleName);
    }

    [Fact]
    public void ScriptEditedInTheLargeEditor_IsSavedToTheRuleOptionOnceItCompiles()
    {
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
            editor.Scriptor.EditText = "int x = ;";
            Click(editor, "btnOk");
            Assert.True(editor.Visible);
            Assert.Equal(string.Empty, item.Value.SourceCode);

            editor.Scriptor.EditText = "int x = 1;";
            Click(editor, "btnOk");
            Assert.False(editor.Visible);
            Assert.Contains("int x = 1;", item.Value.SourceCode);
            Assert.Equal("int x = 1;", options.txtScriptValue.EditText);
            Assert.False(options.IsModify);
        }
        finally
        {
            RuleOptions.Instance.DynamicScriptItemList.Remove(item);
        }
    }
}
