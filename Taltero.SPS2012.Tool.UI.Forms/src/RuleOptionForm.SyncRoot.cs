/*
 * Adds one static object to the RuleOptionForm partial class, shared by every form instance.
 */
using System.Windows.Forms;
using Taltero.SPS2012.Tool.UI.Core;
using Taltero.SPS2012.Tool.UI.Controls;
using Taltero.FS2012.Common.Log;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    public partial class RuleOptionForm : FSForm
    {
        /// <summary>
        /// Created once with the type, so all forms see the same reference.
        /// </summary>
        static private object syncRoot = new object();
    }
}
