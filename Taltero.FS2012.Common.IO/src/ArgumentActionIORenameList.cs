/*
 * Offers named rename presets in a combo box and applies the chosen preset's text replacements to
 * a file name. ArgumentSetting builds one entry for each OptionRenameItem found in
 * AArgument.CustomItems. Each entry gets a function that takes an object array holding the file
 * name and a case flag. ReturnValue finds the entry by its display text and runs that function.
 * ULReplace supplies the case-insensitive matching, both here and for ActionIORename.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Text;

namespace Taltero.FS2012.Common.IO
{
    public class ArgumentActionIORenameList :  AArgument, IArgumentIO, IIO, IOptionArgument
    {
        public override string ArgumentListName
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.RenameItems");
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

		public ArgumentActionIORenameList()
		{
			isOptionItem = true;
		}

        public string ULReplace(string source, string oldWord, string newWord)
        {
            // Scans left to right, comparing lower-cased windows of oldWord's length. For example,
            // source ABCabc with old bc and new X matches at index 1 to give AXabc; the index
            // stays at 1, and the next match at 3 gives AXaX.
            for (int i = 0; i < source.Length; i++)
            {
                string nowText = string.Empty;
                try
                {
                    nowText = source.Substring(i, oldWord.Length);
                }
                catch
                {
                    // Substring throws once fewer than oldWord.Length characters remain, which
                    // ends the scan.
                    break;
                }
                if (nowText.ToLower() == oldWord.ToLower())
                {
                    source = source.Remove(i, oldWord.Length);
                    source = source.Insert(i, newWord);
                    // Skips past the inserted text so that a newWord containing oldWord is not
                    // matched again.
                    i += newWord.Length - 1;
                }


            }

            return source;
        }


        public override System.Windows.Forms.Control GetControl()
        {
            return base.GetControl(typeof(System.Windows.Forms.ComboBox));
        }

        public override object ReturnValue(string ValueKey, object source)
        {
            // Display text is matched while ignoring case, and the key must name an existing
            // entry.
            return this.Where(x => x.DisplayValue.ToLower() == ValueKey.ToLower()).FirstOrDefault().Function(source);
        }

        public override string GetControlValue()
        {
            // An empty string is returned when nothing is selected.
            if ((ArgumentControl as System.Windows.Forms.ComboBox).SelectedItem != null)
            {
                return (ArgumentControl as System.Windows.Forms.ComboBox).SelectedItem.ToString();
            }
            else
            {
                return string.Empty;

            }
        }

		public override void SetControlValue(object arg)
		{
            // GetControl runs first so ArgumentControl is set up before its selection changes; an
            // arg that is not in Items gives index -1, which clears the selection.
            GetControl();
            (ArgumentControl as System.Windows.Forms.ComboBox).SelectedIndex = (ArgumentControl as System.Windows.Forms.ComboBox).Items.IndexOf(arg);
		}


        public override void ArgumentSetting()
        {
            // Only the first List<OptionRenameItem> among the custom items is used.
            List<OptionRenameItem> tmpItemSource = (AArgument.CustomItems.Where(x => x.GetType() == typeof(List<OptionRenameItem>)).FirstOrDefault() as List<OptionRenameItem>);

            foreach (OptionRenameItem RenameItem in tmpItemSource)
            {
                Argument tmpArgument = new Argument();
                tmpArgument.Value = RenameItem.Value;
                tmpArgument.DisplayValue = RenameItem.Key;
                // Each closure captures its own RenameItem, because a foreach variable is fresh on
                // each iteration.
                tmpArgument.Function = (arg) =>
                {
                    object[] tmpArray = arg as object[];
                    string fileName = tmpArray[0] as string;
                    bool hasLetter = (bool)tmpArray[1];

                    fileName.ToString();
                    // The pairs apply in order, each working on the previous output; for example,
                    // the pairs a to b and then b to c turn a into c.
                    foreach (var item in RenameItem.Value)
                    {
                        if (!hasLetter)
                        {
                            fileName = ULReplace(fileName, item.Key, item.Value);
                        }
                        else
                        {
                            fileName = fileName.Replace(item.Key, item.Value);
                        }
                    }
                    return fileName;
                };


                this.Add(tmpArgument);
            }
        }


    }
}
