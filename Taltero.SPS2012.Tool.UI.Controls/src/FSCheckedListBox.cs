/*
 * A CheckedListBox that switches to a single-line border and flat check boxes when
 * OptionManager.ModernUI is true at construction.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
	public class FSCheckedListBox : CheckedListBox
	{
		public FSCheckedListBox()
		{
			InitializeComponent();
		}

		public FSCheckedListBox(IContainer iContainer)
		{
			iContainer.Add(this);

			InitializeComponent();
		}

		private void InitializeComponent()
		{
            if (OptionManager.ModernUI)
            {
                BorderStyle = BorderStyle.FixedSingle;
                ThreeDCheckBoxes = false;
            }
		}
	}
}
