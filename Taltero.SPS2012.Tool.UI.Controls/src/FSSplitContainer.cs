/*
 * A SplitContainer subclass with no added behaviour; its second constructor adds the control to
 * the given IContainer before initialising.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSSplitContainer : SplitContainer
    {
        public FSSplitContainer()
        {
            InitializeComponent();
        }

        public FSSplitContainer(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
