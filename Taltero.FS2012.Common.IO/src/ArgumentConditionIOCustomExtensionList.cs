/*
 * Option argument shown as a combo box of extension groups. ArgumentSetting adds one entry per
 * OptionExtensionItem found in the shared custom items, and each entry's function checks whether a
 * value is in a given list. ReturnValue finds an entry by display text and runs its function,
 * while the control methods read and set the selection by item text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Taltero.FS2012.Common.IO
{
    public class ArgumentConditionIOCustomExtensionList : AArgument, IArgumentIO, IIO, IOptionArgument
    {
        public override string ArgumentListName
        {
            get { return ResourceManager.GetString("Tool.Display.Rule.ExtensionItems"); }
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
            get { return true; }
        }

        public override Control ArgumentControl
        {
            get;
            set;
        }

        public ArgumentConditionIOCustomExtensionList()
        {
            // Flags this argument as an option item.
            isOptionItem = true;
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
            // The match is on DisplayValue, ignoring case. ValueKey must name an existing entry,
            // because the first match is used directly.
            return this.Where(x => x.DisplayValue.ToLower() ==ValueKey.ToLower()).FirstOrDefault().Function( source);
        }

        /// <summary>
        /// 사용 중인 컨트롤의 값을 불러옵니다.
        /// </summary>
        /// <returns>
        /// 콤보 박스의 선택된 값을 리턴합니다.
        /// </returns>
        public override string GetControlValue()
        {
            // With nothing selected an empty string is returned instead of a value.
            if ((ArgumentControl as ComboBox).SelectedItem != null)
            {
                return (ArgumentControl as ComboBox).SelectedItem.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// 사용 중인 컨트롤의 값을 설정합니다.
        /// </summary>
        /// <param name="arg">설정할 값입니다.</param>
        public override void SetControlValue(object arg)
        {
            GetControl();
            (ArgumentControl as ComboBox).SelectedIndex = (ArgumentControl as ComboBox).Items.IndexOf(arg);
        }

        public override void ArgumentSetting()
        {
            // Uses the first custom item whose runtime type is exactly List<OptionExtensionItem>.
            List<OptionExtensionItem> items = AArgument.CustomItems.Where(x=>x.GetType() == typeof(List<OptionExtensionItem>)).FirstOrDefault() as List<OptionExtensionItem>;
            foreach (OptionExtensionItem item in items)
            {
                this.Add(new Argument()
                {
                    Value = item.Value,
                    DisplayValue = item.Key,
                    Function = (arg) =>
                    {
                        // The source must be an object array holding the value to test at index 0
                        // and a List<string> at index 1. The result is true only when the list
                        // contains that exact string; List.Contains compares strings
                        // case-sensitively.
                        object[] objArgs = arg as object[];
                        var source = objArgs[0] as string;
                        var extensions = objArgs[1] as List<string>;

                        if (extensions.Contains(source))
                            return true;

                        return false;
                    }
                });
            }
        }
    }
}
