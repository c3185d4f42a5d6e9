/*
 * Date-picker argument that saves the picked date as quoted text and reads it back with
 * DateTime.Parse, while ReturnValue passes the source through.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Taltero.FS2012.Common
{
    public class ArgumentConditionCommonCustomDateTimeValue
        : AArgument
        , IArgumentCommon, ICommon
    {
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

        public ArgumentConditionCommonCustomDateTimeValue() { }        

        public override Control GetControl()
        {
            return base.GetControl(typeof(DateTimePicker));
        }

        public override object ReturnValue(String ValueKey, Object source)
        {
            return source;
        }

        public override string GetControlValue()
        {
            // DateTime.ToString uses the current culture, so the saved text follows that culture's
            // general date and time format.
            var value = (ArgumentControl as DateTimePicker).Value.ToString();            

            return '"' + value + '"';
        }

        /// <summary>
        /// Parsing also uses the current culture; a null or non-string argument throws
        /// ArgumentNullException and unparseable text throws FormatException.
        /// </summary>
        public override void SetControlValue(object arg)
        {
            GetControl();
            var dt = DateTime.Parse(arg as string);
            (ArgumentControl as DateTimePicker).Value = dt;
        }

        public override void ArgumentSetting()
        {
        }

    }




}
