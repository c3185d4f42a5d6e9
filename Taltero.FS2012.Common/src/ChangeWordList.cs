/*
 * Pair of old and new strings, empty by default; both are marked XmlIgnore, so XmlSerializer
 * writes neither.
 */
using System.Xml.Serialization;

namespace Taltero.FS2012.Common
{
    public class ChangeWordList
    {
        [XmlIgnore]
        public string oldValue { get; set; }

        [XmlIgnore]
        public string newValue { get; set; }

        public ChangeWordList()
        {
            oldValue = string.Empty;
            newValue = string.Empty;
        }

        public ChangeWordList(string Old, string New)
        {
            oldValue = Old;
            newValue = New;
        }
    }
}
