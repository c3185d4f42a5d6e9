/*
 * A GroupBox carrying a Selected flag that is only stored and returned; nothing in this class
 * reads it or changes the box's look when it is set.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSGroupBox : GroupBox
    {
        private bool m_Selected;

        public FSGroupBox()
        {
            InitializeComponent();
        }

        public FSGroupBox(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        public bool Selected
        {
            get { return this.m_Selected; }
            set { this.m_Selected = value; }
        }

        private void InitializeComponent()
        {
        }
    }
}
