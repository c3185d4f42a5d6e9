/*
 * Derives TrackBar with no changes. The IContainer overload registers the track bar with that
 * container before calling the empty InitializeComponent.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSTrackBar : TrackBar
    {
        public FSTrackBar()
        {
            InitializeComponent();
        }

        public FSTrackBar(IContainer iContainer)
        {
            iContainer.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }


    }
}
