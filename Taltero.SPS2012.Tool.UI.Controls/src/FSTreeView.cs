/*
 * Subclasses TreeView with no changes. The IContainer constructor adds the view to that container
 * before the empty InitializeComponent runs.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSTreeView : TreeView
    {
        public FSTreeView()
        {
            InitializeComponent();
        }

        public FSTreeView(IContainer iContainer)
        {
            iContainer.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }
    }
}
