/*
 * Tests the shared option store of Common: the Options.xml round trip, the mapping from language
 * index to culture, that Core offers every condition and action class, and that resource keys
 * resolve and switch with the language. OptionManager.Instance is shared by every test, so the
 * tests that change it, the thread culture or the file put them back in finally blocks.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Xunit;

public class CommonTests
{
    [Fact]
    public void OptionManager_LoadsAndOptionsXmlRoundTrips()
    {
        OptionManager options = OptionManager.Instance;
        Assert.True(File.Exists(Path.Combine(Application.StartupPath, "Options.xml")));
        Assert.Equal(typeof(IIO), options.CurrentType);
        try
        {
            // DeSerialize reads the file into a separate object, so the shared instance keeps the
            // values that the finally block writes back.
            var changed = OptionManager.DeSerialize();
            changed.LangIndex = 1;
            changed.WorkType = EnumWorkType.SINGLE;
            changed.DefaultActionType = EnumDefaultActionType.MOVE;
            changed.UsingList.Add(new FKeyValuePair<string, bool>("System.Net", true));
            changed.Serialize();

            var loaded = OptionManager.DeSerialize();
            Assert.Equal(1, loaded.LangIndex);
            Assert.Equal("en-US", loaded.CurrentCulture);
            // The test expects SINGLE, once saved and read back, to compare equal to OtherProcess.
            Assert.Equal(EnumWorkType.OtherProcess, loaded.WorkType);
            Assert.Equal(EnumDefaultActionType.MOVE, loaded.DefaultActionType);
            Assert.Equal("System.Net", loaded.UsingList.Last().Key);
            Assert.Equal(typeof(IIO), loaded.CurrentType);

            // A stored type name that the IIO assembly does not hold keeps the default type.
            File.WriteAllText(OptionManager.OptionFilePath, File.ReadAllText(OptionManager.OptionFilePath).Replace(typeof(IIO).FullName + "<", "Gone.IIO<"));
            Assert.Equal(typeof(IIO), OptionManager.DeSerialize().CurrentType);
        }
        finally
        {
            // Writes the unchanged values of the shared instance back to the file. This undoes the
            // edits above even when an assertion fails.
            options.Serialize();
        }
    }

    [Fact]
    public void LangIndex_FromCultureGivesTheSameCultureBack()
    {
        CultureInfo before = Thread.CurrentThread.CurrentCulture;
        try
        {
            foreach (string culture in new[] { "ko-KR", "en-US", "ja-JP", "zh-CN", "fr-FR" })
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                // A new OptionManager takes its LangIndex from the thread culture. Writing that
                // index back must give the same culture string for each of the five cultures.
                var options = new OptionManager();
                options.LangIndex = options.LangIndex;
                Assert.Equal(culture, options.CurrentCulture);
            }
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = before;
        }
    }

    // Core OptionManager offers every condition and action class of Common and Common.IO (those that
    // implement CurrentType or ICommon).
    [Fact]
    public void EveryConditionAndActionIsOfferedByTheTypeListsOfCoreOptionManager()
    {
        var functions = typeof(ConditionDynamicAlways).Assembly.GetTypes().Concat(typeof(Taltero.FS2012.Common.IO.WorkIO).Assembly.GetTypes())
            .Where(t => t.IsSubclassOf(typeof(ARuleFunction)) && !t.IsAbstract).ToList();
        var core = Taltero.SPS2012.Tool.UI.Core.OptionManager.Instance;
        var offered = core.GetCurrentConditionTypes.Concat(core.GetCurrentActionTypes).ToList();

        // 28 is the number of concrete ARuleFunction subclasses in the two assemblies, so a new
        // condition or action class changes it. Except then fails for any class that Core does not
        // offer.
        Assert.Equal(28, functions.Count);
        Assert.Empty(functions.Except(offered));
    }

    // Every key that the sources read with a literal resolves in the Korean (neutral) and the en-US set.
    [Fact]
    public void EveryResourceKeyTheCodeReadsResolvesInKoreanAndEnglish()
    {
        string root = Path.GetFullPath(Path.Combine(Application.StartupPath, "..", ".."));
        var keys = Directory.GetFiles(root, "*.cs", SearchOption.AllDirectories)
            .Where(f => Regex.IsMatch(f, @"[\\/]Taltero\.[^\\/]+[\\/]src[\\/]"))
            .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"GetString(?:Format)?\(\s*@?""([^""]+)""").Cast<Match>())
            .Select(m => m.Groups[1].Value).Distinct().ToList();
        // tryParents is false, so a key must be in the en-US set itself. Falling back to the
        // Korean neutral set does not count.
        var english = ResourceManager.Instance.GetResourceSet(new CultureInfo("en-US"), true, false);

        // Without this bound, a scan that found no file would let both Assert.All calls pass on an
        // empty list.
        Assert.True(keys.Count > 400, keys.Count.ToString());
        Assert.All(keys, key => Assert.NotNull(ResourceManager.Instance.GetString(key, new CultureInfo("ko-KR"))));
        Assert.All(keys, key => Assert.NotNull(english.GetString(key)));
    }

    [Fact]
    public void ChangingTheLanguageChangesTheTexts()
    {
        OptionManager options = OptionManager.Instance;
        int before = options.LangIndex;
        try
        {
            options.LangIndex = 0;
            string korean = ResourceManager.GetString("Tool.Display.Main.Pause");
            options.LangIndex = 1;
            string english = ResourceManager.GetString("Tool.Display.Main.Pause");
            Assert.NotEqual(korean, english);
            Assert.DoesNotContain("리소스에 존재하지", english);
            // Convert.ToChar throws unless the text is exactly one character, so this also checks
            // that the text is nothing but '['.
            Assert.Equal('[', Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar")));
        }
        finally
        {
            options.LangIndex = before;
        }
    }
}
