/*
 * Text-box argument whose text is returned quoted for saving and whose ReturnValue hands back the
 * source unchanged.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Taltero.FS2012.Common
{    
    public class ArgumentCommonCustomTextValue  
        : AArgument
        , IArgumentCommon, ICommon
    {
        /// <summary>
        /// When false, an empty text box is saved as NULL rather than as an empty string.
        /// </summary>
        public bool isEmpty { get; set; }

        public override string ArgumentListName
        {
            get { return ResourceManager.GetString("Tool.Display.Rule.TextValue"); }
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
            get { if (Count > 1) return true; return false; }
        }

        public override Control ArgumentControl
        {
            get;

            set;
        }

        public ArgumentCommonCustomTextValue() { }        

        public override Control GetControl()
        {
            return base.GetControl(typeof(TextBox));
        }

        /// <summary>
        /// ValueKey is ignored.
        /// </summary>
        public override object ReturnValue(String ValueKey, Object source)
        {
            return source;
        }

        /// <summary>
        /// An empty box gives "NULL" in quotes unless isEmpty is set, which gives two quotes with
        /// nothing between; abc gives "abc".
        /// </summary>
        public override string GetControlValue()
        {
            var value = (ArgumentControl as TextBox).Text;
            if (String.IsNullOrEmpty(value) && !isEmpty)                
                value = "NULL";

                        
            return "\"" + value + "\"";
        }

        /// <summary>
        /// A non-string argument sets the text to null.
        /// </summary>
        public override void SetControlValue(object arg)
        {
            GetControl();
            (ArgumentControl as TextBox).Text = arg as string;
        }

        public override void ArgumentSetting()
        {
        }

    }

   


}
