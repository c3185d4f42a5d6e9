/*
 * Holds one serializable key/value pair used as a rule option.
 */
using System;

namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class OptionPathItem : IRuleOption
    {
        #region properties
        public string Key
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }
        #endregion

        #region 생성자
        /// <summary>
        /// A parameterless constructor lets serializers create the item before setting Key and
        /// Value.
        /// </summary>
        public OptionPathItem()
        {
        }


        public OptionPathItem(string key, string value)
        {
            Key = key;
            Value = value;
        }
        #endregion
    }
}
