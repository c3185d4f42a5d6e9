using System;
using System.Linq;
using System.Text;

using System.Windows.Forms;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// 참/거짓 중 하나를 선택하는 인수 클래스
    /// </summary>
    public class ArgumentCommonTrueFalse : AArgument, IActionCommon
    {
        /// <summary>
        /// 인수의 고유 명칭(변하지 않음)
        /// true, false
        /// </summary>
        public override string ArgumentListName
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.TrueFalse");
            }
        }

        /// <summary>
        /// 사용자로부터 값을 입력받음.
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
        /// 데이터 인수가 2개로 지정된다.
        /// 0번째 인덱스는 True로 표시될 Value값
        /// 1번째 인덱스는 False로 표시될 Value값
        /// </summary>
        public override object[] DataArgs { get;set;}

        /// <summary>
        /// 인수 항목이 2개 이상이면 true를 반환한다.
        /// </summary>
        public override bool isArrayValue
        {
            get
            {
                // Becomes true once ArgumentSetting has added its two items.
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
        public ArgumentCommonTrueFalse()
        {
        }

        /// <summary>
        /// 내부에 컨트롤을 생성한다.
        /// </summary>
        /// <returns></returns>
        public override Control GetControl()
        {
            // A ComboBox, so ArgCheck validates this argument against its stored values.
            return base.GetControl(typeof(ComboBox));
        }

        /// <summary>
        /// 인수에 할당된 값을 가져온다.
        /// </summary>
        /// <returns></returns>
        public override object ReturnValue(string ValueKey, object source)
        {
            // The stored value is matched without regard to case.
            Argument Result = this.Where(x => (x.Value as string).ToLower() == ValueKey.ToLower()).FirstOrDefault();
          
            // Both functions ignore source and return a boxed bool.
            return Result.Function(source);
        }

        /// <summary>
        /// 컨트롤에 입력된 값을 가져온다.
        /// </summary>
        /// <returns></returns>
        public override string GetControlValue()
        {
            // The combo shows display text, and that is turned back into "type.true" or
            // "type.false". Saved keys therefore stay the same whatever labels are shown.
            if ((ArgumentControl as ComboBox).SelectedItem == null)
                return string.Empty;
            string cmpstr = (ArgumentControl as ComboBox).SelectedItem.ToString();
            var value = this.Where(x => x.DisplayValue == cmpstr).FirstOrDefault().Value;
            return value as string;
        }

        /// <summary>
        /// 문자열을 컨트롤에 입력한다.
        /// </summary>
        /// <param name="arg"></param>
        public override void SetControlValue(object arg)
        {
            //컨트롤 출력
            this.GetControl();
            // Reverse mapping: stored value to display text, then the matching combo index.
            arg = this.Where(x => x.Value as string == arg as string).Select(x => x.DisplayValue).FirstOrDefault();
            (ArgumentControl as ComboBox).SelectedIndex = (ArgumentControl as ComboBox).Items.IndexOf(arg);
        }

        /// <summary>
        /// 참/거짓 선택 항목을 추가한다.
        /// </summary>
        /// <returns></returns>
        public override void ArgumentSetting()
        {
            // Default labels, used when the resource text gives no ":x,y" part.
            string sourceStr = "True";
            string domainStr = "False";

            if (DataArgs != null)
            {
                // DataArgs needs at least two entries. They replace only the labels, so
                // "[Name:On,Off]" shows On and Off but still saves type.true and type.false.
                sourceStr = DataArgs[0] as string;
                domainStr = DataArgs[1] as string;
            }
            
            this.Add(new Argument() { Value = "type.true", DisplayValue = sourceStr, Function = arg => (bool)true });
            this.Add(new Argument() { Value = "type.false", DisplayValue = domainStr, Function = arg => (bool)false });
        }
    }
}
