/*
 * A Panel subclass with no added behaviour beyond registering with a container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Controls
{
	public class FSPanel : Panel
	{
		public FSPanel()
		{
			InitializeComponent();
		}

		public FSPanel(IContainer iContainer)
		{
			iContainer.Add(this);

			InitializeComponent();
		}

		private void InitializeComponent()
		{
		}
	}
}
