/*
 * Subclasses LinkLabel with no extra behavior. The container overload adds the control to the
 * given IContainer, and a null container throws at that call.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSLinkLabel : LinkLabel
    {
        public FSLinkLabel()
        {
            InitializeComponent();
        }

        public FSLinkLabel(IContainer iContainer)
        {
            iContainer.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }
    }
}
