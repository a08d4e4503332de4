/*
 * Runs XPath queries against a document whose elements sit in one fixed namespace. Unless the
 * caller passes its own namespace manager, each step of the path gets a namespace prefix
 * automatically.
 */
using System.Xml;

namespace Hmi.BaseTool
{
    public static class XmlDocumentExtend
    {
        public static XmlNodeList SelectNodesWithManager(this XmlDocument xml, string node, XmlNamespaceManager manager = null, string nameSpace = "nsUrl")
        {
            XmlNodeList xNodeList;
            if (null == manager)
            {
                // The Namespaces
                XmlNameTable nt = xml.NameTable;
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(nt);
                nsmgr.AddNamespace(nameSpace, "http://www.vendor.example");
                // Every '/' gets the prefix after it, e.g. "/Root/Item" becomes
                // "/nsUrl:Root/nsUrl:Item"; a first step without a leading slash stays unprefixed.
                var xNode = node.Replace("/", "/" + nameSpace + ":");
                xNodeList = xml.SelectNodes(xNode, nsmgr);
            }
            else
            {
                // With a caller's manager the path is used as given, so it must carry its own
                // prefixes.
                xNodeList = xml.SelectNodes(node, manager);
            }

            return xNodeList;
        }

        public static XmlNode SingleNodeWithManager(this XmlDocument xml, string node, XmlNamespaceManager manager = null, string nameSpace = "nsUrl")
        {
            XmlNode xNode;
            if (null == manager)
            {
                // The Namespaces
                XmlNameTable nt = xml.NameTable;
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(nt);
                nsmgr.AddNamespace(nameSpace, "http://www.vendor.example");
                var xpath = node.Replace("/", "/" + nameSpace + ":");
                xNode = xml.SelectSingleNode(xpath, nsmgr);
            }
            else
            {
                xNode = xml.SelectSingleNode(node, manager);
            }

            return xNode;
        }
    }
}
