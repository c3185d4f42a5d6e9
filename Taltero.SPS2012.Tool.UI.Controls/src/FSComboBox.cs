/*
 * A ComboBox that takes the Popup flat style when OptionManager.ModernUI is true at construction;
 * the second constructor also registers it with the given container.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSComboBox : ComboBox
    {
        public FSComboBox()
        {
            InitializeComponent();
        }

        public FSComboBox(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            if (OptionManager.ModernUI)
            {
                FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            }
        }
    }
}
