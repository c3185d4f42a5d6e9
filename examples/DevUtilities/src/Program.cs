using System;
using System.Windows.Forms;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Core;

// Calls the two developer utilities and prints what each one puts on the clipboard.
static class Program
{
    // The clipboard needs an STA thread (and under Mono an X display).
    [STAThread]
    static void Main()
    {
        // EntryPoint: the classes and methods of the Taltero assemblies this program references.
        ApiListExporter.Export();
        Console.WriteLine(Clipboard.GetText());

        // UI.Common: C# source that rebuilds the current rules, loaded as the main window loads them
        // (the rule options first; a first start seeds the default rules).
        OptionManager.Instance.ToString();
        RuleManager.Instance.GetRuleFile(null);
        CreateRuleLogic.MakeRuleLogic();
        Console.WriteLine(Clipboard.GetText());
    }
}
