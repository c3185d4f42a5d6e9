/*
 * Derives from DateTimePicker with no changes. The second constructor adds the picker to the
 * supplied IContainer before running the empty InitializeComponent.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSDateTimePicker : DateTimePicker
    {
        public FSDateTimePicker()
        {
            InitializeComponent();
        }

        public FSDateTimePicker(IContainer iContainer)
        {
            iContainer.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }


    }
}
