/*
 * Derives MenuStrip with no changes. The IContainer constructor registers the strip with that
 * container before the empty InitializeComponent runs.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSMenuStrip : MenuStrip
    {
        public FSMenuStrip()
        {
            InitializeComponent();
        }

        public FSMenuStrip(IContainer iContainer)
        {
            iContainer.Add(this);
            InitializeComponent();
        }


        private void InitializeComponent()
        {

        }
    }
}
