/*
 * Turns a RichTextBox into a read-only, borderless, single-line label whose text is not meant to
 * be selected. Enter and GotFocus both call Focus on an empty Label docked inside it, and any
 * selection is collapsed back to the start. CustomSyntaxType is a separate holder that pairs a
 * word with a colour and a font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class CustomSyntaxType
    {
        private string m_Word;
        private Color m_WordColor;

        public string Word
        {
            get
            {
                // A null or empty word reads back as an empty string, so callers never get null.
                if(string.IsNullOrEmpty(this.m_Word))
                {
                    return string.Empty;
                }
                else
                {
                    return this.m_Word;
                }
            }
            set { this.m_Word = value; }
        }

        public Color WordColor
        {
            get { return this.m_WordColor; }
            set { this.m_WordColor = value; }
        }

        public Font WordFont { get; set; }

        public CustomSyntaxType()
        {
        }

        public CustomSyntaxType(string word, Color color, Font font)
        {
            this.Word = word;
            this.WordColor = color;
            this.WordFont = font;
        }
    }

    public class FSRichLabel : RichTextBox
    {
        /// <summary>
        /// The extra bit is ORed into the extended style read when the window handle is created, so
        /// it has no effect on a handle that already exists.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get { 
                CreateParams c = base.CreateParams;
                c.ExStyle = c.ExStyle | 0x20;

                return c; 
            }
        }

        private Label m_label;
       

        /// <summary>
        /// The docked label starts with empty text and auto-sizes, so it adds no visible text at
        /// the right edge.
        /// </summary>
        public FSRichLabel()
        {
            this.m_label = new Label();
            this.m_label.AutoSize = true;
            this.m_label.Visible = true;
            this.m_label.Text = string.Empty;
            this.m_label.Dock = DockStyle.Right;
            this.Controls.Add(this.m_label);

            this.SelectionProtected = true;
            this.SelectionBackColor = Color.Transparent;
            this.SelectionColor = Color.FromArgb(0, 0, 0);

            this.ReadOnly = true;
            this.Multiline = false;
            this.BorderStyle = BorderStyle.None;

            //강제로 내 높이를 줄인다.
            this.Height = 23;
           
            // Enter and GotFocus both send focus toward the label; Leave only resets the cursor.
            this.Enter += new EventHandler(this.CustomRTB_Enter);
            this.Leave += new EventHandler(this.CustomRTB_Leave);
            this.SelectionChanged += new EventHandler(this.CustomRTB_SelectionChanged);
            this.GotFocus += new EventHandler(this.CustomRTB_GotFocus);
        }

        private void CustomRTB_GotFocus(object sender, EventArgs e)
        {
            this.m_label.Focus();
        }

        private void CustomRTB_SelectionChanged(object sender, EventArgs e)
        {
            // Collapses any selection the user makes back to position 0. Mono raises this event
            // for an unchanged selection too, so a collapsed one is left as it is.
            if (this.SelectionStart != 0 || this.SelectionLength != 0)
                this.Select(0, 0);

        }

        private void CustomRTB_Leave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void CustomRTB_Enter(object sender, EventArgs e)
        {
            this.m_label.Focus();
        }
    }
}
