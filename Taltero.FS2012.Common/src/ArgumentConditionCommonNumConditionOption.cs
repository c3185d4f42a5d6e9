/*
 * Offers the numeric comparisons a rule condition can choose from, shown in a combo box.
 * ArgumentSetting fills the list with choices, each holding a stored Value, a shown DisplayValue
 * and a Function that compares two numbers. The equality choice is added only when OnIgnore is
 * false. GetControlValue and SetControlValue translate between display text and stored Value, and
 * ReturnValue runs the choice whose Value matches a key. ArgumentSetting has to run before these
 * lookups, because each of them takes FirstOrDefault of the list and then reads a member of the
 * result.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace Taltero.FS2012.Common
{
    public class ArgumentConditionCommonNumConditionOption : AArgument, IArgumentCommon, ICommon
    {
        #region Properties

        public override string ArgumentListName
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.NumCompare");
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
                // True once the list holds more than one choice. After ArgumentSetting that is
                // four choices with OnIgnore set and five without.
                if (Count > 1)
                {
                    return true;
                }
                return false;
            }
        }

        public override System.Windows.Forms.Control ArgumentControl
        {
            get;
            set;
        }

        public bool OnIgnore
        {
            get;
            set;
        }

        #endregion Properties

        #region Constructors

        public ArgumentConditionCommonNumConditionOption()
        {

        }

        #endregion Constructors

        #region Methods

        public override System.Windows.Forms.Control GetControl()
        {
            return GetControl(typeof(ComboBox));
        }

        public override object ReturnValue(string ValueKey, object source)
        {
            // Matches the key against each choice's Value ignoring case, so "ABOVE" and "above"
            // find the same choice. The source is handed to that choice's Function, which reads it
            // as an object[] of left and right operands.
            return this.Where(x => ((x.Value as string).ToLower() == ValueKey.ToLower())).FirstOrDefault().Function(source);
        }

        public override string GetControlValue()
        {
            if ((ArgumentControl as ComboBox).SelectedItem == null)
                return string.Empty;
            string display = (ArgumentControl as ComboBox).SelectedItem.ToString();

            // Maps the selected display text back to its stored Value, so callers get the key that
            // ReturnValue and SetControlValue accept rather than the localized label.
            var value = this.Where(x => (x.DisplayValue == display)).FirstOrDefault().Value;

            return value as string;
        }

        public override void SetControlValue(object arg)
        {
            GetControl();

            // Maps the stored Value back to its DisplayValue, because the combo box holds display
            // strings; an unknown value gives null, which clears the selection.
            arg = this.Where(x => ((x.Value as string) == (arg as string))).Select(x => x.DisplayValue).FirstOrDefault();


            (ArgumentControl as ComboBox).SelectedIndex = (ArgumentControl as ComboBox).Items.IndexOf(arg);
        }

        public override void ArgumentSetting()
        {
            if (OnIgnore == false)
            {
                // Equality is offered only when OnIgnore is false, so it can be left out of the
                // choices while the four ordering comparisons stay.
                this.Add(new Argument()
                {
                    Value = ResourceManager.GetString("Tool.Display.Rule.ValueOn"),
                    DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplayOn"),
                    Function = (arg) =>
                    {
                        var args = arg as object[];
                        // Convert.ToUInt64 accepts numbers or numeric strings. It throws on
                        // negative values and on text that is not a number, so both operands must
                        // be non-negative whole numbers within the UInt64 range.
                        var left  = Convert.ToUInt64(args[0]);
                        var right = Convert.ToUInt64(args[1]);


                        if (left == right)
                        {
                            return true;
                        }
                        return false;
                    }
                });
            }

            this.Add(new Argument()
            {
                Value = ResourceManager.GetString("Tool.Display.Rule.ValueAbove"),
                DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplayAbove"),
                Function = (arg) =>
                {
                    var args = arg as object[];
                    var left = Convert.ToUInt64(args[0]);
                    var right = Convert.ToUInt64(args[1]);


                    // Strict comparison. With left 5 and right 5 this returns false, while the
                    // inclusive choice below returns true.
                    if (left > right)
                    {
                        return true;
                    }
                    return false;
                }
            });
            this.Add(new Argument()
            {
                Value = ResourceManager.GetString("Tool.Display.Rule.ValueAndAbove"),
                DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplayAndAbove"),
                Function = (arg) =>
                {
                    var args = arg as object[];
                    var left = Convert.ToUInt64(args[0]);
                    var right = Convert.ToUInt64(args[1]);


                    // Inclusive comparison. Left 7 and right 7 gives true, and left 6 and right 7
                    // gives false.
                    if (left >= right)
                    {
                        return true;
                    }
                    return false;
                }
            });

            this.Add(new Argument()
            {
                Value = ResourceManager.GetString("Tool.Display.Rule.ValueUnder"),
                DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplayUnder"),
                Function = (arg) =>
                {
                    var args = arg as object[];
                    var left = Convert.ToUInt64(args[0]);
                    var right = Convert.ToUInt64(args[1]);


                    // Strict comparison. Left 3 and right 3 gives false, and left 2 and right 3
                    // gives true.
                    if (left < right)
                    {
                        return true;
                    }
                    return false;
                }
            });
            this.Add(new Argument()
            {
                Value = ResourceManager.GetString("Tool.Display.Rule.ValueAndUnder"),
                DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplayAndUnder"),
                Function = (arg) =>
                {
                    var args = arg as object[];
                    var left = Convert.ToUInt64(args[0]);
                    var right = Convert.ToUInt64(args[1]);

                    // Inclusive counterpart of the choice above, so equal operands such as 4 and 4
                    // pass here.
                    if (left <= right)
                    {
                        return true;
                    }
                    return false;
                }
            });
        }

        #endregion Methods
    }

}
