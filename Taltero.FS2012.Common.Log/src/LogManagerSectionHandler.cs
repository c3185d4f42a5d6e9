/*
 * Turns the log manager configuration section into settings on the shared
 * LogConfigSettings.Insance object. Each of the attributes performance, exception, normal and
 * operator turns its flag off only when its value is OFF in any case; any other value, or no
 * attribute, leaves the flag unchanged. The path attribute sets the log directory, and the current
 * directory plus LOG is used when it is absent or empty. The logWriter and logFormatter child
 * elements name an assembly and a type, which Activate instantiates and stores. Create and Create2
 * run the same steps, and both change and return the same instance, so repeated calls build on
 * earlier results.
 */
using System;
using System.Xml;
using System.Configuration;
using System.Globalization;

namespace Taltero.FS2012.Common.Log
{
    /// <summary>
    /// Provides the ConfigurationSectionHandler class for log manager configuration support.
    /// </summary>
    public class LogManagerSectionHandler : IConfigurationSectionHandler
    {
        static readonly char TYPE_DELIMITER = Convert.ToChar(";");

        /// <summary>
        /// The XML attribute and element names are compared exactly, including case.
        /// </summary>
        private const string LOGMANAGER_PERFORMANCE = "performance";
        private const string LOGMANAGER_EXCEPTIONL = "exception";
        private const string LOGMANAGER_NORMAL = "normal";
        private const string LOGMANAGER_OPERATOR = "operator";
        private const string LOGMANAGER_WRITER_NODENAME = "logWriter";
        private const string LOGMANAGER_FORMATTER_NODENAME = "logFormatter";
        private const string LOGMANAGER_PATH = "path";
        private const string LOGMANAGER_ASSEMBLY = "assembly";
        private const string LOGMANAGER_TYPE = "type";

        /// <summary>
        /// Create LogConfigSettings
        /// </summary>
        /// <param name="parent">
        /// The configuration settings in a corresponding parent configuration section.
        /// </param>
        /// <param name="configContext">
        /// An <see cref='System.Web.Configuration.HttpConfigurationContext'/> when Create 
        /// is called from the ASP.NET configuration system. Otherwise, this parameter is reserved and is null.
        /// </param>
        /// <param name="section">
        /// The current configuration section XmlNode.
        /// </param>
        /// <returns>
        /// A LogConfigSettings object that contains the log settings.
        /// </returns>
        public Object Create(Object parent, Object configContext, XmlNode section)
        {
            /// LogWriterSettingの初期化
            LogConfigSettings writerSetting = LogConfigSettings.Insance;

            /// Performance
            XmlNode performance;
            XmlAttributeCollection attributed = section.Attributes;
            // RemoveNamedItem removes the attribute from the section node and returns it, or null
            // if it is missing. A second call on the same node finds no attributes, so path falls
            // back to the default while flags that were already turned off stay off.
            performance = attributed.RemoveNamedItem(LOGMANAGER_PERFORMANCE); 
            // The invariant-culture ToUpper makes "off" and "Off" match; values such as "false" or
            // "0" do not.
            if (performance != null && performance.Value.ToUpper(CultureInfo.InvariantCulture) == "OFF")
            {
                writerSetting.PerformanceMode = false;
            }

            /// Exception
            XmlNode exception;
            exception = attributed.RemoveNamedItem(LOGMANAGER_EXCEPTIONL);
            if (exception != null && exception.Value.ToUpper(CultureInfo.InvariantCulture) == "OFF")
            {
                writerSetting.ExceptionMode = false;
            }

            /// Normal
            XmlNode normal;
            normal = attributed.RemoveNamedItem(LOGMANAGER_NORMAL);
            if (normal != null && normal.Value.ToUpper(CultureInfo.InvariantCulture) == "OFF")
            {
                writerSetting.NormalMode = false;
            }

            /// Operator
            XmlNode operatior;
            operatior = attributed.RemoveNamedItem(LOGMANAGER_OPERATOR);
            if (operatior != null && operatior.Value.ToUpper(CultureInfo.InvariantCulture) == "OFF")
            {
                writerSetting.OperatiorMode = false;
            }

            /// Log file path    
            XmlNode path;
            path = attributed.RemoveNamedItem(LOGMANAGER_PATH);
            if (path != null && path.Value.Length > 0)
            {
                writerSetting.Path = path.Value;
            }
            else
            {
                // For example, a current directory of C:\app gives "C:\app\LOG\". The value
                // depends on the process working directory when the section is read.
                writerSetting.Path = string.Format("{0}\\{1}\\", System.Environment.CurrentDirectory,"LOG");
            }

            /// LogWriter
            String assembly;
            String type;
            // All child nodes are visited, but only nodes with these two names are used; if an
            // element appears twice, the later one wins.
            foreach (XmlNode node in section.ChildNodes)
            {
                if (node.Name == LOGMANAGER_WRITER_NODENAME)
                {
                    // GetNamedItem returns null when the attribute is absent, so a logWriter
                    // without assembly or type throws here.
                    assembly = node.Attributes.GetNamedItem(LOGMANAGER_ASSEMBLY).Value;
                    type = node.Attributes.GetNamedItem(LOGMANAGER_TYPE).Value;
                    // The "as" cast stores null when the created object does not implement
                    // ILogWriter, replacing any earlier writer.
                    writerSetting.LogWriter = Activate( assembly, type ) as ILogWriter;
                }

                if (node.Name == LOGMANAGER_FORMATTER_NODENAME)
                {
                    assembly = node.Attributes.GetNamedItem(LOGMANAGER_ASSEMBLY).Value;
                    type = node.Attributes.GetNamedItem(LOGMANAGER_TYPE).Value;
                    // The same rules apply to the formatter, which must implement
                    // ILogInfomationFormatter or null is stored.
                    writerSetting.LogFormatter = Activate(assembly, type) as ILogInfomationFormatter;
                }
            }
            // The configuration system receives the singleton itself, so other code reading
            // Insance sees these values.
            return writerSetting;
        }

