/*
 * Extends FSRichTextBox with BeginUpdate and EndUpdate, which suspend and resume window painting
 * through WM_SETREDRAW. It also holds a designer-visible list of CustomSyntaxType entries that
 * this class only stores. Callers bracket bulk edits with the two update methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSSyntaxTextBox : FSRichTextBox
    {
        const int WM_SETREDRAW = 0x0b;

        /// <summary>
        /// Stays null until CustomWordList is assigned.
        /// </summary>
        private List<CustomSyntaxType> m_CustomWordList;

        public void BeginUpdate()
        {
            // Sending wParam 0 stops redrawing until EndUpdate sends 1. Reading Handle creates the
            // window handle if it does not exist yet.
            WINAPI.SendMessage(this.Handle, WM_SETREDRAW, (IntPtr)0, IntPtr.Zero);
        }

        public void EndUpdate()
        {
            WINAPI.SendMessage(this.Handle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
        }

        public FSSyntaxTextBox()
        {
            FSInitializeComponent();
        }

        public FSSyntaxTextBox(IContainer iContainer)
        {
            iContainer.Add(this);
            FSInitializeComponent();
        }

        private void FSInitializeComponent()
        {

        }

        [Category("FS-Framework"), Description("문자속성 컬렉션")]
        public List<CustomSyntaxType> CustomWordList
        {
            get
            {
                return m_CustomWordList;
            }
            set
            {
                m_CustomWordList = value;
            }
        }
    }
}
