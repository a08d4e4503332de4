/*
 * Loads a whole XML file into an XmlDocument when constructed and exposes the parsed tree through
 * Xmlcontent.
 */
using System;
using System.IO;
using System.Xml;

namespace Hmi.LabelImport.Analyzing
{
    public class XMLAnalyzing : IDisposable
    {
        public XmlDocument Xmlcontent;
        private StreamReader streamReader;

        public XMLAnalyzing(string path)
        {
            var xmldoc = new XmlDocument();
            // External DTDs and entities are not fetched during Load.
            xmldoc.XmlResolver = null;
            xmldoc.Load(path);
            Xmlcontent =  xmldoc;
        }

        public void Dispose()
        {
            streamReader?.Dispose();
        }
    }
}
