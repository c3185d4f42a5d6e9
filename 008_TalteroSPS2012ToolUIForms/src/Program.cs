using System;
using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    /// <summary>
    /// Entry point with an empty body: the process exits as soon as it starts, so none of these
    /// forms are opened from here.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
        }
    }
}