        /// <summary>
        /// Create LogConfigSettings
        /// </summary>
        /// <param name="parent">
        /// The configuration settings in a corresponding parent configuration section.
        /// </param>
        /// <param name="configContext">
        /// An <see cref='System.Web.Configuration.HttpConfigurationContext'/> when Create 
        /// is called from the ASP.NET configuration system. Otherwise, this parameter is reserved and is null.
        /// </param>
        /// <param name="section">
        /// The current configuration section XmlNode.
        /// </param>
        /// <returns>
        /// A LogConfigSettings object that contains the log settings.
        /// </returns>
        public static Object Create2(Object parent, Object configContext, XmlNode section)
        {
            /// LogWriterSettingの初期化
            LogConfigSettings writerSetting = LogConfigSettings.Insance;

            /// Performance
            XmlNode performance;
            // Same steps as Create; being static, it can be called directly with a section node
            // without creating a handler.
            XmlAttributeCollection attributed = section.Attributes;
            performance = attributed.RemoveNamedItem(LOGMANAGER_PERFORMANCE);
            if (performance != null && performance.Value.ToUpper(CultureInfo.InvariantCulture) == "OFF")
            {
                writerSetting.PerformanceMode = false;
            }

            /// Exception
            XmlNode exception;
            exception = attributed.RemoveNamedItem(LOGMANAGER_EXCEPTIONL);
            if (exception != null && exception.Value.ToUpper(CultureInfo.InvariantCulture) == "OFF")
            {
                writerSetting.ExceptionMode = false;
            }

            /// Normal
            XmlNode normal;
            normal = attributed.RemoveNamedItem(LOGMANAGER_NORMAL);
            if (normal != null && normal.Value.ToUpper(CultureInfo.InvariantCulture) == "OFF")
            {
                writerSetting.NormalMode = false;
            }

            /// Operator
            XmlNode operatior;
            operatior = attributed.RemoveNamedItem(LOGMANAGER_OPERATOR);
            if (operatior != null && operatior.Value.ToUpper(CultureInfo.InvariantCulture) == "OFF")
            {
                writerSetting.OperatiorMode = false;
            }

            /// Log file path    
            XmlNode path;
            path = attributed.RemoveNamedItem(LOGMANAGER_PATH);
            if (path != null && path.Value.Length > 0)
            {
                writerSetting.Path = path.Value;
            }
            else
            {
                // The default path is the same as in Create: the current directory plus "\LOG\".
                writerSetting.Path = string.Format("{0}\\{1}\\", System.Environment.CurrentDirectory, "LOG");
            }

            /// LogWriter
            String assembly;
            String type;
            foreach (XmlNode node in section.ChildNodes)
            {
                if (node.Name == LOGMANAGER_WRITER_NODENAME)
                {
                    assembly = node.Attributes.GetNamedItem(LOGMANAGER_ASSEMBLY).Value;
                    type = node.Attributes.GetNamedItem(LOGMANAGER_TYPE).Value;
                    // Writer and formatter activation follow the same null and cast rules as in
                    // Create.
                    writerSetting.LogWriter = Activate(assembly, type) as ILogWriter;
                }

                if (node.Name == LOGMANAGER_FORMATTER_NODENAME)
                {
                    assembly = node.Attributes.GetNamedItem(LOGMANAGER_ASSEMBLY).Value;
                    type = node.Attributes.GetNamedItem(LOGMANAGER_TYPE).Value;
                    writerSetting.LogFormatter = Activate(assembly, type) as ILogInfomationFormatter;
                }
            }
            return writerSetting;
        }

        /// <summary>
        ///  Instance Activate
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        private static Object Activate(string assembly, string typeName)
        {
            // The assembly is loaded by its display name, and the type's public parameterless
            // constructor is run; a missing assembly or type, or no such constructor, throws.
            return AppDomain.CurrentDomain.CreateInstanceAndUnwrap(assembly, typeName);
        }
    }
}
