/*
 * Serializable rule option that pairs a key with a list of strings.
 */
using System;
using System.Collections.Generic;

namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class OptionExtensionItem : IRuleOption
    {
        public string Key { get; set; }

        public List<string> Value { get; set; }

        /// <summary>
        /// The parameterless constructor leaves Key and Value null.
        /// </summary>
        public OptionExtensionItem()
        {

        }

        public OptionExtensionItem(string key, List<string> value)
        {
            Key = key;
            Value = value;
        }
    }

}
