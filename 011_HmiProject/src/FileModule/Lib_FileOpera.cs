using System.Xml;

namespace FileModule
{
    /// <summary>
    /// Operations on the simulator's xml data files.
    /// </summary>
    public static class Lib_FileOpera
    {
        /// <summary>
        /// Removes every node that xpath selects and saves the file; a missing file is left alone.
        /// </summary>
        public static void ClearXmlNode(string path, string xpath)
        {
            if (!System.IO.File.Exists(path))
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlNode node in doc.SelectNodes(xpath))
                node.ParentNode.RemoveChild(node);
            doc.Save(path);
        }
    }
}
