using System.Configuration;
using System.Xml;

namespace Taltero.FS2012.Common.Log
{
    /// <summary>
    /// The type App.config declares for the logManagement_2012 section. It keeps the section's raw
    /// XML, which LogManager and DefaultLogwriter read with GetRawXml and pass to
    /// LogManagerSectionHandler.Create2; Mono returns that XML only where the section sets it.
    /// </summary>
    public class LogManagementSection : ConfigurationSection
    {
        protected override void DeserializeSection(XmlReader reader)
        {
            reader.MoveToContent();
            SectionInformation.SetRawXml(reader.ReadOuterXml());
        }
    }
}
