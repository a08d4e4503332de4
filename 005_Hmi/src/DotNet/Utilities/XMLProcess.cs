using System.Xml;

namespace DotNet.Utilities
{
    /// <summary>
    /// Reads an XML file once and answers XPath queries on it.
    /// </summary>
    public class XMLProcess
    {
        private readonly XmlDocument doc = new XmlDocument();

        public XMLProcess(string path)
        {
            doc.Load(path);
        }

        /// <summary>
        /// The child nodes of the first node at xpath, comments left out; an empty list when no
        /// node is there.
        /// </summary>
        public XmlNodeList ReadAllChild(string xpath)
        {
            var node = doc.SelectSingleNode(xpath);
            return node == null ? doc.CreateElement("None").ChildNodes : node.SelectNodes("*");
        }
    }
}
