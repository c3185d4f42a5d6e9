using System;

namespace Taltero.FS2012.Common
{
    public enum ResourceType
    {
        Common
    }

    /// <summary>
    /// The resource keys of an enum value's display text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DisplayTextAttribute : Attribute
    {
        public DisplayTextAttribute(string[] keys, ResourceType type)
        {
            Keys = keys;
            ResourceType = type;
        }

        public string[] Keys { get; private set; }

        public ResourceType ResourceType { get; private set; }
    }
}
