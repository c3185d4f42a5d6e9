/*
 * Tree node that keeps Key, LogicString and Value alongside its Text. Setting Key or LogicString
 * rewrites Text as Key followed by LogicString. Value is stored only and never shown.
 */
using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSTreeNode : TreeNode
    {
        private string m_LogicString;
        private string m_Key;
        private string m_Value;

        public FSTreeNode()
        {
            InitializeComponent();
        }

        public FSTreeNode(string text)
        {
            InitializeComponent();
            this.Text = text;
        }

        public string LogicString
        {
            get
            {
                return m_LogicString;
            }
            set
            {
                // Builds Text from the current Key before storing the new value. For example, Key
                // "A" then LogicString "=1" gives Text "A=1", and a null part concatenates as
                // empty.
                this.Text = this.Key + value;
                m_LogicString = value;
            }
        }

        public string Key
        {
            get
            {
                return m_Key;
            }
            set
            {
                // Overwrites any Text passed to the constructor. With LogicString unset, Key "A"
                // yields Text "A".
                this.Text = value + this.LogicString;
                m_Key = value;
            }
        }

        public string Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        private void InitializeComponent()
        {

        }
    }
}
