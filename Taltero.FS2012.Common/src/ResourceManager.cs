/*
 * Supplies localized strings from one lazily created System.Resources.ResourceManager, which reads
 * the resources named by resourceName from the assembly that contains DataItem. The instance
 * overrides look up a string and format it with the caller's arguments. The static helpers take
 * the culture from OptionManager.Instance.CurrentCulture, or CurrentUICulture when that is null,
 * and GetFirstKey maps a displayed string back to its key.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Linq;

namespace Taltero.FS2012.Common
{
    public class ResourceManager : AResourceManager
    {
        // Private field that stores the instance. 
        private static System.Resources.ResourceManager m_Instance = null;

        // Object used to ensure thread-safety with the double-check locking pattern.
        private static object m_DoubleLock = new object();

        // Gets the instance. If it does not exist, the instance is created. 
        // This method is thread-safe.
        public static System.Resources.ResourceManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    lock (m_DoubleLock)
                    {
                        if (m_Instance == null)
                        {
                            m_Instance = new System.Resources.ResourceManager(resourceName, typeof(DataItem).Assembly);
                        }
                    }
                }
                return m_Instance;
            }
        }

        public override string GetStringFormat(string key, CultureInfo culture, params object[] args)
        {
            // A key missing from the resources makes Instance.GetString return null, and
            // string.Format then throws ArgumentNullException to the caller.
            return string.Format(Instance.GetString(key, culture), args);
        }

        public override string GetString(string key, CultureInfo culture)
        {
            // The string is looked up in the given culture, which is also passed as a format argument.
            return GetStringFormat(key, culture, new object[] { culture, null });
        }

        public static string GetStringFormat(string key, params object[] args)
        {
            string value = string.Empty;
            try
            {
                var cultureInfo = OptionManager.Instance.CurrentCulture == null ? CultureInfo.CurrentUICulture : new System.Globalization.CultureInfo(OptionManager.Instance.CurrentCulture);
                value = string.Format(Instance.GetString(key, cultureInfo), args);
            }
            catch (Exception ex)
            {
                // A missing key shows up here as the ArgumentNullException that string.Format
                // throws on a null format; any other exception type leaves value as an empty
                // string.
                if (ex.GetType().Name == "ArgumentNullException" || ex.GetType().Name == "MissingManifestResourceException")
                {
                    value = string.Format("{0} 에 해당하는 문자열이 리소스에 존재하지 않습니다.", key);
                }
            }
            return value;
        }

        public static string GetString(string key)
        {
            var culture = OptionManager.Instance.CurrentCulture == null ? CultureInfo.CurrentUICulture : new System.Globalization.CultureInfo(OptionManager.Instance.CurrentCulture);
            // The culture is the only format argument, so a resource text using {0} receives the
            // culture, while one using {1} makes string.Format throw FormatException, which the
            // helper turns into an empty string.
            return GetStringFormat(key, new object[] { culture });
        }

        public static string GetFirstKey(string value)
        {
            var culture = OptionManager.Instance.CurrentCulture == null ? CultureInfo.CurrentUICulture : new System.Globalization.CultureInfo(OptionManager.Instance.CurrentCulture);
            // Searches only the resource set returned for that culture and compares value strings
            // with ordinal equality; when nothing matches, FirstOrDefault gives a default
            // DictionaryEntry whose Key is null.
            var a = Instance.GetResourceSet(culture, true, true).OfType<System.Collections.DictionaryEntry>().FirstOrDefault(e => e.Value.ToString() == value);
            if (a.Key != null)
            {
                string returnValue = a.Key.ToString();
                return returnValue;
            }
            else
            {
                return null;
            }
        }
    }
}
