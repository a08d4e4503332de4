/*
 * Loads resource entries from an XML config file under the application root into a static list,
 * parsed lazily on first access of Reses. Each child of the root Resources element becomes a
 * ResourceItem holding its name, cnname and path attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Hmi.BaseTool;

namespace Hmi.UI.Forms.General.ResourceForm
{
    public class ResourceParse
    {
        /// <summary>
        /// Null until ParseResources runs; each call replaces it with a new list.
        /// </summary>
        private static List<ResourceItem> reses;

        public static List<ResourceItem> Reses
        {
            get
            {
                if (reses == null)
                {
                    ParseResources();
                }
                return reses;
            }
        }

        public static void ParseResources()
        {
            string path = HMIEnv.Ins.AppRootDir+"HMI\\Config\\ResourcesConfig\\Resources.xml";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // The reader skips comments and ignores DTDs, and no resolver is set, so external
            // entities are not fetched.
            XmlReaderSettings set = new XmlReaderSettings();
            set.IgnoreComments = true;
            set.DtdProcessing = DtdProcessing.Ignore;
            set.XmlResolver = null;
            XmlReader read = XmlReader.Create(path, set);
            doc.Load(read);
            read.Close();
            XmlNode node = doc.SelectSingleNode("Resources");
            reses = new List<ResourceItem>();
            int id = 0;
            foreach (XmlNode item in node.ChildNodes)
            {
                ResourceItem temp = new ResourceItem();
                // Every child must be an element, or this cast throws.
                XmlElement xe = (XmlElement)item;
                temp.Name = xe.GetAttribute("name").ToString();
                temp.CNName = xe.GetAttribute("cnname").ToString();
                temp.Path = xe.GetAttribute("path").ToString();
                // Names containing a backslash get Id -1 and don't use up a number: names A, B\C,
                // D get 0, -1, 1.
                temp.Id=temp.Name.Contains("\\")?-1:id++;
                reses.Add(temp);
            }
        }
    }
}
