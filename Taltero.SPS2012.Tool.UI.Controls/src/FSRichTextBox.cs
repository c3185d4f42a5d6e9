/*
 * A RichTextBox with BeginUpdate and EndUpdate, which send WM_SETREDRAW to turn the control's
 * drawing off and back on around bulk changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSRichTextBox : RichTextBox
    {
        private const int WM_SETREDRAW = 0x000B;
        public void BeginUpdate()
        {
            
            WINAPI.SendMessage(this.Handle, WM_SETREDRAW, (IntPtr)0, IntPtr.Zero);
        }

        /// <summary>
        /// Only re-enables drawing and does not repaint by itself. Each BeginUpdate needs a
        /// matching call here, or the control keeps not drawing.
        /// </summary>
        public void EndUpdate()
        {
            WINAPI.SendMessage(this.Handle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
        }


        public FSRichTextBox()
        {
            InitializeComponent();
        }

        public FSRichTextBox(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        public void InitializeComponent()
        {
        }
    }
}
