using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Hmi.Simulator
{
    /// <summary>
    /// The XML text of the port mapping dialogs' PortConfiguration.xml.
    /// </summary>
    public static class Tools
    {
        public static string Serialization<T>(T value)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            return writer.ToString();
        }

        /// <summary>
        /// null where the text is empty.
        /// </summary>
        public static List<string> Deserialization(string xml) => string.IsNullOrEmpty(xml) ? null : (List<string>)new XmlSerializer(typeof(List<string>)).Deserialize(new StringReader(xml));
    }
}
