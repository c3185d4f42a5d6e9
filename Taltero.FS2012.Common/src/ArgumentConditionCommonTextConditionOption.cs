using System;
using System.Linq;
using System.Text;

using System.Windows.Forms;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// 텍스트 비교 조건을 선택하는 인수 클래스
    /// </summary>
    public class ArgumentConditionCommonTextConditionOption : AArgument, IArgumentCommon
    {
        /// <summary>
        /// 인수의 고유 명칭(변하지 않음)
        /// 텍스트 조건
        /// 텍스트형태로 조건 처리가 이루진 경우 사용됨.
        /// 내부에 값은 사용되지 않음.
        /// </summary>
        public override string ArgumentListName
        {
            // Resource-backed label; this argument shows in lists under that text.
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.TextCompare");
            }
        }

        /// <summary>
        /// 사용자로부터 값을 입력받습니다.
        /// (컨트롤로 값을 받습니다.)
        /// </summary>
        /// <returns></returns>
        public override bool isInputValue
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 데이터 인수는 사용하지 않습니다.
        /// </summary>
        public override object[] DataArgs {get;set;}

        /// <summary>
        /// 인수 항목이 2개 이상이면 true를 반환합니다.
        /// </summary>
        public override bool isArrayValue
        {
            get
            {
                if (this.Count > 1)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// 값 입력에 사용되는 컨트롤
        /// </summary>
        public override Control ArgumentControl { get; set; }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <returns></returns>
        public ArgumentConditionCommonTextConditionOption()
        {


        }

        /// <summary>
        /// 내부에 컨트롤을 생성합니다.
        /// </summary>
        /// <returns></returns>
        public override Control GetControl()
        {
            return base.GetControl(typeof(ComboBox));
        }


        /// <summary>
        /// 인수에 할당된 값을 가져옵니다.
        /// </summary>
        /// <returns></returns>
        public override object ReturnValue(string ValueKey, object source)
        {
            // The stored value is matched without regard to case.
            Argument Result = this.Where(x => (x.Value as string).ToLower() == ValueKey.ToLower()).FirstOrDefault();
            return Result.Function(source);
        }

        /// <summary>
        /// 컨트롤에 입력된 값을 가져옵니다.
        /// </summary>
        /// <returns></returns>
        public override string GetControlValue()
        {
            // The selected display text is turned back into the stored value, so saved keys do not
            // carry display text.
            if ((ArgumentControl as ComboBox).SelectedItem == null)
                return string.Empty;
            string cmpstr = (ArgumentControl as ComboBox).SelectedItem.ToString();
            var value = this.Where(x => x.DisplayValue == cmpstr).FirstOrDefault().Value;
            return value as string;

        }

        /// <summary>
        /// 문자열을 컨트롤에 입력합니다.
        /// </summary>
        /// <param name="arg"></param>
        public override void SetControlValue(object arg)
        {
            //컨트롤 출력
            this.GetControl();
            // Reverse mapping from stored value to display text, then to the matching combo index.
            arg = this.Where(x => x.Value as string == arg as string).Select(x => x.DisplayValue).FirstOrDefault();
            (ArgumentControl as ComboBox).SelectedIndex = (ArgumentControl as ComboBox).Items.IndexOf(arg);
        }

        /// <summary>
        /// 같음, 포함, 미포함 비교 항목을 추가합니다.
        /// </summary>
        /// <returns></returns>
        public override void ArgumentSetting()
        {
            // Stored values come from resource strings, so changing those strings stops older
            // saved keys from matching any item.
            this.Add(new Argument() { Value = ResourceManager.GetString("Tool.Display.Rule.ValueSame"), DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplaySame"), Function = arg =>
            {
                // arg must be an object[] whose index 0 is the text examined and index 1 the text
                // sought.
                object[] arrArg = arg as object[];
                string strParameter1 = arrArg[0] as string;
                string strParameter2 = arrArg[1] as string;
                // Ordinal, case-sensitive equality; two nulls count as equal.
                if (strParameter1 == strParameter2)
                    return (bool)true;
                else
                    return (bool)false;                       
            }});
            this.Add(new Argument() { Value = ResourceManager.GetString("Tool.Display.Rule.ValueIn"), DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplayIn"), Function = arg =>
            {
                object[] arrArg = arg as object[];
                string strParameter1 = arrArg[0] as string;
                string strParameter2 = arrArg[1] as string;
                // IndexOf(string) compares with the current culture and is case-sensitive. An
                // empty sought text is always found, so "in" gives true for it.
                if (strParameter1.IndexOf(strParameter2) != -1)
                    return (bool)true;
                else
                    return (bool)false;    
                    
            }});
            this.Add(new Argument() { Value = ResourceManager.GetString("Tool.Display.Rule.ValueNotIn"), DisplayValue = ResourceManager.GetString("Tool.Display.Rule.DisplayNotIn"), Function = arg =>
            {
                object[] arrArg = arg as object[];
                string strParameter1 = arrArg[0] as string;
                string strParameter2 = arrArg[1] as string;
                // Exact inverse of the "in" test, so an empty sought text always gives false here.
                if (strParameter1.IndexOf(strParameter2) == -1)
                    return (bool)true;
                else
                    return (bool)false;    
                    
            }});
        }
    }
}
