/*
 * Combo-box argument that chooses how a path's length is measured: as a byte count in the system
 * default encoding, or as a character count. Each entry pairs a stored Value with its
 * DisplayValue, both taken from resources. GetControlValue and SetControlValue translate between
 * the shown text and the stored value, and ReturnValue runs the matching measuring function on a
 * string.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Taltero.FS2012.Common.IO
{
    public class ArgumentConditionIOLengthOption : AArgument, IArgumentIO, IIO
    {
        #region IArgumentIO 

        public override string ArgumentListName
        {
            get { return ResourceManager.GetString("Tool.Display.Rule.PathLengthOption"); }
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
            get
            {
                // True only when more than one entry exists, which is the case after
                // ArgumentSetting has added both entries.
                if (this.Count > 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public override Control ArgumentControl
        {
            get;
            set;
        }
        #endregion

        public ArgumentConditionIOLengthOption()
        {
        }

        /// <summary>
        /// 컨트롤을 가져옵니다.
        /// </summary>
        /// <returns>
        /// ComboBox 불러옵니다.
        /// </returns>
        public override Control GetControl()
        {
            return GetControl(typeof(ComboBox));
        }

        /// <summary>
        /// 인수 설명 텍스트에 값을 불러옵니다.
        /// </summary>
        /// <param name="ValueKey">Value값입니다.</param>
        /// <param name="source">인수 Value에 저장되어 있는 Delegate에 사용할 매개변수입니다.</param>
        /// <returns>
        /// 콤보 박스의 ValueKey를 가진 딜리게이트를 리턴합니다.
        /// </returns>
        public override object ReturnValue(string ValueKey, object source)
        {
            // Unlike the extension list, entries are matched on Value rather than DisplayValue,
            // ignoring case. The function of the first match is run on source.
            return this.Where(x => (x.Value as string).ToLower() == ValueKey.ToLower()).FirstOrDefault().Function(source);
        }

        /// <summary>
        /// 사용 중인 컨트롤의 값을 불러옵니다.
        /// </summary>
        /// <returns>
        /// 콤보 박스의 선택된 값을 리턴합니다.
        /// </returns>
        public override string GetControlValue()
        {
            // With nothing selected an empty string is returned, as the extension list does.
            if ((ArgumentControl as ComboBox).SelectedItem == null)
                return string.Empty;
            // The selected display text is mapped back to its stored Value, so callers get the
            // value key and not the text shown.
            string display = (ArgumentControl as ComboBox).SelectedItem.ToString();
            var value = this.Where(x => x.DisplayValue == display).FirstOrDefault().Value;

            return value as string;
        }

        /// <summary>
        /// 사용 중인 컨트롤의 값을 설정합니다.
        /// </summary>
        /// <param name="arg">설정할 값입니다.</param>
        public override void SetControlValue(Object arg)
        {
            GetControl();
            // The reverse mapping: the stored value is turned into its display text before the
            // combo box item is looked up.
            arg = this.Where(x => x.Value as string == arg as string).Select(x => x.DisplayValue).FirstOrDefault();

            (ArgumentControl as ComboBox).SelectedIndex = (ArgumentControl as ComboBox).Items.IndexOf(arg);
        }

        public override void ArgumentSetting()
        {
            this.Add(new Argument()
            {
                Value = ResourceManager.GetString("Tool.Display.Rule.ValueByteLength"),
                DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplayByteLength"),
                Function = (arg) =>
                {
                    string source = arg as string;
                    // Encoding.Default is the system's default code page, so a character outside
                    // ASCII can count as more than one byte. This result can therefore exceed the
                    // character count.
                    return System.Text.Encoding.Default.GetBytes(source).Length;
                }
            });
            this.Add(new Argument()
            {
                Value = ResourceManager.GetString("Tool.Display.Rule.ValueLength"),
                DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplayLength"),
                Function = (arg) =>
                {
                    string source = arg as string;
                    // String.Length counts UTF-16 code units, not bytes.
                    return source.Length;
                }
            });
        }
    }
}
