/*
 * Offers a combo-box choice of byte, KB, MB or GB and converts a number into bytes for the chosen
 * unit. ArgumentSetting adds four entries. Each pairs a stored Value and a DisplayValue from
 * resources with a function that scales its input. ReturnValue picks the entry whose Value matches
 * the key without regard to case and runs its function on the source. GetControlValue and
 * SetControlValue translate between stored Values and the text shown in the combo box.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using MoreLinq;
using Taltero.FS2012.Common.Log;

namespace Taltero.FS2012.Common.IO
{
    public class ArgumentConditionIOByteSizeOption : AArgument, IArgumentIO
    {
        public override string ArgumentListName
        {
            get { return ResourceManager.GetString("Tool.Display.Rule.ByteSizeOption"); }
        }
        /// <summary>
        /// ReturnValue리턴을 위해 사용. ConditionCommon에서는 Key역할을 할 string형 값
        /// </summary>
        public override object[] DataArgs { get;set; }
        public override bool isInputValue
        {
            get { return true; }
        }          
        public override bool isArrayValue
        {
            // True once more than one entry has been added, so true after ArgumentSetting adds its
            // four.
            get { if (this.Count > 1) return true; else return false; }
        }        
        public override Control ArgumentControl
        {
            get;
            set;
        }
        public ArgumentConditionIOByteSizeOption()
        {
        }
        public override Control GetControl()
        {
            return (base.GetControl(typeof(ComboBox)));
        }
        public override object ReturnValue(String ValueKey,Object source)
        {
            // Matches Value case-insensitively; the result is the boxed ulong returned by the
            // matching entry's function.
            return this.Where(x => (x.Value as string).ToLower() == ValueKey.ToLower()).FirstOrDefault().Function(source);
        }
        public override string GetControlValue()
        {
            object selected = (ArgumentControl as ComboBox).SelectedItem;
            // No selection gives an empty string rather than a key.
            if (selected == null) return string.Empty;
            string display = selected.ToString();
            // Maps the shown text back to its stored Value, since ReturnValue matches on Values,
            // not display text.
            object value = this.Where(x => x.DisplayValue == display).FirstOrDefault().Value;
            return value as string;
        }
        public override void SetControlValue(object arg)
        {
            GetControl();
            // Turns the stored Value into its display text so the matching combo item can be
            // selected by index.
            arg = this.Where(x => x.Value as string == arg as string).Select(x => x.DisplayValue).FirstOrDefault();
            (ArgumentControl as ComboBox).SelectedIndex = (ArgumentControl as ComboBox).Items.IndexOf(arg);
        }
        public override void ArgumentSetting()
        {
            this.Add(new Argument() {
                Value = ResourceManager.GetString("Tool.Display.Rule.ValueByte"),
                DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplayByte"),
                Function = (Object arg) =>
                {
                    // Convert.ToUInt64 throws on a negative or non-numeric argument, so every unit
                    // only scales whole non-negative numbers.
                    ulong size = Convert.ToUInt64(arg);
                    return size;
                }
            });
            this.Add(new Argument() {
                Value = ResourceManager.GetString("Tool.Display.Rule.ValueKB"),
                DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplayKB"),
                Function = (Object arg) =>
                {
                    ulong size = Convert.ToUInt64(arg);
                    // KB multiplies by 1024: an input of 3 returns 3072.
                    return size * 1024;
                }
            });
            this.Add(new Argument() {
                Value = ResourceManager.GetString("Tool.Display.Rule.ValueMB"),
                DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplayMB"),
                Function = (Object arg) =>
                {
                    ulong size = Convert.ToUInt64(arg);
                    // MB multiplies by 1024 twice: an input of 5 returns 5242880.
                    return size * 1024 * 1024;
                }
            });
            this.Add(new Argument() {
                Value = ResourceManager.GetString("Tool.Display.Rule.ValueGB"),
                DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplayGB"),
                Function = (Object arg) =>
                {
                    ulong size = Convert.ToUInt64(arg);
                    // GB multiplies by 1024 three times: an input of 2 returns 2147483648.
                    return size * 1024 * 1024 * 1024;
                }
            });
        }
    }
}
