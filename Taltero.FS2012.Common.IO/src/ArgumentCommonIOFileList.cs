/*
 * Builds a combo-box argument whose items come from the List<OptionFileItem> held in the shared
 * AArgument.CustomItems. Each item's Function returns its stored Value whatever it is given.
 * Unlike the path option, the item's Key serves as display text, and ReturnValue and
 * GetControlValue both work with display texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace Taltero.FS2012.Common.IO
{
    public class ArgumentCommonIOFileList : AArgument, IArgumentIO, IOptionArgument
    {
        #region properties
        public override string ArgumentListName
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.FileItems"); //파일 기준
            }
        }

        public override bool isInputValue
        {
            get
            {
                return true;
            }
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
                return true;
            }
        }

        public override Control ArgumentControl
        {
            get;
            set;
        }
        #endregion

        #region 생성자
        public ArgumentCommonIOFileList()
        {
            isOptionItem = true;
        }
        #endregion


        public override Control GetControl()
        {
           return GetControl(typeof(ComboBox));
        }

        public override object ReturnValue(string ValueKey, object source)
        {
            // Matches DisplayValue, the OptionFileItem Key, ignoring case, so the stored value of
            // this argument is the key text, not the file value.
            return this.Where(x=> x.DisplayValue.ToLower()  == ValueKey.ToLower()).FirstOrDefault().Function(source);
        }

        public override string GetControlValue()
        {
            if ((ArgumentControl as ComboBox).SelectedItem != null)
                return (ArgumentControl as ComboBox).SelectedItem.ToString();
            else
                return string.Empty;
        }

        public override void SetControlValue(object arg)
        {

            // SetControlValue expects the display text itself, the same string GetControlValue
            // returns.
            GetControl();
            (ArgumentControl as ComboBox).SelectedIndex = (ArgumentControl as ComboBox).Items.IndexOf(arg);

        }

        public override void ArgumentSetting()
        {
            // CustomItems must already hold a List<OptionFileItem> when this runs. The first such
            // list is used, and each of its entries becomes one combo item in list order.
            var CustomItems = AArgument.CustomItems.Where(x => x.GetType() == typeof(List<OptionFileItem>)).FirstOrDefault() as List<OptionFileItem>;

            foreach (var FileItem in CustomItems)
            {
                Argument Item = new Argument()
                {
                    Value = FileItem.Value,
                    DisplayValue = FileItem.Key,
                    Function = (arg) => { return FileItem.Value; }
                };

                Add(Item);
            }
        }
    }
}
