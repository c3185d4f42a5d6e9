/*
 * Defines the tag data for log items and groups of them. An abstract base requires a writable
 * isWorkLog flag. GroupNodeTag implements that flag and holds a list of SingleNodeTag items and an
 * EnumNodeSort value. Its Sort* properties are read-only views of that single value.
 */
using System.Collections.Generic;

namespace Taltero.SPS2012.Tool.Plugins
{
    public abstract class NodeTag
    {
        public abstract bool isWorkLog { get; set; }
    }

    public class GroupNodeTag : NodeTag
    {
        public override bool isWorkLog { get; set; }
        public List<SingleNodeTag> LogItems { get; set; }
        public EnumNodeSort SortType { get; set; }
        /// <summary>
        /// Each Sort* property is true only when SortType equals its matching enum value, so at
        /// most one of them is true for a given instance.
        /// </summary>
        public bool SortDateTimeMonth
        {
            get { if (SortType == EnumNodeSort.DateTimeMonth) return true; else return false; }
        }
        public bool SortDateTimeDay
        {
            get { if (SortType == EnumNodeSort.DateTimeDay) return true; else return false; }
        }
        public bool SortDateTimeHour
        {
            get { if (SortType == EnumNodeSort.DateTimeHour) return true; else return false; }
        }
        public bool SortDateTimeMinute
        {
            get { if (SortType == EnumNodeSort.DateTimeMinute) return true; else return false; }
        }
        public bool SortLogType
        {
            get { if (SortType == EnumNodeSort.LogType) return true; else return false; }
        }
        public bool SortDirectory
        {
            get { if (SortType == EnumNodeSort.Directory) return true; else return false; }
        }
        public bool SortDefault
        {
            get { if (SortType == EnumNodeSort.Default) return true; else return false; }
        }

        public GroupNodeTag()
        {
            // Starts with an empty list so items can be added at once; the public setter can still
            // replace it.
            LogItems = new List<SingleNodeTag>();
        }
    }
}
