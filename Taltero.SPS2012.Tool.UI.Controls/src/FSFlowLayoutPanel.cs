/*
 * Wraps FlowLayoutPanel with no changes. Passing an IContainer adds the panel to it, so a null
 * argument fails before InitializeComponent runs.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSFlowLayoutPanel : FlowLayoutPanel
    {
        public FSFlowLayoutPanel()
        {
            InitializeComponent();
        }

        public FSFlowLayoutPanel(IContainer iContainer)
        {
            iContainer.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }
    }
}
