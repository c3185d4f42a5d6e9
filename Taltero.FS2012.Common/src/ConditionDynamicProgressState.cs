using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// 작업의 진행 상태 값을 비교하는 조건
    /// </summary>
    [Serializable]
    public class ConditionDynamicProgressState : ACondition, IConditionCommon
    {

        /// <summary>
        /// 진행 상태 조건의 명칭
        /// </summary>
        [XmlIgnore]
        public override string Name
        {
            get { return AResourceManager.ULBSetting(ResourceManager.GetString("Tool.Display.Rule.ProgressState")); }
        }

        /// <summary>
        /// 진행 상태 조건의 적용 대상
        /// <see cref="EnumFunctionTarget"/>.DynamicScript 상태를 반환한다.
        /// </summary>
        [XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get { return EnumFunctionTarget.DynamicScript; }
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public ConditionDynamicProgressState()
        {
            // The argument list, and therefore the order of the saved parameters, comes from the
            // resource description text.
            this.ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ConditionDynamicProgressStateDescription"));
        }                
        
        /// <summary>
        /// 동적 조건을 실행하기 위해 실제 실행될 메서드, 조건이 가능 하면 true를, 조건이 불가능하면 false를 반환한다.
        /// </summary>
        /// <returns></returns>
        public override bool ConditionFunction(object source)
        {
            #region 변수할당

            // Each setting is found by its argument class name in Args; the number is read as an
            // unsigned 64-bit value.
            string checkTrueOrFalse = Args.Where(x => x.Key == typeof(ArgumentCommonTrueFalse).Name).FirstOrDefault().Value.ToString();
            ulong checkInt = Convert.ToUInt64(Args.Where(x => x.Key == typeof(ArgumentCommonCustomNumValue).Name).FirstOrDefault().Value.ToString());
            string checkCondition = Args.Where(x => x.Key == typeof(ArgumentConditionCommonNumConditionOption).Name).FirstOrDefault().Value.ToString();
            int val = 0;

            #endregion

            // A true choice compares against CurrentProgress, and a false choice against
            // TotalProgress.
            bool TrueFalse = (bool)ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonTrueFalse).Name).FirstOrDefault().ReturnValue(checkTrueOrFalse, null);
            if (TrueFalse)
            {
                val = this.OwnerWork.CurrentProgress;
            }
            else
            {
                val = this.OwnerWork.TotalProgress;
            }
                

            // The comparison option receives an object[] holding the int progress first and the
            // ulong limit second.
            return (bool)ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentConditionCommonNumConditionOption).Name).FirstOrDefault().ReturnValue(checkCondition, new object[] { val, checkInt });
        }
    }
}
