/*
 * Combo-box argument whose choices come from DataArgs strings of the form value|display.
 * ArgumentSetting turns each string into an entry. GetControlValue and SetControlValue translate
 * between the stored value and the shown text. ReturnValue maps a value to that choice's position
 * in DataArgs.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Taltero.FS2012.Common
{    
    public class ArgumentCommonCustomEnumOption
        : AArgument
        , IArgumentCommon, ICommon
    {
        public override string ArgumentListName
        {
            get { return ResourceManager.GetString("Tool.Display.Rule.EnumOption"); }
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

        /// <summary>
        /// More than one entry makes the argument an array value.
        /// </summary>
        public override bool isArrayValue
        {
            get { if (Count > 1) return true; return false; }
        }

        public override Control ArgumentControl
        {
            get;

            set;
        }

        public ArgumentCommonCustomEnumOption() { }       

        public override Control GetControl()
        {
            return base.GetControl(typeof(ComboBox));
        }

        /// <summary>
        /// Matches ValueKey against entry values ignoring case and returns that entry's Function
        /// result, its DataArgs index; ValueKey must match an entry.
        /// </summary>
        public override object ReturnValue(String ValueKey, Object source)
        {
            return
                (from t in this
                 where (t.Value as String).ToLower() == ValueKey.ToLower()
                 select t).FirstOrDefault().Function.Invoke(source);
        }

        /// <summary>
        /// Returns an empty string when nothing is selected; otherwise maps the selected display
        /// text back to its stored value.
        /// </summary>
        public override string GetControlValue()
        {
            if ((ArgumentControl as ComboBox).SelectedItem == null)
                return string.Empty;
            String display = (ArgumentControl as ComboBox).SelectedItem.ToString();
            Object value = (
                from t in this
                where t.DisplayValue == display
                select t
             ).FirstOrDefault().Value;

            return value as String;
        }

        /// <summary>
        /// Translates the stored value to its display text before selecting the matching combo-box
        /// item.
        /// </summary>
        public override void SetControlValue(object arg)
        {
            GetControl();
            arg = (
                    from t in this
                    where t.Value as String == arg as String
                    select t.DisplayValue
                 ).FirstOrDefault();            
            (ArgumentControl as ComboBox).SelectedIndex = (ArgumentControl as ComboBox).Items.IndexOf(arg);
        }

        /// <summary>
        /// Each string is split on |, the first part becoming the value and the last the display
        /// text. So a|Alpha gives a and Alpha, and a string without | is used for both. Each
        /// Function ignores its input and returns the string's DataArgs position, the first one for
        /// duplicate strings.
        /// </summary>
        public override void ArgumentSetting()
        {
            if (DataArgs != null)
            {
                foreach (String arg in DataArgs)
                {
                    var idx = DataArgs.ToList().IndexOf(arg);
                    var val = arg.Split('|').FirstOrDefault();
                    var display = arg.Split('|').LastOrDefault();

                    this.Add(new Argument()
                    {
                        Value = val,
                        DisplayValue = display,
                        Function = obj => idx
                    });
                }                
            }
        }

    }
}
