/*
 * A VScrollBar subclass with no added behaviour beyond registering with a container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Controls
{
	public class FSVScrollBar : VScrollBar
	{
		public FSVScrollBar()
		{
			InitializeComponent();
		}

		public FSVScrollBar(IContainer iContainer)
		{
			iContainer.Add(this);

			InitializeComponent();
		}

		private void InitializeComponent()
		{
		}
	}
}
