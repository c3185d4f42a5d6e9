/*
 * An HScrollBar subclass with no added behaviour; the container constructor registers it with the
 * given IContainer before initialising.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSHScrollBar : HScrollBar
    {
        public FSHScrollBar()
        {
            InitializeComponent();
        }

        public FSHScrollBar(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
