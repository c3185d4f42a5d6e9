/*
 * Subclasses DataGridView with no added behavior. The IContainer overload registers the grid with
 * that container before InitializeComponent, so a null container throws there.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSDataGridView : DataGridView
    {
        public FSDataGridView()
        {
            InitializeComponent();
        }

        public FSDataGridView(IContainer iContainer)
        {
            iContainer.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }
    }
}
