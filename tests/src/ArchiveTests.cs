/*
 * Runs one work end to end through the program's shared singletons. A rule compresses the source's
 * files into a .fnz archive under a path option added for the test, and the work is analysed and
 * executed on its own thread. The main window's Zip result then opens that archive: a left
 * double-click on its path shows it in CompressViewerForm, and a right double-click extracts it
 * beside itself. The options, rules and work changed here are put back in finally, and private
 * controls and handlers are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.SPS2012.Tool.UI.Core;
using Taltero.SPS2012.Tool.UI.Forms;
using Xunit;
using RuleOptions = Taltero.SPS2012.Tool.UI.Core.OptionManager;

// The .fnz archives of a work, opened from the Zip result of the main window.
public class ArchiveTests
{
    /// <summary>
    /// Pumps window messages with DoEvents every 20 ms until done holds or 15 seconds pass, so
    /// events queued for this thread run while the test waits; the final assert turns a timeout
    /// into a failure rather than a hang.
    /// </summary>
    static void Pump(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.ElapsedMilliseconds < 15000) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        Assert.True(done());
    }

    /// <summary>
    /// Finds the field by name whether public or not; a wrong name makes GetField return null, so
    /// GetValue throws NullReferenceException.
    /// </summary>
    static Button Button(Form form, string name)
    {
        return (Button)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
    }

    [Fact]
    public void ZipResult_ListsTheArchiveInTheViewerAndExtractsItBesideItself()
    {
        // A new folder under temp for each run; custom is not created here, only the compress
        // action can put the archive there.
        string root = Path.Combine(Path.GetTempPath(), "fnz" + Guid.NewGuid().ToString("N")), src = Path.Combine(root, "src"), custom = Path.Combine(root, "custom");
        Directory.CreateDirectory(Path.Combine(src, "sub"));
        Directory.CreateDirectory(Path.Combine(root, "dst"));
        // "alpha" is five characters, the 5-byte size the viewer must show for pack/a.txt.
        File.WriteAllText(Path.Combine(src, "a.txt"), "alpha");
        File.WriteAllText(Path.Combine(src, "sub", "b.txt"), "beta");
        // The main window first: on a first start it seeds the rule options changed here.
        var main = MainForm.Instance;
        RuleOptions options = RuleOptions.Instance;
        var paths = options.PathItemList;
        // The list is replaced rather than changed, so paths still holds the old list for finally;
        // init follows each change.
        options.PathItemList = paths.Concat(new[] { new OptionPathItem("ArchiveTests", custom) }).ToList();
        options.init();
        var work = new WorkIO { WorkName = "ArchiveTests", DateKey = DateTime.Now.ToString("yyyyMMddHHmmss"), SourcePath = src, DestPath = Path.Combine(root, "dst") };
        try
        {
            var rule = new RuleIO { RuleName = "ArchiveTests", IsChecked = true, DestType = EnumRuleDest.SOURCE, RuleConditionList = new List<ACondition> { new ConditionIOTypeSelect() }, RuleActionList = new List<AAction> { new ActionIOCompressAtCustomPathWithCopy() } };
            // The key is the condition's name with its argument in brackets, paired with the
            // argument type name.
            rule.RuleConditionList[0].Key = new FKeyValuePair<string, string>(rule.RuleConditionList[0].Name + "[type.file]", "ArgumentCommonIOFileDirectoryOption");
            // Three arguments and three type names separated by "|": "pack" names the archive
            // (pack.fnz, entries under pack/), ArchiveTests is the path option added above, and
            // type.withdir keeps the folder in the entries.
            rule.RuleActionList[0].Key = new FKeyValuePair<string, string>(rule.RuleActionList[0].Name + "[\"pack\",ArchiveTests,type.withdir]", "ArgumentCommonCustomTextValue|ArgumentActionIOPathList|ArgumentActionIOPathOption");
            rule.ConditionLogicString = "(" + rule.RuleConditionList[0].Key.Key + ")";
            RuleManager.Instance.RuleList.Add(rule);
            WorkManager.Instance.WorkAdd(work);
            // The rule is added to RuleManager first, because UpdateRule takes rules by name for
            // the work.
            WorkManager.Instance.UpdateRule(work, new List<string> { rule.RuleName });
            WorkManager.Instance.AnalysisOne(work.WorkName);
            // Analysis and execution each run until the work clears WorkThread.
            Pump(() => work.WorkThread == null);
            WorkManager.Instance.ExecuteOne(work.WorkName);
            Pump(() => work.WorkThread == null);
            string archive = Path.Combine(custom, "pack.fnz");
            Assert.True(File.Exists(archive));

            // The Zip result, opened and filled as the user and the display loop do; a double-click
            // on the archive's line.
            main.Show();
            Button(main, "btnResultShow").PerformClick();
            Pump(() => !main.fsSptResultPage.Panel1Collapsed);
            Button(main, "btnZip").PerformClick();
            // The ZIP text is set directly instead of waiting for the display loop to copy it.
            main.txtZipInfo.Text = work.innerMessageData["ZIP"].GetRenderText(100);
            // Waits until the archive's line is laid out below the top, so the point taken next
            // falls inside its text.
            Pump(() => main.txtZipInfo.GetPositionFromCharIndex(main.txtZipInfo.Text.IndexOf(archive)).Y > 1);
            var click = typeof(MainForm).GetMethod("txtZipInfo_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
            var at = main.txtZipInfo.GetPositionFromCharIndex(main.txtZipInfo.Text.IndexOf(archive));
            click.Invoke(main, new object[] { main.txtZipInfo, new MouseEventArgs(MouseButtons.Left, 2, at.X + 1, at.Y + 1, 0) });

            // rows is a lazy query over the grid, enumerated again by each assertion below.
            var rows = ((DataGridView)typeof(CompressViewerForm).GetField("dgvMain", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(CompressViewerForm.Instance)).Rows.Cast<DataGridViewRow>();
            Assert.True(CompressViewerForm.Instance.Visible);
            // Ordinal order puts "pack/" before "pack/a.txt", and "pack/sub/" before
            // "pack/sub/b.txt"; folders appear as entries ending in "/".
            Assert.Equal(new[] { "pack/", "pack/a.txt", "pack/sub/", "pack/sub/b.txt" }, rows.Select(x => x.Cells[0].Value.ToString()).OrderBy(x => x, StringComparer.Ordinal));
            Assert.Equal(5L, rows.Single(x => x.Cells[0].Value.ToString() == "pack/a.txt").Cells[1].Value);
            Assert.All(rows, x => DateTime.Parse(x.Cells[3].Value.ToString()));
            CompressViewerForm.Instance.fsbtnExit_Click(null, EventArgs.Empty);
            // Viewing the archive leaves nothing extracted beside it.
            Assert.False(Directory.Exists(Path.Combine(custom, "pack")));

            // Same point, right button: the archive is extracted into custom/pack, and the wait
            // ends once the nested file is there.
            click.Invoke(main, new object[] { main.txtZipInfo, new MouseEventArgs(MouseButtons.Right, 2, at.X + 1, at.Y + 1, 0) });
            Pump(() => File.Exists(Path.Combine(custom, "pack", "sub", "b.txt")));
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(custom, "pack", "a.txt")));
        }
        finally
        {
            // The sections as the main window opens with them.
            Button(main, "btnResultClose").PerformClick();
            // Result closed, default and state shown again, so later tests find the layout the
            // window starts with.
            Button(main, "btnDefaultShow").PerformClick();
            Button(main, "btnStateShow").PerformClick();
            Pump(() => main.fsSptResultPage.Panel1Collapsed && !main.fsSptDefaultPage.Panel1Collapsed && !main.fsSptStatePage.Panel1Collapsed);
            WorkManager.Instance.WorkDelete(work.WorkName);
            RuleManager.Instance.RuleList.RemoveAll(x => x.RuleName == "ArchiveTests");
            options.PathItemList = paths;
            options.init();
            Directory.Delete(root, true);
        }
    }
}
