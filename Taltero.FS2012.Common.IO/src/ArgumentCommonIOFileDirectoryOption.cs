/*
 * Lets a rule choose between file and folder and returns the matching EnumIOType. Each entry pairs
 * a fixed key, type.file or type.directory, with localized display text. GetControlValue turns the
 * selected display text back into the key, and SetControlValue turns a key into display text
 * before selecting it, so stored settings hold the key rather than the translated text.
 * ReturnValue resolves a key to its EnumIOType and ignores source.
 */
using System;
using System.Linq;
using System.Resources;
using System.Text;

namespace Taltero.FS2012.Common.IO
{
    public class ArgumentCommonIOFileDirectoryOption : AArgument, IArgumentIO, IIO
    {
        public override string ArgumentListName
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.FileFolderOption");
            }

        }
        public override bool isInputValue
        {
            get
            {
                return true;
            }
        }

        public override object[] DataArgs { get; set; }

        public override bool isArrayValue
        {
            get
            {
                return true;
            }
        }

        public override System.Windows.Forms.Control ArgumentControl { get; set; }

        public ArgumentCommonIOFileDirectoryOption()
		{

		}



        public override System.Windows.Forms.Control GetControl()
		{
			return base.GetControl(typeof(System.Windows.Forms.ComboBox));
		}

        public override object ReturnValue(string ValueKey, object source)
		{
			// Stored keys are matched while ignoring case.
			return this.Where(x => (x.Value as string).ToLower() == ValueKey.ToLower()).FirstOrDefault().Function(source);
		}

		public override string GetControlValue()
		{
			if ((ArgumentControl as System.Windows.Forms.ComboBox).SelectedItem == null)
				return string.Empty;
			string display = (ArgumentControl as System.Windows.Forms.ComboBox).SelectedItem.ToString();
			// The display text must belong to an entry, and it is matched exactly, case included.
			object val = this.Where(x => x.DisplayValue == display).FirstOrDefault().Value;

			return (val as string);
		}



		public override void SetControlValue(object arg)
		{
            var control = GetControl();
            // An unknown key yields null display text here.
            arg = this.Where(x => (x.Value as string) == (arg as string)).Select(x => x.DisplayValue).FirstOrDefault();
            (ArgumentControl as System.Windows.Forms.ComboBox).SelectedIndex = (ArgumentControl as System.Windows.Forms.ComboBox).Items.IndexOf(arg);
		}


        public override void ArgumentSetting()
        {
            Add(new Argument() { Value = "type.file", DisplayValue = ResourceManager.GetString("Tool.Display.Common.File"), Function = (arg) =>
                {
                    return EnumIOType.File;
                } });
            Add(new Argument() { Value = "type.directory", DisplayValue = ResourceManager.GetString("Tool.Display.Common.Folder"), Function = (arg) =>
                {
                    return EnumIOType.Directory;
                } });
        }


    }
}
