/*
 * Tests the rule store, the rule options file, the log path and the message dialogs against the
 * files the program reads when it starts. Each test saves those files with Keep and writes them
 * back with PutBack in finally, and it puts back any singleton it replaced. SetOptionInstance
 * swaps the rule options singleton by reflection, so the next read comes from disk. The
 * first-start test deletes the rule file, lets the defaults be seeded, then runs a work of the
 * seeded rules over a temp tree twice and checks the archives, copies, renames and moves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.FS2012.Common.Log;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Core;
using Xunit;
using LogManager = Taltero.FS2012.Common.Log.LogManager;
using OptionManager = Taltero.SPS2012.Tool.UI.Core.OptionManager;

// Tool.UI.Core and Tool.UI.Common: the rule store, the rule options, the log path and the dialogs.
public class CoreTests
{
    /// <summary>
    /// Null when the file is missing, so PutBack deletes any file the test created instead of
    /// leaving it.
    /// </summary>
    static byte[] Keep(string file) => File.Exists(file) ? File.ReadAllBytes(file) : null;

    static void PutBack(string file, byte[] bytes)
    {
        if (bytes == null) File.Delete(file);
        else File.WriteAllBytes(file, bytes);
    }

    // A restart of the program as far as RuleOptions.xml goes: the next Instance reads the file again.
    static void SetOptionInstance(OptionManager instance)
    {
        // Null makes the next Instance build a new object; a kept instance gets init so its
        // settings apply again.
        typeof(OptionManager).GetField("m_Self", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, instance);
        if (instance != null) instance.init();
    }

    /// <summary>
    /// Calls init first, then builds a rule with one condition selecting files and one action
    /// copying to a custom path.
    /// </summary>
    static RuleIO FileRule(string name)
    {
        OptionManager.Instance.init();
        var rule = new RuleIO { RuleName = name, IsChecked = true, ConditionLogicString = "(대상선택[type.file])", ConditionDisplayLogicString = "대상선택[type.file]\n" };
        rule.RuleConditionList.Add(new ConditionIOTypeSelect { Key = new FKeyValuePair<string, string>("대상선택[type.file]", "ArgumentCommonIOFileDirectoryOption") });
        // Four bracketed arguments paired in order with four type names separated by "|".
        rule.RuleActionList.Add(new ActionIOCopyAtCustomPath { Key = new FKeyValuePair<string, string>("원본데이터를 선택된 경로로 복사[type.all,type.true,필터,type.withoutdir]", "ArgumentCommonCustomEnumOption|ArgumentCommonTrueFalse|ArgumentActionIOPathList|ArgumentActionIOPathOption") });
        return rule;
    }

    [Fact]
    public void RuleAddedThroughRuleManagerIsThereAfterARestart()
    {
        byte[] saved = Keep(RuleManager.RuleFilePath);
        try
        {
            // A separate RuleManager starts with no rules, so the file written holds only this
            // one, which Single checks.
            var before = new RuleManager();
            before.RuleAdd(FileRule("CoreTests"));
            before.SetRuleFile(null, null);

            var after = new RuleManager();
            after.GetRuleFile(null);
            var rule = Assert.IsType<RuleIO>(after.RuleList.Single());
            Assert.Equal("CoreTests", rule.RuleName);
            Assert.Equal("(대상선택[type.file])", rule.ConditionLogicString);
            // FileRule("") serves only for the expected action key; the rule name is not part of
            // it.
            Assert.Equal(FileRule("").RuleActionList[0].Key, Assert.IsType<ActionIOCopyAtCustomPath>(rule.RuleActionList.Single()).Key);
            // The loaded condition runs: its arguments are rebuilt from its key.
            Assert.True(rule.RuleConditionList.Single().ConditionFunction(typeof(CoreTests).Assembly.Location));
            Assert.False(rule.RuleConditionList.Single().ConditionFunction(Application.StartupPath));
        }
        finally
        {
            PutBack(RuleManager.RuleFilePath, saved);
        }
    }

    [Fact]
    public void FirstStartSeedsTheDefaultRulesAndOptions()
    {
        // Options.xml is saved too, with the Include value and log path, because a first start
        // rewrites them.
        string[] files = { RuleManager.RuleFilePath, OptionManager.OptionFilePath, Application.StartupPath + "\\Options.xml" };
        byte[][] saved = files.Select(Keep).ToArray();
        OptionManager options = OptionManager.Instance;
        List<ARule> rules = RuleManager.Instance.RuleList;
        string include = Taltero.FS2012.Common.OptionManager.Instance.Include, logPath = LogManager.Settings.Path;
        string src = Path.Combine(Path.GetTempPath(), "first" + Guid.NewGuid().ToString("N"), "src"), dst = Path.Combine(Path.GetDirectoryName(src), "dst");
        string compress = Path.Combine(Application.StartupPath, "Compress");
        try
        {
            File.Delete(RuleManager.RuleFilePath);
            // With no rule file and a fresh options object, GetRuleFile takes the first-start
            // branch.
            SetOptionInstance(new OptionManager());

            RuleManager.Instance.GetRuleFile(null);

            Assert.Equal(10, RuleManager.Instance.RuleList.Count);
            var reloaded = new RuleManager();
            reloaded.GetRuleFile(null);
            // A second manager reads the 10 rules back from disk, so the seeded rules were saved.
            Assert.Equal(10, reloaded.RuleList.Count);
            Assert.Contains(".mpt", OptionManager.Instance.ExtensionItemList.Single(x => x.Key == "Office").Value);
            Assert.Equal(3, OptionManager.Instance.PathItemList.Count);
            // The seeded log path is Logs under the startup folder.
            Assert.Equal(Application.StartupPath + "\\Logs", LogManager.Settings.Path);

            // A work of the seeded file rules, made on this first start, over a user's tree.
            foreach (string file in new[] { "b.docx", "setup_x.exe", "a b.txt", "notes#1.txt", "docs/sub/big.dat" })
            {
                // Names with a space, a "#" and a nested folder feed the rename rules.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(src, file)));
                File.WriteAllText(Path.Combine(src, file), file);
            }
            Directory.CreateDirectory(Path.Combine(src, "docs", "empty dir", "empty child"));
            Directory.CreateDirectory(dst);
            var work = new WorkIO { WorkName = "CoreTests", DateKey = DateTime.Now.ToString("yyyyMMddHHmmss"), SourcePath = src, DestPath = dst };
            WorkManager.Instance.WorkAdd(work);
            // Only rules whose DestType is IOType are checked for the work.
            WorkManager.Instance.UpdateRule(work, RuleManager.Instance.RuleList.Where(x => x.DestType == EnumRuleDest.IOType).Select(x => x.RuleName).ToList());
            // Executed twice, a new image between: the second execute adds to the archives of the first.
            foreach (string image in new[] { "a.jpg", "c.jpg" })
            {
                File.WriteAllText(Path.Combine(src, image), image);
                WorkManager.Instance.AnalysisOne(work.WorkName);
                // Waits at most 300 × 50 ms, 15 seconds, for the work thread to finish.
                for (int i = 0; i < 300 && work.WorkThread != null; i++) System.Threading.Thread.Sleep(50);
                // Analysis must report no errors before execute runs.
                Assert.Equal("", work.innerMessageData["ERROR"].GetRenderText(100));
                WorkManager.Instance.ExecuteOne(work.WorkName);
                for (int i = 0; i < 300 && work.WorkThread != null; i++) System.Threading.Thread.Sleep(50);
                Assert.Equal(EnumWorkState.ExecuteComplete, work.WorkState);
            }
            // Images, office and setup files are moved into archives, the empty folder is copied with its
            // subfolder under its new name (and deleted from the source), names are renamed inside their
            // own folders.
            Assert.Equal(new[] { "ImageFNZ.fnz", "OfficeFNZ.fnz", "SetupFilesFNZ.fnz" }, Directory.GetFiles(compress).Select(Path.GetFileName).OrderBy(x => x));
            using (var archive = new ICSharpCode.SharpZipLib.Zip.ZipFile(Path.Combine(compress, "ImageFNZ.fnz")))
                Assert.Equal(new[] { "ImageFNZ/", "ImageFNZ/a.jpg", "ImageFNZ/c.jpg" }, archive.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().Select(x => x.Name).OrderBy(x => x));
            // In the destination "a b.txt" becomes "ab.txt", "notes#1.txt" becomes "notes_1.txt"
            // and "empty dir" becomes "emptydir"; b.docx, setup_x.exe and the images appear in
            // neither tree.
            Assert.Equal("ab.txt,docs/,docs/emptydir/,docs/emptydir/empty child/,docs/sub/,docs/sub/big.dat,notes_1.txt", IOTests.List(dst));
            // The source keeps the original names, so renamed files were copied, not moved.
            Assert.Equal("a b.txt,docs/,docs/sub/,docs/sub/big.dat,notes#1.txt", IOTests.List(src));
        }
        finally
        {
            WorkManager.Instance.WorkDelete("CoreTests");
            if (Directory.Exists(src)) Directory.Delete(Path.GetDirectoryName(src), true);
            if (Directory.Exists(compress)) Directory.Delete(compress, true);
            // Files are written back before the singletons are restored, so SetOptionInstance's
            // init reads the saved options.
            for (int i = 0; i < files.Length; i++) PutBack(files[i], saved[i]);
            RuleManager.Instance.RuleList = rules;
            SetOptionInstance(options);
            Taltero.FS2012.Common.OptionManager.Instance.Include = include;
            LogManager.Settings.Path = logPath;
        }
    }

    [Fact]
    public void RuleOptionsXmlRoundTripsEncryptedAndItsListsReachTheArguments()
    {
        byte[] saved = Keep(OptionManager.OptionFilePath);
        OptionManager before = OptionManager.Instance;
        try
        {
            // A first start makes the file, the next one reads it.
            File.Delete(OptionManager.OptionFilePath);
            // With no file, this first call writes it; the second reads it back.
            OptionManager.DeSerialize();
            var options = OptionManager.DeSerialize();
            options.ExtensionItemList = new List<OptionExtensionItem> { new OptionExtensionItem("CoreTests", new List<string> { ".cs" }) };
            options.Serialize();
            // The saved file does not hold the class name as plain text.
            Assert.DoesNotContain("ToolOptions", File.ReadAllText(OptionManager.OptionFilePath));

            // Null drops the cached options, so Instance reads the file just written.
            SetOptionInstance(null);
            Assert.Equal(".cs", OptionManager.Instance.ExtensionItemList.Single().Value.Single());
            // The key names the extension item CoreTests, so ".cs" files match and ".txt" files do
            // not.
            var condition = new ConditionIOFileExtension { Key = new FKeyValuePair<string, string>("확장자[CoreTests]", "ArgumentConditionIOCustomExtensionList") };
            Assert.True(condition.ConditionFunction("a.cs"));
            Assert.False(condition.ConditionFunction("a.txt"));
        }
        finally
        {
            PutBack(OptionManager.OptionFilePath, saved);
            SetOptionInstance(before);
        }
    }

    [Fact]
    public void LogPathSavedInTheOptionsIsWhereLogsGo()
    {
        byte[] saved = Keep(OptionManager.OptionFilePath);
        OptionManager before = OptionManager.Instance;
        string logPath = LogManager.Settings.Path;
        string folder = Path.Combine(Path.GetTempPath(), "CoreTests" + Guid.NewGuid().ToString("N"));
        try
        {
            // As CommonOptionForm saves the log path.
            var options = OptionManager.DeSerialize();
            // Keyed by the resource text for the log path, as the options form saves it.
            options.PathItemList = new List<OptionPathItem> { new OptionPathItem(ResourceManager.GetString("Tool.Display.RuleOption.LogDefaultKey"), folder) };
            options.Serialize();

            SetOptionInstance(null);
            // ToString only touches Instance so the options load and set the log path.
            OptionManager.Instance.ToString();
            Assert.Equal(folder, LogManager.Settings.Path);
            LogManager.WriteLog(LogType.INFO, "CoreTests", "WorkName=CoreTests,DateKey=1");
            // The log goes in a folder named by today's date under the saved path.
            Assert.True(File.Exists(Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd"), "N_1_CoreTests.log")));
        }
        finally
        {
            PutBack(OptionManager.OptionFilePath, saved);
            SetOptionInstance(before);
            LogManager.Settings.Path = logPath;
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void LanguageChangeRefreshesRuleTextsAndRuleOptionKeys()
    {
        var common = Taltero.FS2012.Common.OptionManager.Instance;
        int language = common.LangIndex;
        OptionManager options = OptionManager.Instance;
        List<OptionPathItem> paths = options.PathItemList;
        List<ARule> ruleList = RuleManager.Instance.RuleList;
        string[] files = { RuleManager.RuleFilePath, OptionManager.OptionFilePath };
        byte[][] saved = files.Select(Keep).ToArray();
        try
        {
            // Language 0 first, so the filter key and rule name are in that language before the
            // switch.
            common.LangIndex = 0;
            options.PathItemList = new List<OptionPathItem> { new OptionPathItem(ResourceManager.GetString("Tool.Display.RuleOption.FilterDefaultKey"), "/tmp") };
            var rules = RuleManager.Instance;
            rules.RuleList = new List<ARule> { FileRule(ResourceManager.GetString("Tool.Display.Work.FileCopyRule")) };
            // A work made before the change holds its own copy of the rule.
            var work = new WorkIO { WorkName = "CoreTests" };
            WorkManager.Instance.WorkAdd(work);
            // The work gets its own copy of the rule, checked for this test.
            WorkManager.Instance.UpdateRule(work, new List<string> { rules.RuleList[0].RuleName });

            common.LangIndex = 1;
            // After the language change, ResourceSetting rebuilds the rule texts and option keys.
            rules.ResourceSetting();

            string filter = ResourceManager.GetString("Tool.Display.RuleOption.FilterDefaultKey");
            Assert.Equal(filter, options.PathItemList.Single().Key);
            var reloaded = new RuleManager();
            reloaded.GetRuleFile(null);
            // The option key is rebuilt in the saved file as well as in memory.
            Assert.Equal(filter, OptionManager.DeSerialize().PathItemList.Single().Key);
            // The same checks cover the singleton's rule, the work's copy and a rule loaded from
            // disk.
            foreach (ARule rule in new[] { rules.RuleList.Single(), work.WorkRuleList.Single(), reloaded.RuleList.Single() })
            {
                var condition = rule.RuleConditionList.Single();
                Assert.Equal(ResourceManager.GetString("Tool.Display.Work.FileCopyRule"), rule.RuleName);
                Assert.Equal(condition.Name + "[type.file]", condition.Key.Key);
                Assert.Equal("(" + condition.Key.Key + ")", rule.ConditionLogicString);
                // The fixed filter argument from FileRule is now the new-language filter key.
                Assert.Equal(rule.RuleActionList[0].Name + "[type.all,type.true," + filter + ",type.withoutdir]", rule.RuleActionList[0].Key.Key);
                // The path argument still resolves the new key to "/tmp", so keys and option
                // entries changed together.
                Assert.Equal("/tmp", rule.RuleActionList[0].ArgumentItemArray.OfType<ArgumentActionIOPathList>().Single().ReturnValue(filter, null));
            }
        }
        finally
        {
            WorkManager.Instance.WorkDelete("CoreTests");
            common.LangIndex = language;
            options.PathItemList = paths;
            RuleManager.Instance.RuleList = ruleList;
            for (int i = 0; i < files.Length; i++) PutBack(files[i], saved[i]);
        }
    }

    [Fact]
    public void EachMessageBoxOpensAsAnFSForm()
    {
        var shown = new List<Form>();
        // Each form is recorded, then Close is queued with BeginInvoke so it runs after showing
        // ends, letting each Display call go on to the next.
        EventHandler close = (sender, e) => { var form = (Form)sender; shown.Add(form); form.BeginInvoke(new Action(form.Close)); };
        MessageInfo.Instance.Shown += close;
        MessageError.Instance.Shown += close;
        MessageConfirm.Instance.Shown += close;

        MessageHelper.Instance.DisplayInfo("CoreTests");
        MessageHelper.Instance.DisplayError("CoreTests", "detail", new Exception("CoreTests"), MethodBase.GetCurrentMethod());
        MessageHelper.Instance.DisplayConfirm("CoreTests", EnumButtonType.YesNo);

        Assert.Equal(new[] { typeof(MessageInfo), typeof(MessageError), typeof(MessageConfirm) }, shown.Select(x => x.GetType()));
        // Each dialog derives from FSForm.
        Assert.All(shown, form => Assert.IsAssignableFrom<FSForm>(form));
    }
}
