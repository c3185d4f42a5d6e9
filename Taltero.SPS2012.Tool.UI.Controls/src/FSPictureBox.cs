/*
 * Subclasses PictureBox and adds nothing. The IContainer overload registers the picture box with
 * the container first, so a null container throws.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSPictureBox : PictureBox
    {
        public FSPictureBox()
        {
            InitializeComponent();
        }

        public FSPictureBox(IContainer iContainer)
        {
            iContainer.Add(this);
            InitializeComponent();
        }


        private void InitializeComponent()
        {

        }
    }
}
