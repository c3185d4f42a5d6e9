/*
 * Holds one rule option as a string key paired with a string key/value pair, with public setters
 * so XML serialization can rebuild it.
 */
using Taltero.FS2012.Common.Log;
using System;


namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class OptionFileItem : IRuleOption
    {
        public string Key { get; set; }
        public FKeyValuePair<string, string> Value { get; set; }
        public OptionFileItem() { }//xml 시리얼라이즈용
        public OptionFileItem(string key, FKeyValuePair<string, string> value)
        {
            Key = key;
            Value = value;
        }
    }
}
