/*
 * Runs the Common.IO engine through Core WorkManager on the tree described below, with a fresh
 * temp root for each test. Each test builds rules from condition and action keys and adds a work.
 * It analyses the work and checks the planned entries, then executes it and compares listings of
 * the source, destination and option folders. The constructor swaps in new rule options for Core
 * OptionManager. Dispose restores those options and RuleManager's rule list, deletes the works the
 * test made and removes the root. Analysis and execution run on the work's own threads, so the
 * helpers poll until the thread ends before checking its state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.FS2012.Common.Util;
using Taltero.SPS2012.Tool.UI.Core;
using Xunit;
using OptionManager = Taltero.FS2012.Common.OptionManager;
using RuleOptions = Taltero.SPS2012.Tool.UI.Core.OptionManager;

// The engine of Common.IO on a small source tree, driven through Core WorkManager:
// src/a.txt (5 bytes), src/b.jpg (2048), src/sub/c.txt (3), src/sub/deep/d.docx (1), src/empty/.
public class IOTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own root under the temp
    /// folder.
    /// </summary>
    string root = Path.Combine(Path.GetTempPath(), "io" + Guid.NewGuid().ToString("N"));
    string Src { get { return Path.Combine(root, "src"); } }
    string Dst { get { return Path.Combine(root, "dst"); } }
    /// <summary>
    /// Holds the current option lists by reference. The constructor assigns new lists instead of
    /// changing these, so Dispose can put the originals back.
    /// </summary>
    object[] savedOptions = { RuleOptions.Instance.PathItemList, RuleOptions.Instance.RenameItemList, RuleOptions.Instance.ExtensionItemList, RuleOptions.Instance.FileItemList, RuleOptions.Instance.DynamicScriptItemList };
    /// <summary>
    /// ToList copies the list. Rules that the tests add to RuleManager.Instance.RuleList therefore
    /// vanish when Dispose assigns this copy back.
    /// </summary>
    List<ARule> rules = RuleManager.Instance.RuleList.ToList();
    List<WorkIO> works = new List<WorkIO>();

    public IOTests()
    {
        // Each entry is a relative path and a size, and the file gets that many 'x' characters.
        // The source therefore holds 5 + 2048 + 3 + 1 = 2057 bytes.
        foreach (var file in new[] { "a.txt:5", "b.jpg:2048", "sub/c.txt:3", "sub/deep/d.docx:1" })
        {
            string path = Path.Combine(Src, file.Split(':')[0]);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, new string('x', int.Parse(file.Split(':')[1])));
        }
        Directory.CreateDirectory(Path.Combine(Src, "empty"));
        Directory.CreateDirectory(Dst);
        // Rule options as RuleOptionForm would save them; init() publishes them to the arguments.
        RuleOptions options = RuleOptions.Instance;
        // Custom names a folder under root that does not exist yet. Mirror names the destination
        // itself, so CopyTo("Mirror") writes into Dst, which Check lists.
        options.PathItemList = new List<OptionPathItem> { new OptionPathItem("Custom", Path.Combine(root, "custom")), new OptionPathItem("Mirror", Dst) };
        // RenameActions expects this pair to turn d.docx into renamed-d.docx.
        options.RenameItemList = new List<OptionRenameItem> { new OptionRenameItem("Clean", new List<FKeyValuePair<string, string>> { new FKeyValuePair<string, string>("D.", "renamed-d.") }) };
        options.ExtensionItemList = new List<OptionExtensionItem> { new OptionExtensionItem("Docs", new List<string> { ".txt", ".docx" }) };
        options.FileItemList = new List<OptionFileItem> { new OptionFileItem("Memo", new FKeyValuePair<string, string>("memo.txt", "hello")) };
        options.DynamicScriptItemList = new List<OptionDynamicScriptItem>();
        options.init();
    }

    public void Dispose()
    {
        foreach (var work in works)
            WorkManager.Instance.WorkDelete(work.WorkName);
        RuleManager.Instance.RuleList = rules;
        RuleOptions options = RuleOptions.Instance;
        options.PathItemList = (List<OptionPathItem>)savedOptions[0];
        options.RenameItemList = (List<OptionRenameItem>)savedOptions[1];
        options.ExtensionItemList = (List<OptionExtensionItem>)savedOptions[2];
        options.FileItemList = (List<OptionFileItem>)savedOptions[3];
        options.DynamicScriptItemList = (List<OptionDynamicScriptItem>)savedOptions[4];
        options.init();
        Directory.Delete(root, true);
    }

    // A condition or action keyed as the rule editor keys it: Name[arg,arg] with its argument types.
    static T Fn<T>(string args, string types) where T : ARuleFunction, new()
    {
        // The key is the function name followed by its arguments in brackets, and the value is the
        // argument type names joined by '|'. For example, Copy("type.all") gives the copy action's
        // name followed by [type.all,type.true].
        var function = new T();
        function.Key = new FKeyValuePair<string, string>(function.Name + "[" + args + "]", types);
        return function;
    }

    static RuleIO Rule(IEnumerable<ACondition> conditions, params AAction[] actions)
    {
        // The Guid gives each test rule its own name. ConditionLogicString joins the keys with "
        // &", so conditions A and B give "(A &B)" and a single condition A gives "(A)".
        var rule = new RuleIO { RuleName = "rule" + Guid.NewGuid().ToString("N"), IsChecked = true, DestType = EnumRuleDest.SOURCE };
        rule.RuleConditionList = conditions.ToList();
        rule.RuleActionList = actions.ToList();
        rule.ConditionLogicString = "(" + string.Join(" &", rule.RuleConditionList.Select(x => x.Key.Key)) + ")";
        return rule;
    }

    /// <summary>
    /// Matches only the folder src/sub/deep. Its file d.docx fails the directory test.
    /// </summary>
    static ACondition[] Deep = { Fn<ConditionIOTypeSelect>("type.directory", "ArgumentCommonIOFileDirectoryOption"), Fn<ConditionIOPathTextCompare>("\"deep\",type.in", "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption") };

    /// <summary>
    /// Matches the four files and none of the three folders.
    /// </summary>
    static ACondition[] Files = { Fn<ConditionIOTypeSelect>("type.file", "ArgumentCommonIOFileDirectoryOption") };

    static AAction Copy(string what)
    {
        return Fn<ActionIOCopy>(what + ",type.true", "ArgumentCommonCustomEnumOption|ArgumentCommonTrueFalse");
    }

    // Copies files and makes folders at the same relative place under a path item.
    static AAction CopyTo(string pathItem, string option = "type.withdir")
    {
        // With type.withdir an entry keeps its folders below Src under the path item. With
        // type.withoutdir it lands directly in the path item folder, as custom's listing
        // a.txt,c.txt,d.docx shows.
        return Fn<ActionIOCopyAtCustomPath>("type.all,type.true," + pathItem + "," + option, "ArgumentCommonCustomEnumOption|ArgumentCommonTrueFalse|ArgumentActionIOPathList|ArgumentActionIOPathOption");
    }

    // A new work (WorkForm's job) with the checked rules of RuleManager, as WorkManager.UpdateRule gives them.
    WorkIO Work(params RuleIO[] checkedRules)
    {
        // The rules go into RuleManager and are checked in the work by name, so a rule that is in
        // RuleManager but not passed here stays unchecked. The work is kept so Dispose can delete
        // it.
        var work = new WorkIO { WorkName = "work" + Guid.NewGuid().ToString("N"), DateKey = DateTime.Now.ToString("yyyyMMddHHmmss"), SourcePath = Src, DestPath = Dst };
        RuleManager.Instance.RuleList.AddRange(checkedRules);
        WorkManager.Instance.WorkAdd(work);
        WorkManager.Instance.UpdateRule(work, checkedRules.Select(x => x.RuleName).ToList());
        works.Add(work);
        return work;
    }

    static void Until(Func<bool> done)
    {
        // Polls every 50 ms for at most 300 rounds, about 15 seconds. It then asserts once more,
        // so a timeout fails the test.
        for (int i = 0; i < 300 && !done(); i++)
            Thread.Sleep(50);
        Assert.True(done());
    }

    static void Analyse(WorkIO work)
    {
        // The work clears WorkThread when its analysis thread ends, and only then is the state
        // compared.
        WorkManager.Instance.AnalysisOne(work.WorkName);
        Until(() => work.WorkThread == null);
        Assert.Equal(EnumWorkState.AnalysisComplete, work.WorkState);
    }

    static void Execute(WorkIO work)
    {
        WorkManager.Instance.ExecuteOne(work.WorkName);
        Until(() => work.WorkThread == null);
        Assert.Equal(EnumWorkState.ExecuteComplete, work.WorkState);
    }

    // Relative paths under dir, folders ending with '/', sorted, comma separated.
    internal static string List(string dir)
    {
        if (!Directory.Exists(dir))
            return "";
        return string.Join(",", Directory.GetFileSystemEntries(dir, "*", SearchOption.AllDirectories)
            .Select(x => x.Substring(dir.Length + 1) + (Directory.Exists(x) ? "/" : "")).OrderBy(x => x, StringComparer.Ordinal));
    }

    string Planned(WorkIO work)
    {
        // Lists the source of each planned IO action relative to Src. An entry with two actions
        // appears twice, as sub/deep does in CreateFileActions.
        return string.Join(",", work.WorkActionList.OfType<IActionIO>().Select(x => x.SourcePath.Substring(Src.Length + 1)).OrderBy(x => x, StringComparer.Ordinal));
    }

    // Analyses and executes a work of one rule on an empty destination.
    WorkIO Check(RuleIO rule, string planned, string destination)
    {
        // Starts from an empty destination, so the listing holds only what this rule's execution
        // wrote, even if earlier works in the same test filled it.
        Directory.Delete(Dst, true);
        Directory.CreateDirectory(Dst);
        var work = Work(rule);
        Analyse(work);
        Assert.Equal(planned, Planned(work));
        Execute(work);
        Assert.Equal(destination, List(Dst));
        return work;
    }

    [Fact]
    public void Analysis_CountsPlansAndWritesTheFilterAndErrorTexts()
    {
        // Gives the destination one 3-byte file, which the destination totals expect as 1 file, 0
        // folders and 3 bytes.
        File.WriteAllText(Path.Combine(Dst, "old.txt"), "old");
        var docs = Fn<ConditionIOFileExtension>("Docs", "ArgumentConditionIOCustomExtensionList");
        var badDate = Fn<ConditionIODateTime>("type.lastwritetime,\"no date\",<", "ArgumentCommonCustomEnumOption|ArgumentConditionCommonCustomDateTimeValue|ArgumentConditionCommonNumConditionOption");
        // The first rule plans the .txt and .docx files. The second rule has no files-only
        // condition, so its unparsable date is read for all seven entries.
        var work = Work(Rule(Files.Concat(new[] { docs }), Copy("type.all")), Rule(new[] { badDate }, Copy("type.all")));

        Analyse(work);

        // The source totals are four files, three folders (empty, sub and sub/deep) and 5 + 2048 +
        // 3 + 1 bytes.
        Assert.Equal(new[] { 4, 3, 2048 + 9 }, new[] { work.SourceTotalFileCount, work.SourceTotalFolderCount, (int)work.SourceTotalFileSize });
        Assert.Equal(new[] { 1, 0, 3 }, new[] { work.DestTotalFileCount, work.DestTotalFolderCount, (int)work.DestTotalFileSize });
        Assert.Equal("a.txt,sub/c.txt,sub/deep/d.docx", Planned(work));
        // b.jpg and the folder empty/ are filtered; sub/ and sub/deep/ hold planned files.
        Assert.Equal(new[] { 1, 1, 2048 }, new[] { work.TotalFilterFileCount, work.TotalFilterDirectoryCount, (int)work.TotalFilterFileSize });
        string filter = work.innerMessageData["FILTER"].GetRenderText(100);
        Assert.Contains(Path.Combine(Src, "b.jpg"), filter);
        Assert.Contains(Path.Combine(Src, "empty"), filter);
        Assert.DoesNotContain("a.txt", filter);
        // The date that does not parse is an error of each file and folder the date condition reads.
        Assert.Equal(7, work.ErrorCount);
        Assert.Contains(Path.Combine(Src, "sub", "deep"), work.innerMessageData["ERROR"].GetRenderText(100));
        Assert.Contains(ResourceManager.GetString("Tool.Information.LogViewer.Analyzed"), work.innerMessageData["LOG"].GetRenderText(100));
        // Analysis only plans, so no folder is made in the destination yet.
        Assert.Equal("", List(Path.Combine(Dst, "sub")));
    }

    [Fact]
    public void WithoutACheckedRule_EveryEntryIsCopiedOrMovedByTheDefaultAction()
    {
        string tree = List(Src);
        // A rule the work does not check.
        RuleManager.Instance.RuleList.Add(Rule(Files, Fn<ActionIODelete>("", "")));
        var before = OptionManager.Instance.DefaultActionType;
        try
        {
            OptionManager.Instance.DefaultActionType = EnumDefaultActionType.Copy;
            // In the Single work type: one batch analyses the ready works, the next executes the analysed ones.
            var copy = Work();
            WorkManager.Instance.AnalysisSingle(() => { });
            Until(() => WorkManager.Instance.SingleThread == null);
            // With no checked rule every entry is planned, folders included: seven entries for
            // four files and three folders.
            Assert.Equal("a.txt,b.jpg,empty,sub,sub/c.txt,sub/deep,sub/deep/d.docx", Planned(copy));
            WorkManager.Instance.ExecuteSingle(() => { });
            Until(() => WorkManager.Instance.SingleThread == null);
            Assert.Equal(EnumWorkState.ExecuteComplete, copy.WorkState);
            Assert.Equal(tree, List(Dst));
            Assert.Equal(tree, List(Src));

            OptionManager.Instance.DefaultActionType = EnumDefaultActionType.Move;
            var move = Work();
            // The move goes to a fresh folder, so its listing stays apart from the copy made just
            // before.
            move.DestPath = Directory.CreateDirectory(Path.Combine(root, "moved")).FullName;
            Analyse(move);
            Execute(move);
            Assert.Equal(tree, List(Path.Combine(root, "moved")));
            // The source folder still exists but holds nothing, so List gives "".
            Assert.Equal("", List(Src));
            Assert.Equal(0, move.ErrorCount);
        }
        finally
        {
            OptionManager.Instance.DefaultActionType = before;
        }
    }

    [Fact]
    public void EachConditionPicksItsEntries()
    {
        // Holds the number argument types shared by the numeric conditions. Substring(1) drops the
        // leading '|' where this is the whole list.
        const string num = "|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption";
        // Every other entry was written just now, so the condition below, earlier than 2005-01-01,
        // picks sub/deep only.
        Directory.SetLastWriteTime(Path.Combine(Src, "sub", "deep"), new DateTime(2001, 1, 1));
        // At 2048 bytes, b.jpg is the only file of at least 1 KB.
        var size = Fn<ConditionIOFileByteSize>("type.kb,1,>=", "ArgumentConditionIOByteSizeOption" + num);
        var inC = Fn<ConditionIOPathTextCompare>("\"c.t\",type.in", "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption");

        Check(Rule(new[] { size }, CopyTo("Mirror")), "b.jpg", "b.jpg");
        // A size of 0 bytes fits only empty, because sub/deep still holds the 1-byte d.docx.
        Check(Rule(new[] { Fn<ConditionIODirectoryByteSize>("type.byte,0,==", "ArgumentConditionIOByteSizeOption" + num) }, CopyTo("Mirror")), "empty", "empty/");
        Check(Rule(new[] { Fn<ConditionIOFileExtension>("Docs", "ArgumentConditionIOCustomExtensionList") }, CopyTo("Mirror")),
            "a.txt,sub/c.txt,sub/deep/d.docx", "a.txt,sub/,sub/c.txt,sub/deep/,sub/deep/d.docx");
        // The bound is the number of '/'-separated parts of Src plus one. The expected plan holds
        // only entries inside sub.
        Check(Rule(new[] { Fn<ConditionIOPathDepth>(Src.Split('/').Length + 1 + ",>", num.Substring(1)) }, CopyTo("Mirror")),
            "sub/c.txt,sub/deep,sub/deep/d.docx", "sub/,sub/c.txt,sub/deep/,sub/deep/d.docx");
        // The bound is a length above Src.Length + 9. The tail "/sub/c.txt" has 10 characters and
        // "/sub/deep/d.docx" has 16, so these two qualify. "/sub/deep" has 9 and "/a.txt" has 6,
        // so they do not.
        Check(Rule(new[] { Fn<ConditionIOPathLength>("type.length," + (Src.Length + 9) + ",>", "ArgumentConditionIOLengthOption" + num) }, CopyTo("Mirror")),
            "sub/c.txt,sub/deep/d.docx", "sub/,sub/c.txt,sub/deep/,sub/deep/d.docx");
        Check(Rule(new[] { Fn<ConditionIOPathTextCompare>("\"deep\",type.in", "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption") }, CopyTo("Mirror")),
            "sub/deep,sub/deep/d.docx", "sub/,sub/deep/,sub/deep/d.docx");
        Check(Rule(new[] { Fn<ConditionIOTypeSelect>("type.directory", "ArgumentCommonIOFileDirectoryOption") }, CopyTo("Mirror")),
            "empty,sub,sub/deep", "empty/,sub/,sub/deep/");
        Check(Rule(new[] { Fn<ConditionIODateTime>("type.lastwritetime,\"2005-01-01\",<", "ArgumentCommonCustomEnumOption|ArgumentConditionCommonCustomDateTimeValue|ArgumentConditionCommonNumConditionOption") }, CopyTo("Mirror")),
            "sub/deep", "sub/,sub/deep/");
        // Conditions joined by the or character.
        var either = Rule(new ACondition[] { size, inC }, CopyTo("Mirror"));
        either.ConditionLogicString = "(" + size.Key.Key + " |" + inC.Key.Key + ")";
        // b.jpg passes by size and sub/c.txt by the text "c.t". The copy to Mirror also makes the
        // folder sub/.
        Check(either, "b.jpg,sub/c.txt", "b.jpg,sub/,sub/c.txt");
    }

    [Fact]
    public void CopyAndMoveActions_PutTheEntriesInTheDestinationOrInTheChosenFolder()
    {
        string custom = Path.Combine(root, "custom");
        var docs = new[] { Fn<ConditionIOFileExtension>("Docs", "ArgumentConditionIOCustomExtensionList") };
        const string docsPlanned = "a.txt,sub/c.txt,sub/deep/d.docx", docsCopied = "a.txt,sub/,sub/c.txt,sub/deep/,sub/deep/d.docx";

        var copy = Check(Rule(docs, Copy("type.all")), docsPlanned, docsCopied);
        Assert.Equal(3, copy.DestTotalFileCount);
        Assert.Contains(Path.Combine(Dst, "sub", "c.txt"), copy.innerMessageData["LOG"].GetRenderText(100));
        // Entries sent outside the destination count as filtered, and not as destination files.
        var elsewhere = Check(Rule(docs, CopyTo("Custom", "type.withoutdir")), docsPlanned, "");
        Assert.Equal("a.txt,c.txt,d.docx", List(custom));
        // The four filtered files are b.jpg, which no rule matches, and the three files sent to
        // Custom.
        Assert.Equal(new[] { 4, 0 }, new[] { elsewhere.TotalFilterFileCount, elsewhere.DestTotalFileCount });

        // The move keeps the relative folders in the destination and leaves only b.jpg and the
        // folders in the source.
        Check(Rule(docs, Fn<ActionIOMove>("type.true", "ArgumentCommonTrueFalse")), docsPlanned, docsCopied);
        Assert.Equal("b.jpg,empty/,sub/,sub/deep/", List(Src));
        var big = new[] { Fn<ConditionIOFileByteSize>("type.kb,1,>=", "ArgumentConditionIOByteSizeOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption") };
        // b.jpg joins the three files that the earlier flattened copy put in custom.
        Check(Rule(big, Fn<ActionIOMoveAtCustomPath>("type.true,Custom,type.withdir", "ArgumentCommonTrueFalse|ArgumentActionIOPathList|ArgumentActionIOPathOption")), "b.jpg", "");
        Assert.Equal("a.txt,b.jpg,c.txt,d.docx", List(custom));
        Assert.Equal("empty/,sub/,sub/deep/", List(Src));
    }

    [Fact]
    public void CompressActions_PackTheEntriesIntoAnFnzInTheChosenFolder()
    {
        string custom = Path.Combine(root, "custom"), unpacked = Path.Combine(root, "unpacked");
        const string types = "ArgumentCommonCustomTextValue|ArgumentActionIOPathList|ArgumentActionIOPathOption";
        var docs = new[] { Fn<ConditionIOFileExtension>("Docs", "ArgumentConditionIOCustomExtensionList") };

        // No per-entry IO action is planned for a compress action, so Planned is "". The archive
        // goes to Custom and leaves the destination empty.
        var copied = Check(Rule(docs, Fn<ActionIOCompressAtCustomPathWithCopy>("\"pack\",Custom,type.withdir", types)), "", "");
        Check(Rule(Deep, Fn<ActionIOCompressAtCustomPathWithMove>("\"moved\",Custom,type.withoutdir", types)), "", "");

        Assert.Equal("moved.fnz,pack.fnz", List(custom));
        // Counts the three .txt and .docx files packed by the copy rule.
        Assert.Equal(3, copied.ZipCount);
        Assert.Contains(Path.Combine(custom, "pack.fnz"), copied.innerMessageData["ZIP"].GetRenderText(100));
        CompressUtil.SaveAsDecompressedDirectory(Path.Combine(custom, "pack.fnz"), unpacked, new DecompressDisplayInfo());
        CompressUtil.SaveAsDecompressedDirectory(Path.Combine(custom, "moved.fnz"), unpacked, new DecompressDisplayInfo());
        // Each archive unpacks into a folder named after it. With withdir, pack keeps sub/ and
        // sub/deep/ inside it. With withoutdir, d.docx sits directly in moved.
        Assert.Equal("moved/,moved/d.docx,pack/,pack/a.txt,pack/sub/,pack/sub/c.txt,pack/sub/deep/,pack/sub/deep/d.docx", List(unpacked));
        // The move rule took d.docx out of the source, while the copy rule left its files in
        // place.
        Assert.Equal("a.txt,b.jpg,empty/,sub/,sub/c.txt,sub/deep/", List(Src));
    }

    [Fact]
    public void CreateFileActions_WriteTheFileOfTheOptionWhereTheyName()
    {
        // Both actions act on sub/deep, so it is planned twice. The folder chain sub/deep/ is made
        // in the destination to hold the memo.
        Check(Rule(Deep, Fn<ActionIOCreateFileToSource>("Memo", "ArgumentCommonIOFileList"), Fn<ActionIOCreateFileToDest>("Memo", "ArgumentCommonIOFileList")), "sub/deep,sub/deep", "sub/,sub/deep/,sub/deep/memo.txt");
        Assert.Equal("hello", File.ReadAllText(Path.Combine(Src, "sub", "deep", "memo.txt")));
        Assert.Equal("hello", File.ReadAllText(Path.Combine(Dst, "sub", "deep", "memo.txt")));

        File.Delete(Path.Combine(Src, "sub", "deep", "memo.txt"));
        // The custom-path action writes memo.txt directly in custom, not under sub/deep.
        Check(Rule(Deep, Fn<ActionIOCreateFileToBoth>("Memo", "ArgumentCommonIOFileList"), Fn<ActionIOCreateFileAtCustomPath>("Custom,Memo", "ArgumentActionIOPathList|ArgumentCommonIOFileList")), "sub/deep,sub/deep", "sub/,sub/deep/,sub/deep/memo.txt");
        Assert.Equal("a.txt,b.jpg,empty/,sub/,sub/c.txt,sub/deep/,sub/deep/d.docx,sub/deep/memo.txt", List(Src));
        Assert.Equal("hello", File.ReadAllText(Path.Combine(root, "custom", "memo.txt")));
    }

    [Fact]
    public void DeleteAction_RemovesFilesAndFolderTreesFromTheSource()
    {
        var big = Fn<ConditionIOFileByteSize>("type.kb,1,>=", "ArgumentConditionIOByteSizeOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
        var work = Check(Rule(new[] { big }, Fn<ActionIODelete>("", "")), "b.jpg", "");
        Check(Rule(Deep, Fn<ActionIODelete>("", "")), "sub/deep", "");
        Assert.Equal("a.txt,empty/,sub/,sub/c.txt", List(Src));
        // The first work is expected to report 3 source files once b.jpg is gone.
        Assert.Equal(3, work.SourceTotalFileCount);
    }

    // Renames change the planned destination names during analysis; the copies then go to the new names.
    [Fact]
    public void RenameActions_RenameThePlannedDestinations()
    {
        // Only the destination names change: c.txt becomes renamed-c.txt and d.docx becomes
        // renamed-d.docx, while the source keeps its names.
        var work = Check(Rule(Files,
            Fn<ActionIORename>("type.true,\"c.\",\"renamed-c.\"", "ArgumentCommonTrueFalse|ArgumentCommonCustomTextValue|ArgumentCommonCustomTextValue"),
            Fn<ActionIORenameList>("type.false,Clean", "ArgumentCommonTrueFalse|ArgumentActionIORenameList"),
            Copy("type.all")),
            "a.txt,b.jpg,sub/c.txt,sub/deep/d.docx", "a.txt,b.jpg,sub/,sub/deep/,sub/deep/renamed-d.docx,sub/renamed-c.txt");

        // The count covers the two renamed files, since a.txt and b.jpg match neither text.
        Assert.Equal(2, work.RenameCount);
        string renamed = work.innerMessageData["RENAME"].GetRenderText(100);
        Assert.Contains(Path.Combine(Dst, "sub", "renamed-c.txt"), renamed);
        Assert.Contains(Path.Combine(Dst, "sub", "deep", "renamed-d.docx"), renamed);
        Assert.Equal("a.txt,b.jpg,empty/,sub/,sub/c.txt,sub/deep/,sub/deep/d.docx", List(Src));
        // The check that RuleForm's Finish makes refuses a rename whose second text holds a group character.
        Assert.False(Fn<ActionIORename>("type.true,\"c.\",\"c(\"", "ArgumentCommonTrueFalse|ArgumentCommonCustomTextValue|ArgumentCommonCustomTextValue").ArgCheck());
    }

    [Fact]
    public void JumpBreakAndWaitActions_SkipAFolderStopTheRulesOfAnEntryAndWait()
    {
        var jump = Rule(Deep, Fn<ActionIODirectoryJump>("", ""));
        var stop = Rule(new[] { Fn<ConditionIOPathTextCompare>("\"c.t\",type.in", "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption") }, Fn<ActionCommonBreakPoint>("", ""));
        // The rules run in order for each entry. The jump skips sub/deep and its d.docx, and the
        // break stops sub/c.txt before the third rule. Only a.txt and b.jpg reach the wait and the
        // copy.
        var work = Work(jump, stop, Rule(Files, Fn<ActionCommonWait>("200", "ArgumentCommonCustomNumValue"), Copy("type.all")));

        Analyse(work);
        Assert.Equal("a.txt,b.jpg", Planned(work));
        // The four planned actions are a wait and a copy for each of the two files.
        Assert.Equal(4, work.WorkActionList.Count);
        // Skipped and stopped entries still count in the source totals.
        Assert.Equal(new[] { 4, 3 }, new[] { work.SourceTotalFileCount, work.SourceTotalFolderCount });
        var watch = System.Diagnostics.Stopwatch.StartNew();
        Execute(work);
        // Two waits of 200 ms each take at least 400 ms.
        Assert.True(watch.ElapsedMilliseconds >= 400, watch.ElapsedMilliseconds.ToString());
        Assert.Equal("a.txt,b.jpg", List(Dst));
    }

    // Script rules run on the work's script thread; their scripts use the seeded usings and the Reference folder.
    [Fact]
    public void ScriptRules_RunTheirScriptWhenAlwaysProgressOrWorkStateHolds()
    {
        // This is the list the constructor put in place, so the added scripts are dropped when
        // Dispose restores the saved list.
        var scripts = RuleOptions.Instance.DynamicScriptItemList;
        // Its text literal keeps its semicolon, braces and double space.
        scripts.Add(new OptionDynamicScriptItem("Always", new Script("File.WriteAllText(\"" + root + "/always\", new MailAddress(\"a@b.c\").Host + \"; {  }\");")));
        scripts.Add(new OptionDynamicScriptItem("Progress", new Script("File.WriteAllText(\"" + root + "/progress\", Keys.A.ToString());")));
        // SmtpClient, as in the seeded SendMail script, is obsolete in Mono's System.dll.
        scripts.Add(new OptionDynamicScriptItem("Synced", new Script("SmtpClient smtp = new SmtpClient(); File.WriteAllText(\"" + root + "/synced\", \"done\");")));
        // Each script rule runs its named script, then reaches a break point. DestType
        // DynamicScript gives the rule to the work's script thread.
        Func<ACondition, string, RuleIO> scriptRule = (condition, script) =>
        {
            var rule = Rule(new[] { condition }, Fn<ActionDynamicScript>(script, "ArgumentCommonDynamicScriptList"), Fn<ActionCommonBreakPoint>("", ""));
            rule.DestType = EnumRuleDest.DynamicScript;
            return rule;
        };
        string include = OptionManager.Instance.Include;
        try
        {
            // System.Net.Mail supplies MailAddress and SmtpClient, and System.Windows.Forms
            // supplies Keys.
            OptionManager.Instance.Include = "using System.IO;\nusing System.Net.Mail;\nusing System.Reflection;\nusing System.Text;\nusing System.Windows.Forms;\nusing System;";
            var work = Work(scriptRule(Fn<ConditionDynamicAlways>("", ""), "Always"),
                scriptRule(Fn<ConditionDynamicProgressState>("type.false,100,==", "ArgumentCommonTrueFalse|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption"), "Progress"),
                scriptRule(Fn<ConditionDynamicWorkState>("type.synced", "ArgumentConditionDynamicWorkStateOption"), "Synced"));

            Until(() => File.Exists(Path.Combine(root, "always")));
            Assert.Equal("b.c; {  }", File.ReadAllText(Path.Combine(root, "always")));
            Assert.False(File.Exists(Path.Combine(root, "progress")));
            Analyse(work);
            Until(() => File.Exists(Path.Combine(root, "progress")));
            Assert.Equal("A", File.ReadAllText(Path.Combine(root, "progress")));
            // The synced work state does not hold until execution.
            Assert.False(File.Exists(Path.Combine(root, "synced")));
            Execute(work);
            Until(() => File.Exists(Path.Combine(root, "synced")));
            // The ended script thread is started again by the next execute.
            Until(() => !work.DynamicScriptThread.IsAlive);
            File.Delete(Path.Combine(root, "synced"));
            Execute(work);
            Until(() => File.Exists(Path.Combine(root, "synced")));
        }
        finally
        {
            OptionManager.Instance.Include = include;
        }
    }

    [Fact]
    public void RunningWork_PausesResumesAndStops()
    {
        // Each file waits 300 ms before its copy, so a pause during the wait catches the work
        // between copies.
        var work = Work(Rule(Files, Fn<ActionCommonWait>("300", "ArgumentCommonCustomNumValue"), Copy("type.all")));
        Analyse(work);
        // Names the destination files that have content. Zero-length files are left out.
        Func<string> copied = () => string.Join(",", Directory.GetFiles(Dst, "*", SearchOption.AllDirectories).Where(x => new FileInfo(x).Length > 0).Select(Path.GetFileName).OrderBy(x => x));

        WorkManager.Instance.ExecuteOne(work.WorkName);
        // Paused once the first wait runs, as a user pauses a running work.
        Until(() => work.m_StateDisplayPlus == ResourceManager.GetString("Tool.Display.Rule.Wait"));
        work.Pause();
        // 700 ms is longer than the 300 ms wait, so without the pause the first copy would already
        // be there.
        Thread.Sleep(700);
        Assert.Equal("", copied());
        Assert.Equal(ResourceManager.GetString("Tool.Information.Work.Paused"), work.StateDisplay);
        work.Resume();
        Until(() => copied() != "");
        work.Stop();
        Until(() => !work.WorkThread.IsAlive);
        string atStop = copied();
        Thread.Sleep(400);
        // Nothing more is copied once the thread has ended.
        Assert.Equal(atStop, copied());
        // Exactly one file was copied between the resume and the stop.
        Assert.Single(atStop.Split(','));
        Assert.NotEqual(EnumWorkState.ExecuteComplete, work.WorkState);
    }
}
