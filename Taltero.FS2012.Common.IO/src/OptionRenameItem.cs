/*
 * Serializable rename option that pairs a key with a list of string key/value pairs. The
 * parameterless constructor lets serializers create an empty instance and then fill in the
 * properties.
 */
using System;
using System.Collections.Generic;

namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class OptionRenameItem : IRuleOption
    {
        public string Key
        {
            get;set;
        }

        public List<FKeyValuePair<string, string>> Value
        {
            get;set;
        }

        public OptionRenameItem()
        { 
        
        }

        public OptionRenameItem(string key, List<FKeyValuePair<string, string>> value)
        {
            Key = key;
            Value = value;
        }
    }
}
