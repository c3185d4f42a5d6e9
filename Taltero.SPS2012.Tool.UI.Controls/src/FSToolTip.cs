/*
 * Subclasses ToolTip, which is a component rather than a control. The second constructor adds it
 * to the given IContainer, and a null container throws.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSToolTip : ToolTip
    {
        public FSToolTip()
        {
            InitializeComponent();
        }

        public FSToolTip(IContainer iContainer)
        {
            iContainer.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }
    }
}
