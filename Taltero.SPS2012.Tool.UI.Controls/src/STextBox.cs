/*
 * Wraps a TextBox in a plain serializable object so that several boxes act as one segmented code
 * entry. Only ASCII letters and digits are accepted, letters are uppercased, and focus moves
 * between sibling boxes in the same parent. The host adds the TextBox from Return() to a parent;
 * until then Parent is null and the key handlers fail. Siblings are found by their index in
 * Parent.Controls, so that order must match the entry order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    [Serializable]
    public class STextBox
    {

        /// <summary>
        /// Excluded from serialization, so a deserialized STextBox carries no TextBox, while every
        /// property below dereferences it directly.
        /// </summary>
        [NonSerialized]
        private TextBox Item;

        public Size Size
        {
            get
            {
                return Item.Size;
            }
            set
            {
                Item.Size = value;
            }
        }

        public int Width
        {
            get
            {
                return Item.Width;
            }
            set
            {
                Item.Width = value;
            }
        }

        public int Height
        {
            get
            {
                return Item.Height;
            }
            set
            {
                Item.Height = value;
            }
        }

        public Point Location
        {
            get
            {
                return Item.Location;
            }
            set
            {
                Item.Location = value;
            }
        }

        public int MaxLength
        {
            get
            {
                return Item.MaxLength;
            }
            set
            {
                Item.MaxLength = value;
            }
        }

        public STextBox()
        {
            Item = new TextBox();
            Item.Visible = true;

            Item.KeyDown += new KeyEventHandler(Item_KeyDown);
            Item.KeyPress += new KeyPressEventHandler(Item_KeyPress);
            // Each segment holds five characters by default. The paste handler slices the
            // clipboard by each box's MaxLength.
            Item.MaxLength = 5;
            Item.Font = SystemFonts.GetFontByName("굴림체");
        }

        public String Text
        {
            get
            {
                return Item.Text;
            }
        }

        private void Item_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.V)
            {
                // Matches Ctrl alone, so Shift+Ctrl+V is ignored here.
                if (e.Modifiers == Keys.Control)
                {
                    String strClipBoard = Clipboard.GetText();
                    if (!String.IsNullOrEmpty(strClipBoard))
                    {
                        // Keeps only ASCII letters and digits, then uppercases them; for example,
                        // "ab-12cd34ef" becomes "AB12CD34EF".
                        strClipBoard = (new String((from c in strClipBoard where ((c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z')) select c).ToArray()));
                        strClipBoard = (new String((from c in strClipBoard select Char.ToUpper(c)).ToArray()));
                    }

                    // Only text longer than the first sibling's MaxLength is spread across boxes.
                    // Clipboard.GetText returns an empty string when no text is present.
                    if (strClipBoard.Length > (Item.Parent.Controls[0] as TextBox).MaxLength)
                    {
                        String strClipBoardIframe = strClipBoard.Substring((Item.Parent.Controls[0] as TextBox).MaxLength);

                        int index = 0;

                        // Starts at this box and continues through later siblings. Cast requires
                        // every control in the parent to be a TextBox.
                        foreach (var item in from c in Item.Parent.Controls.Cast<TextBox>().Skip(Item.Parent.Controls.IndexOf(Item)) select c)
                        {

                            // Trace with MaxLength 5 and "AB12CD34EF": the remainder is "D34EF".
                            // The boxes get "AB12C" and "D34EF", then a third box, if present,
                            // gets "" at index 10 and takes focus.
                            if (strClipBoardIframe.Length >= index)
                            {
                                item.Text = strClipBoard.Substring(index, item.MaxLength);
                                index += item.MaxLength;
                            }
                            else
                            {
                                item.Text = strClipBoard.Substring(index);
                                item.Focus();
                                item.Select();
                                break;
                            }
                        }

                    }
                }
            }
        }

        private void Item_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters, digits and backspace (0x08) pass through with Handled false, and any other
            // character is swallowed.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || e.KeyChar == 0x08)
            {
                if (Char.IsLower(e.KeyChar))
                {
                    e.KeyChar = Char.ToUpper(e.KeyChar);
                }

                if (e.KeyChar == 0x08)
                {
                    // Backspace in an empty box moves focus to the previous sibling so deletion
                    // continues backward. The first box keeps focus.
                    if (Item.TextLength == 0)
                    {
                        int ITM_IDX = Item.Parent.Controls.IndexOf(Item);

                        if (ITM_IDX > 0)
                        {
                            Item.Parent.Controls[ITM_IDX - 1].Focus();
                            Item.Parent.Controls[ITM_IDX - 1].Select();
                        }
                    }
                }
                else if (Item.TextLength == Item.MaxLength)
                {
                    // A character typed into a full box moves focus to the next sibling, and the
                    // last box keeps focus.
                    int ITM_IDX = Item.Parent.Controls.IndexOf(Item);
                    if (ITM_IDX < Item.Parent.Controls.Count - 1)
                    {
                        Item.Parent.Controls[ITM_IDX + 1].Focus();
                        Item.Parent.Controls[ITM_IDX + 1].Select();
                    }
                }
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Exposes the wrapped TextBox so the host can place it in a parent.
        /// </summary>
        public TextBox Return()
        {
            return Item;
        }
    }
}
