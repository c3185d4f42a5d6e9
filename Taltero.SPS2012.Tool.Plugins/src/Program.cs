/*
 * Starts the Windows Forms log viewer. If another process with the same name is running, it
 * restores and focuses that process's window and exits. Otherwise it opens LogViewerForm, passing
 * any file paths from the first argument.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.SPS2012.Tool.UI.Common;

namespace Taltero.SPS2012.Tool.Plugins
{
	static class Program
	{
		[STAThread]
		static void Main(String[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// Any failure while querying processes or raising the window is swallowed, so startup
			// continues and the viewer opens.
			try
			{
				var pName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
				// The current process matches its own name too, so a count above one means another
				// copy is running.
				var lstProcs = System.Diagnostics.Process.GetProcesses().Where(x => x.ProcessName == pName).ToList();
				if (lstProcs.Count > 1)
				{
					MessageHelper.Instance.DisplayInfo(ResourceManager.GetString("Tool.Information.Common.AlreadyExecuted"), "Process Name : " + pName);
					var hWnd = lstProcs.FirstOrDefault().MainWindowHandle;

					// 최소화된 창 원상태로 띄우기
					WINAPI.ShowWindow(hWnd, WINAPI.SW_RESTORE);

					// 창을 전면으로 띄우기
					WINAPI.SetForegroundWindow(hWnd);

					return;
				}
			}
			catch
			{
				// Nothing to do
			}

			if (args.Count() > 0)
			{
				// Only args[0] is read, as '|'-separated paths; "a.log||b.log" splits into
				// "a.log", "", "b.log", and the empty entry is dropped, leaving two files.
				var arrArgs = args[0].Split('|');
				var logFiles = arrArgs.Where(x => !String.IsNullOrEmpty(x)).ToArray();
				Application.Run(new LogViewerForm(logFiles));
			}
			else
			{
				Application.Run(new LogViewerForm());
			}
		}
	}
}
