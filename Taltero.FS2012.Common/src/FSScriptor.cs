/*
 * Wraps a plain TextBox that fills the control as a script editor. EditText and ReadOnly read and
 * write the box directly, and its text changes surface as EditTextChanged. The designer-set
 * properties after ReadOnly are plain stored values that the box never reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// Script editor: a multi-line text box whose text is EditText. EditTextChanged is raised on
    /// every change, whether typed or set.
    /// </summary>
    public class FSScriptor : UserControl
    {
        private TextBox editor;

        public event EventHandler EditTextChanged;

        public FSScriptor()
        {
            editor = new TextBox();
            editor.Multiline = true;
            // AcceptsReturn and AcceptsTab keep Enter and Tab in the script instead of pressing a
            // form's default button or moving focus.
            editor.AcceptsReturn = true;
            editor.AcceptsTab = true;
            editor.WordWrap = false;
            editor.ScrollBars = ScrollBars.Both;
            editor.BorderStyle = BorderStyle.None;
            editor.Dock = DockStyle.Fill;
            // Setting EditText in code raises this too, not only typing; the sender becomes this
            // control, and nothing is raised when there is no subscriber.
            editor.TextChanged += (sender, e) =>
            {
                if (EditTextChanged != null)
                {
                    EditTextChanged(this, e);
                }
            };
            Controls.Add(editor);
        }

        public string EditText
        {
            get { return editor.Text; }
            set { editor.Text = value; }
        }

        public bool ReadOnly
        {
            get { return editor.ReadOnly; }
            set { editor.ReadOnly = value; }
        }

        #region Set by the designer; the plain editor does not use them
        public int CurrentLine { get; set; }
        public int LineMarker { get; set; }
        public bool SetDefaultSyntaxColor { get; set; }
        public bool SetIsExecutable { get; set; }
        public List<int> BreakPoints { get; set; }
        public string DefaultAsembly { get; set; }
        public List<string> GetUsingList { get; set; }
        public string MethodName { get; set; }
        public List<ChangeWordList> SetChangeWordList { get; set; }
        public string SetOutPutName { get; set; }
        public string SetReferencePath { get; set; }
        public Dictionary<string, Color> SyntaxColors { get; set; }
        #endregion
    }
}
