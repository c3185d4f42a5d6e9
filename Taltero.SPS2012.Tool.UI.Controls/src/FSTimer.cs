/*
 * A Timer subclass with no added behaviour; the container constructor adds it to the given
 * IContainer before initialising.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSTimer : Timer
    {
        public FSTimer()
        {
            InitializeComponent();
        }

        public FSTimer(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }
}
