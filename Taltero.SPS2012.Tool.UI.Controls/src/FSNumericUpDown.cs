/*
 * A NumericUpDown that uses a single-line border when OptionManager.ModernUI is true at
 * construction, and otherwise keeps the default border.
 */
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSNumericUpDown : NumericUpDown
    {
        public FSNumericUpDown()
        {
            InitializeComponent();
        }

        public FSNumericUpDown(System.ComponentModel.IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            if (OptionManager.ModernUI)
            {
                BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
    }
}
