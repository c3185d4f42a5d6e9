/*
 * Subclasses Label with no changes. The IContainer constructor registers the label with that
 * container before calling the empty InitializeComponent.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSLabel : Label
    {
        public FSLabel()
        {
            InitializeComponent();
        }

        public FSLabel(IContainer iContainer)
        {
            iContainer.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }
    }
}
