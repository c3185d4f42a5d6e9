/*
 * Subclasses ToolStrip with no added behavior. The IContainer constructor registers the strip with
 * that container before the empty InitializeComponent runs.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSToolStrip : ToolStrip
    {
        public FSToolStrip()
        {
            InitializeComponent();
        }

        public FSToolStrip(IContainer iContainer)
        {
            iContainer.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }


    }
}
