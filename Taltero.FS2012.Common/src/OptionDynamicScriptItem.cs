using System;
using System.Security.Permissions;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// 스크립트 룰의 옵션 항목 클래스
    /// </summary>
    [Serializable]
    public class OptionDynamicScriptItem : IRuleOption
    {
        #region IRuleOption 멤버

        /// <summary>
        /// 스크립트 룰의 고유 키
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 저장된 스크립트
        /// </summary>
        public Script Value { get; set; }
        #endregion


        #region 생성자

        /// <summary>
        /// 생성자
        /// </summary>
        public OptionDynamicScriptItem()
        {
            
        }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public OptionDynamicScriptItem(string key, Script value)
        {
            // Both values are stored as given; no null or duplicate check is made here.
            Key = key;
            Value = value;
        }
        #endregion


    }
}
