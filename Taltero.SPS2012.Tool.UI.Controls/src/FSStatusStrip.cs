/*
 * A StatusStrip subclass with no added behaviour; the container constructor registers it with the
 * given IContainer first.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSStatusStrip : StatusStrip
    {
        public FSStatusStrip()
        {
            InitializeComponent();
        }

        public FSStatusStrip(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
