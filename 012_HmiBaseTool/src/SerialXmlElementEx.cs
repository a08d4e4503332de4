using System;

namespace Hmi.BaseTool
{
    /// <summary>
    /// Marks a list property that XmlSerialHelper reads from ElementArrayNode/ElementNode child nodes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SerialXmlElementEx : Attribute
    {
        public string ElementArrayNode { get; set; }

        public string ElementNode { get; set; }
    }
}
