/*
 * Checks the log library end to end. Rows written through LogManager.WriteLog are read back from
 * today's date folder under LogManager.Settings.Path, and LogContext values are kept per thread. A
 * published exception lands in the program's own error file. Each test makes its work name or
 * message unique with a GUID, so rows left in the same day folder by earlier runs don't match.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Taltero.FS2012.Common.Log;
using Xunit;

public class LogTests
{
    static string DayFile(string name)
    {
        // Log files sit in a subfolder named for today's local date in yyyy-MM-dd form.
        return Path.Combine(LogManager.Settings.Path, DateTime.Now.ToString("yyyy-MM-dd"), name);
    }

    [Fact]
    public void WriteLog_RowGoesToTypeFileAndReadsBackWithHeaderColumns()
    {
        string work = "LogTest" + Guid.NewGuid().ToString("N");
        LogManager.WriteLog(LogType.INFO, "started", "WorkName=" + work + ",DateKey=20261214");
        LogManager.WriteLog(LogType.Error, "failed", "WorkName=" + work + ",DateKey=20261214");

        // The file name is the type prefix, the DateKey and the WorkName joined by underscores.
        // The INFO row goes to the N file and the Error row to a separate E file, so this table
        // holds exactly one row.
        var file = DayFile("N_20261214_" + work + ".log");
        var table = LogFileToDataTable.Load(true, '|', Path.GetDirectoryName(file), Path.GetFileName(file), Encoding.UTF8);
        Assert.Equal(DefaultLogwriter.FSLogHeader.Split('|'), table.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(1, table.Rows.Count);
        Assert.Equal("N", table.Rows[0]["Type"]);
        Assert.Equal("started", table.Rows[0]["Message"]);
        Assert.True(File.Exists(DayFile("E_20261214_" + work + ".log")));
    }

    [Fact]
    public void ContextClear_LeavesTheValuesOfOtherThreads()
    {
        LogContext.Current.UserID = "LogTests";
        // The other thread sets and clears its own context. Because LogContext.Current is per
        // thread, this thread's UserID must survive.
        var other = new System.Threading.Thread(() => { LogContext.Current.WebPage = "page"; LogContext.Current.Clear(); });
        other.Start();
        other.Join();
        Assert.Contains(LogContext.KEY_EXT_LOG_USERID + "=LogTests&", LogContext.Current.ContextValues);
        LogContext.Current.Clear();
        Assert.Equal(string.Empty, LogContext.Current.UserID);
    }

    [Fact]
    public void PublishedException_IsOneRowOfTheFxSyncErrorFile()
    {
        string message = "boom" + Guid.NewGuid().ToString("N");
        try { throw new InvalidOperationException(message, new Exception("inner")); }
        catch (Exception ex) { Taltero.SPS2012.Tool.UI.Core.ExceptionManager.Publish(ex); }

        var lines = File.ReadAllLines(DayFile("E_FX-Sync.log"), Encoding.UTF8).Where(l => l.Contains(message)).ToList();
        Assert.Single(lines);
        Assert.Equal(22, lines[0].Split('|').Length);
    }
}
