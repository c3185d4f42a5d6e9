/*
 * Defines the base for argument lists that present a set of Argument entries through one WinForms
 * control, plus a registry that maps short keys to every concrete argument type. ArgumentKeyList
 * is built once by reflection over the assemblies from OptionManager.GetRefAssemblies.
 * GetControl(Type) builds and caches the editing control, which subclasses then read and write
 * through GetControlValue and SetControlValue. ArgumentCommonDynamicScriptList fills itself from
 * the dynamic script items in CustomItems, so CustomItems must be set before ArgumentSetting is
 * called. It shows those items in a drop-down list, and ReturnValue maps the chosen text back to
 * the script value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Xml.Serialization;
using System.Reflection.Emit;
using Taltero.FS2012.Common;

namespace Taltero.FS2012.Common
{
    [Serializable]
    public abstract class AArgument : List<Argument>, IArgumentList 
    {
        public abstract string ArgumentListName { get; }
        public abstract bool isInputValue { get; }
        public abstract bool isArrayValue { get; }
        public abstract Control ArgumentControl { get; set; }        
        public abstract object[] DataArgs { get; set; }
        public abstract Control GetControl();
        public abstract string GetControlValue();
        public abstract void ArgumentSetting();
        public abstract void SetControlValue(object arg);
        public abstract object ReturnValue(string ValueKey, object source);
        /// <summary>
        /// Cached registry; it stays null until ArgumentKeyList is first read and is then kept for
        /// the life of the process.
        /// </summary>
        private static List<KeyValuePair<String, Type>> m_ArgumentKeyList;
        public static List<KeyValuePair<String, Type>> ArgumentKeyList
        {
            get {
                if (m_ArgumentKeyList == null)
                {
                    m_ArgumentKeyList = new List<KeyValuePair<String, Type>>();
                    List<Type> refList = new List<Type>();
                    IEnumerable<Type> arglist;
                    // Collects every concrete subclass of AArgument found in the referenced
                    // assemblies, skipping ArgumentCommonDescription.
                    foreach (Assembly assem in OptionManager.GetRefAssemblies())
                    {
                        arglist = from type in assem.GetTypes()
                                  where type.IsSubclassOf(typeof(AArgument))
                                  where !type.IsAbstract
                                  where type != typeof(ArgumentCommonDescription)
                                  select type;
                        refList = refList.Concat(arglist.ToList()).ToList();
                    }
                    

                    StringBuilder sb;
                    foreach (var type in refList)
                    {
                        // The key is the type name reduced to its ASCII capitals, so
                        // ArgumentCommonDynamicScriptList gets the key ACDSL; lower-case letters,
                        // digits and other characters are dropped.
                        sb = new StringBuilder();

                        foreach (Char c in type.Name.ToArray())
                        {// 대문자만
                            if (c >= 'A' && c <= 'Z')
                                sb.Append(c);
                        }
                        m_ArgumentKeyList.Add(new KeyValuePair<string, Type>(sb.ToString(), type));
                    }
                }
                // The uniqueness check runs on every read, not only when the list is built.
                // Because the cached list is never rebuilt, two types whose capitals collide make
                // every later read throw as well.
                if (m_ArgumentKeyList.Count != (from vr in m_ArgumentKeyList select vr.Key).Distinct().Count())
                    throw new Exception("ArgumentKey Duplicate!");
                return m_ArgumentKeyList; }
        }
        public static object[] CustomItems { get; set; }
        public bool isOptionItem { get; set; }
        /// <summary>
        /// Builds the control only on the first call and caches it in ArgumentControl; later calls
        /// return that control whatever type is passed. A type other than the four handled leaves
        /// ArgumentControl null and returns null.
        /// </summary>
        public virtual Control GetControl(Type type)
        {
            if (ArgumentControl == null)
            {
                if (type == typeof(TextBox))
                {
                    ArgumentControl = new TextBox();
                    TextBox tb = ArgumentControl as TextBox;
                    tb.Text = String.Empty;
                    tb.Visible = true;
                    ArgumentControl = tb;
                }
                else if (type == typeof(NumericUpDown))
                {
                    ArgumentControl = new NumericUpDown();
                    NumericUpDown nb = ArgumentControl as NumericUpDown;
                    // Without DataArgs the upper bound is 1024; otherwise DataArgs[0] is converted
                    // to Int32 and used, so it must hold a numeric value.
                    if (this.DataArgs == null)
                        nb.Maximum = 1024;
                    else
                        nb.Maximum = Convert.ToInt32(this.DataArgs[0]);

                    nb.Value = 0;
                    nb.Visible = true;
                    ArgumentControl = nb;
                }
                else if (type == typeof(ComboBox))
                {
                    ArgumentControl = new ComboBox();
                    ComboBox cb = ArgumentControl as ComboBox;

                        // Adds one item per entry of this list, in list order, using its
                        // DisplayValue; the first item is preselected when there are any.
                        List<String> cbList = (from arg in this select arg.DisplayValue).ToList<string>();
                        foreach (String str in cbList)
                        {
                            cb.Items.Add(str);
                        }
                        if (cb.Items.Count > 0) cb.SelectedIndex = 0;

                    // DropDownList forbids free text, so the selected text is always one of the
                    // display values.
                    cb.DropDownStyle = ComboBoxStyle.DropDownList;
                    cb.Visible = true;
                    ArgumentControl = cb;
                }
                else if (type == typeof(DateTimePicker))
                {
                    ArgumentControl = new DateTimePicker();
                    DateTimePicker dtPicker = ArgumentControl as DateTimePicker;
                    // MaxDate is set to the moment of creation, so later dates cannot be picked.
                    dtPicker.Value = System.DateTime.Now;
                    dtPicker.MaxDate = System.DateTime.Now;
                    // The first data argument is the display format, and the width is measured
                    // from that format text plus room for the drop-down button, in the default font
                    // (Mono's TextRenderer refuses a null font).
                    if (this.DataArgs != null)
                    {
                        dtPicker.Format = DateTimePickerFormat.Custom;
                        dtPicker.CustomFormat = this.DataArgs[0] as String;
                        dtPicker.Width = TextRenderer.MeasureText(this.DataArgs[0] as String, Control.DefaultFont).Width + 18;
                    }
                    dtPicker.Visible = true;
                    ArgumentControl = dtPicker;
                }

                return ArgumentControl;
            }
            else
                return ArgumentControl;
        }
    }

    public class ArgumentCommonDynamicScriptList : AArgument, IActionCommon, ICommon, IOptionArgument
    {
        public override string ArgumentListName { get { return ResourceManager.GetString("Tool.Display.Rule.DynamicScriptItem"); } }
        public override bool isInputValue { get { return true; } }
        public override Object[] DataArgs { get; set; }
        /// <summary>
        /// More than one entry counts as an array value; zero or one does not.
        /// </summary>
        public override bool isArrayValue { get { 
            if (this.Count > 1)
                return true;
            return false; } }
        public override Control ArgumentControl { get; set; }
        public ArgumentCommonDynamicScriptList()
        {
            isOptionItem = true;
        }

        public override Control GetControl()
        {
            return GetControl(typeof(ComboBox));
        }

        public override object ReturnValue(string ValueKey, object source)
        {
            // Matches the display value ignoring case. When nothing matches, null is returned.
            Argument match = this.Where(arg => arg.DisplayValue.ToLower() == ValueKey.ToLower()).FirstOrDefault();
            if (match == null)
                return null;
            return match.Function(source);
        }

        public override String GetControlValue()
        {
            // Returns the selected display text, or an empty string when nothing is selected;
            // ArgumentControl must already hold the ComboBox that GetControl creates.
            if ((ArgumentControl as ComboBox).SelectedItem != null)
                return (ArgumentControl as ComboBox).SelectedItem.ToString();

            return String.Empty;
        }
        public override void SetControlValue(object arg)
        {
            // GetControl runs first so the combo box exists. IndexOf gives -1 for a value that is
            // not among the items, and that clears the selection.
            this.GetControl();
            (ArgumentControl as ComboBox).SelectedIndex = (ArgumentControl as ComboBox).Items.IndexOf(arg);
        }

        public override void ArgumentSetting()
        {
            // Picks the first custom item whose runtime type is exactly
            // List<OptionDynamicScriptItem>. Each script item becomes one Argument whose Key is
            // displayed and whose Value is both stored and returned by Function, ignoring the
            // source.
            List<OptionDynamicScriptItem> scriptItems = AArgument.CustomItems.Where(x => x.GetType() == typeof(List<OptionDynamicScriptItem>)).FirstOrDefault() as List<OptionDynamicScriptItem>;

            foreach (var ScriptItem in scriptItems)
            {
                Argument arg = new Argument {
                    Value = ScriptItem.Value,
                     DisplayValue = ScriptItem.Key,
                     Function = (object source) => { return ScriptItem.Value; }
                };
                // Entries are appended without clearing, so a second call adds every script item
                // again.
                this.Add(arg);
            } 
        }
    }
}
