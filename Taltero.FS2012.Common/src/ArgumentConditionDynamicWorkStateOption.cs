/*
 * Lets a rule pick a job state from a ComboBox and turns the chosen key into a result. Each entry
 * pairs a lowercase stored key with resource display text and a function. ReturnValue looks an
 * entry up by key and invokes its function. GetControlValue and SetControlValue translate between
 * the shown text and the stored key. Lookups find nothing until ArgumentSetting has added entries,
 * and a lookup with no match throws because FirstOrDefault yields null.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Taltero.FS2012.Common
{    
    /// <summary>
    /// ComboBox argument for a job-state condition. Each value maps to a result through its
    /// function.
    /// </summary>
    public class ArgumentConditionDynamicWorkStateOption
        : AArgument
        , IArgumentCommon, ICommon
    {

        public override string ArgumentListName
        {
            get { return ResourceManager.GetString("Tool.Display.Rule.WorkStateOption"); }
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
        /// Count is the number of entries in this list, so once ArgumentSetting has added its seven
        /// options this is true.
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

        public ArgumentConditionDynamicWorkStateOption() { }        

        public override Control GetControl()
        {
            return base.GetControl(typeof(ComboBox));
        }

        /// <summary>
        /// The key match ignores case. For example, "TYPE.SYNCING" matches "type.syncing" and
        /// returns EnumWorkState.Execute. A null ValueKey or an unknown key throws.
        /// </summary>
        public override object ReturnValue(String ValueKey, Object source)
        {
            return
                (from t in this
                 where (t.Value as String).ToLower() == ValueKey.ToLower()
                 select t).FirstOrDefault().Function.Invoke(source);
        }

        /// <summary>
        /// Empty string means nothing is selected. Otherwise the shown text is mapped back to its
        /// key, so selecting the Execute text gives "type.syncing". If two entries shared a display
        /// text, the first would win.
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

        public override void SetControlValue(object arg)
        {
            GetControl();
            // Unlike ReturnValue, this key match is case-sensitive. An unknown key yields a null
            // display, and IndexOf(null) gives -1, which clears the selection.
            arg = (
                    from t in this
                    where t.Value as String == arg as String
                    select t.DisplayValue
                 ).FirstOrDefault();
            (ArgumentControl as ComboBox).SelectedIndex = (ArgumentControl as ComboBox).Items.IndexOf(arg);
        }

        /// <summary>
        /// Fixed list of options; the Value strings are the stored keys and must stay as they are.
        /// </summary>
        public override void ArgumentSetting()
        {
            #region [State comboBox selection setting]
            // Ready is displayed with the Wait resource text.
            this.Add(new Argument()
            {
                Value = "type.ready",
                DisplayValue = ResourceManager.GetString("Tool.Display.Rule.Wait"),
                Function = arg => EnumWorkState.Ready
            });

            // The analyzing and analyzed keys map to distinct states, Analysis and
            // AnalysisComplete, so a condition can tell a running step from a finished one.
            this.Add(new Argument()
            {
                Value = "type.analyzing",
                DisplayValue = ResourceManager.GetString("Tool.Information.Work.Analysis"),
                Function = arg => EnumWorkState.Analysis
            });

            this.Add(new Argument()
            {
                Value = "type.analyzed",
                DisplayValue = ResourceManager.GetString("Tool.Information.Work.AnalysisComplate"),
                Function = arg => EnumWorkState.AnalysisComplete
            });

            this.Add(new Argument()
            {
                Value = "type.syncing",
                DisplayValue = ResourceManager.GetString("Tool.Information.Work.Execute"),
                Function = arg => EnumWorkState.Execute
            });

            // ArgumentSetting adds these entries each time it runs, with no check for ones already
            // present, so a second call duplicates every option.
            this.Add(new Argument()
            {
                Value = "type.synced",
                DisplayValue = ResourceManager.GetString("Tool.Information.Work.ExecuteComplate"),
                Function = arg => EnumWorkState.ExecuteComplete
            });

            // Pause and stop return booleans rather than EnumWorkState values, so callers have to
            // handle both result types.
            this.Add(new Argument()
            {
                Value = "type.pause",
                DisplayValue = ResourceManager.GetString("Tool.Display.Main.Pause"),
                Function = arg => true
            });

            // Stop returns false, the opposite of pause, and uses no EnumWorkState member.
            this.Add(new Argument()
            {
                Value = "type.stop",
                DisplayValue = ResourceManager.GetString("Tool.Display.Main.Stop"),
                Function = arg => false
            });
            #endregion
        }

    }
}
