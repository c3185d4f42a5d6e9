/*
 * A RadioButton that takes the Flat style when OptionManager.ModernUI is true at construction; the
 * container constructor also registers it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSRadioButton : RadioButton
    {
        public FSRadioButton()
        {
            InitializeComponent();
        }

        public FSRadioButton(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            if (OptionManager.ModernUI)
            {
                FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            }
        }
    }
}
