/*
 * A ContextMenuStrip subclass with no added behaviour; the container constructor adds the strip to
 * the given IContainer before the empty InitializeComponent runs.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSContextMenuStrip : ContextMenuStrip
    {
        public FSContextMenuStrip()
        {
            InitializeComponent();
        }

        public FSContextMenuStrip(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
