/*
 * Supplies a read-only description argument that shows fixed text as an auto-sized Label and takes
 * no input. It has no list name, reports no input and no control value, and ignores values set on
 * it.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
namespace Taltero.FS2012.Common
{
    public class ArgumentCommonDescription : AArgument, IArgumentCommon, ICommon
    {
        public override string ArgumentListName
        {
            get 
            {
                return null;
            }
        }
        public override bool isInputValue
        {
            get { return false; }
        }
        public override object[] DataArgs 
        {
            get;
            set;
        }
        public override bool isArrayValue
        {
            get { if (Count > 1) return true; else return false; }
        }
        public override Control ArgumentControl
        {
            // Each read builds a fresh Label from m_Text, so separate reads return different
            // controls, and anything assigned here is discarded.
            get { return GetControl(); }
            set { }
        }

        private string m_Text
        {
            get;
            set;
        }

        public ArgumentCommonDescription(string text)
        {
            m_Text = text;
        }

        public override Control GetControl()
        {
            return new Label() { Text = m_Text,Visible = true,AutoSize = true };
        }
        public override object ReturnValue(string ValueKey, object source)
        {
            // Returns the source only when it is a string; a source of any other type gives null.
            return source as string;
        }
        public override string GetControlValue()
        {
            return null;
        }
        public override void SetControlValue(object arg)
        {
        }
        public override void ArgumentSetting()
        {
        }
    }
}
