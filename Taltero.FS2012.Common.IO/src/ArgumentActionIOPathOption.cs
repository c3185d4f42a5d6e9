/*
 * Offers two ways of mapping a source path to a destination path, shown as display texts in a
 * combo box and keyed by fixed Value strings. ReturnValue finds the item by key and runs its
 * Function on an object array: the destination root, the source path and, for the folder-keeping
 * choice, the work root. GetControlValue turns the selected display text back into its key, and
 * SetControlValue turns a key into the display text to select.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Taltero.FS2012.Common.IO
{
    public class ArgumentActionIOPathOption : AArgument, IArgumentIO
    {
        #region properties
        public override string ArgumentListName
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.PathType"); // "경로 기준 식별";
            }
        }

        public override bool isInputValue
        {
            get
            {
                return true;
            }
        }

        public override bool isArrayValue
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

        public override Control ArgumentControl
        {
            get;
            set;
        }
        #endregion

        #region 생성자
        public ArgumentActionIOPathOption()
        {


        }
        #endregion

        #region IArgumentIO 멤버

        public override Control GetControl()
        {
            return GetControl(typeof(ComboBox));
        }


        public override object ReturnValue(string ValueKey, object source)
        {
            // Matches on the Value key ignoring case, so "TYPE.WITHDIR" picks the folder-keeping
            // item; the key must be one of the two added in ArgumentSetting.
            return this.Where(x => (x.Value as string).ToLower() == ValueKey.ToLower()).FirstOrDefault().Function(source);
        }

        public override string GetControlValue()
        {
            object selected = (ArgumentControl as ComboBox).SelectedItem;
            if (selected == null)
                return string.Empty;
            string display = selected.ToString();
            // Display text is compared exactly, so the selection must be one of the resource texts
            // added in ArgumentSetting.
            object value = this.Where(x => x.DisplayValue == display).FirstOrDefault().Value;
            return value as string;
        }

        public override void SetControlValue(object arg)
        {
            this.GetControl();
            // The key becomes its display text; a text not among the items gives IndexOf -1, which
            // leaves nothing selected.
            arg = this.Where( x => x.Value  as string == arg as string).Select(x => x.DisplayValue).FirstOrDefault();
            (ArgumentControl as ComboBox).SelectedIndex = (ArgumentControl as ComboBox).Items.IndexOf(arg);
        }


        public override void ArgumentSetting()
        {
            // Keeps only the last name after splitting on either separator, so "C:\src\a\b.txt"
            // with "D:\out" gives "D:\out\b.txt".
            Add(new Argument() { Value = "type.withoutdir", DisplayValue = ResourceManager.GetString("Tool.Display.Rule.NotInFolder"),Function = (arg) => {
                var args =  arg as object[] ;
                var SourceDest = args[0] as string;
                var sourcePath = args[1] as string;
                
                    return Path.Combine(SourceDest, sourcePath.Split('\\', '/').LastOrDefault());
                
                
            } });
            
            Add(new Argument() { Value = "type.withdir", DisplayValue = ResourceManager.GetString("Tool.Display.Rule.InFolder"), Function = (arg) => {
                var args = arg as object[];
                var SourceDest = args[0] as string;
                var sourcePath = args[1] as string;
                var DestinationDir = args[2] as string;
                // Every occurrence of args[2] (a work root, ending with the separator) in the source
                // path is removed, so "C:\src\a\b.txt" with "C:\src\" and "D:\out" gives "D:\out\a\b.txt".
                return Path.Combine(SourceDest, sourcePath.Replace(DestinationDir, string.Empty));
            } 
            
            });

            
        }



        #endregion
    }
}
