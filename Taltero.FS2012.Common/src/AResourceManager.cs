/*
 * Declares the string-lookup contract that resource managers implement, the base name of the
 * embedded resources they load, and a static helper that joins the words of a phrase into one
 * capitalized run.
 */
using System;
using System.Globalization;
using System.Text;

namespace Taltero.FS2012.Common
{
    public abstract class AResourceManager
    {
        public const string resourceName = "Taltero.FS2012.Common.Resources";

        public abstract string GetStringFormat(string key, CultureInfo culture, params object[] args);
        public abstract string GetString(string key, CultureInfo culture);

        public static string ULBSetting(string value)
        {
            StringBuilder sb = new StringBuilder();

            // Example: "rule  always on" collapses to "rule always on" and becomes "RuleAlwaysOn";
            // only the first character of each word changes, and a null value throws at Contains.
            while (value.Contains("  "))
            {
                value = value.Replace("  ", " ");
            }

            foreach (string str in value.Split(' '))
            {
                if (string.IsNullOrEmpty(str) == false)
                {
                    sb.Append(str[0].ToString().ToUpper() + str.Substring(1));
                }
            }
            return sb.ToString();
        }
    }
}
