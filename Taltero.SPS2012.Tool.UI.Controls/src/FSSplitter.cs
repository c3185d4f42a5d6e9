/*
 * Subclasses Splitter with no changes. The second constructor adds the splitter to the supplied
 * IContainer before the empty InitializeComponent runs.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSSplitter : Splitter
    {
        public FSSplitter()
        {
            InitializeComponent();
        }

        public FSSplitter(IContainer iContainer)
        {
            iContainer.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }
    }
}
