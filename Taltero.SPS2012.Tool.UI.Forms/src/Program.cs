/*
 * Starts the Windows Forms tool and runs the shared MainForm instance as its main window until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(MainForm.Instance);
        }
    }
}
