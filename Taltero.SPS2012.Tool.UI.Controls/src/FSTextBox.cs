/*
 * A TextBox that strips the strings in IgnoreStringList from its text as it changes, keeping the
 * caret where it was. It reports the removed strings through an Action<string> stored in Tag.
 * Drawing is paused with WM_SETREDRAW while the text is rewritten, and with IgnoreStringList null
 * the box behaves like a plain TextBox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSTextBox : TextBox
    {
        private const int WM_SETREDRAW = 0x000B;

        public FSTextBox()
        {
            InitializeComponent();
        }

        public FSTextBox(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        public List<string> IgnoreStringList { get; set; }
        private void InitializeComponent()
        {
            TextChanged += IgnoreStringEvent_TextChanged;
        }

        private void IgnoreStringEvent_TextChanged(Object sender, EventArgs e)
        {
            Action<string> showAction = null;
            if (this.IgnoreStringList != null)
            {
                //Off
                WINAPI.SendMessage(this.Handle, WM_SETREDRAW, (IntPtr)0, IntPtr.Zero);
                // The selection is saved first because assigning Text resets it.
                var TextLength = this.SelectionStart;
                var TextSelectionLength = this.SelectionLength;


                var stringBuilder = new StringBuilder();
                var ignoreStrings = new List<string>();

                //기존 문자열을 변경하여 저장합니다.
                foreach(var ignoreString in this.IgnoreStringList)
                {
                    // Each match rebuilds the builder from the current Text with only that string
                    // removed.
                    if (this.Text.Contains(ignoreString))
                    {
                        stringBuilder.Remove(0, stringBuilder.Length);
                        stringBuilder.Append(this.Text.Replace(ignoreString, string.Empty));
                        ignoreStrings.Add(ignoreString);
                    }
                }
                if (ignoreStrings.Count > 0)
                {
                    // Assigning Text raises TextChanged again, so this handler re-enters and
                    // removes any listed string still present before the outer call continues.
                    this.Text = stringBuilder.ToString();
                    this.SelectionStart = TextLength;
                    this.SelectionLength = TextSelectionLength;
                    //알림창을 띄운다.
                    bool isOnlySpace = false;
                    if (this.Tag != null && this.Tag is Action<string>)
                    {
                        var IgnoreStringJoined = new StringBuilder();
                        // If a space was among the removed strings, a single fixed message is
                        // shown instead of the list.
                        if (ignoreStrings.Contains(" "))
                        {
                            isOnlySpace = true;
                        }
                        else
                        {
                            foreach (var ignoreString in ignoreStrings)
                            {
                                IgnoreStringJoined.Append(ignoreString);
                                // Adds a comma after every string except the last, so removing #
                                // and % yields #,% in place of @ in the message.
                                if(ignoreStrings.Count != ignoreStrings.IndexOf(ignoreString) +1)
                                {
                                    IgnoreStringJoined.Append(",");
                                }
                            }
                        }
                        showAction = (this.Tag as Action<string>);
                        
                        if(isOnlySpace)
                        {
                            showAction(ResourceManager.GetString("Tool.Information.Common.IgnoreEmpty"));
                        }
                        else
                        {
                            showAction(ResourceManager.GetString("Tool.Information.RuleOption.IgnoreChar").Replace("@", IgnoreStringJoined.ToString()));
                        }
                    }
                }
                // Invalidates before drawing is re-enabled so that the rewritten text is painted.
                this.Invalidate();
                //On
                WINAPI.SendMessage(this.Handle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
            }
        }
    }
}
