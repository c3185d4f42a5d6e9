/*
 * Provides a numeric input argument that is edited through a NumericUpDown built by the base
 * GetControl. SetControlValue writes a value into that control, GetControlValue reads it back as a
 * decimal string, and ReturnValue passes its source through unchanged.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace Taltero.FS2012.Common
{
    public class ArgumentCommonCustomNumValue : AArgument, IArgumentCommon, ICommon
    {
        public override string ArgumentListName
        {
            get 
            {
                return Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Rule.NumValue");
            }
        }
        public override bool isInputValue
        {
            get { return true; }
        }
        public override object[] DataArgs 
        {
            get;
            set;
        }
        public override bool isArrayValue
        {
            // Counts as an array only when there is more than one item, so zero or one item is
            // treated as a scalar.
            get { if (Count > 1) return true; else return false; }
        }
        public override Control ArgumentControl
        {
            get;
            set;
        }

        public ArgumentCommonCustomNumValue()
        {

        }
        public override Control GetControl()
        {
            return base.GetControl(typeof(NumericUpDown));
        }
        public override object ReturnValue(string ValueKey, object source)
        {
            return source;
        }
        public override string GetControlValue()
        {
            return (ArgumentControl as NumericUpDown).Value.ToString();
        }
        /// <summary>
        /// Convert.ToInt64 rounds doubles to even, so 2.5 becomes 2 and 3.5 becomes 4, while a
        /// string such as "2.5" throws a FormatException.
        /// </summary>
        public override void SetControlValue(object arg)
        {
            // GetControl runs first so that ArgumentControl can hold a NumericUpDown; if it holds
            // anything else, the as-cast yields null.
            GetControl();
            (ArgumentControl as NumericUpDown).Value = Convert.ToInt64(arg);
        }
        public override void ArgumentSetting()
        {
        }
    }
}
