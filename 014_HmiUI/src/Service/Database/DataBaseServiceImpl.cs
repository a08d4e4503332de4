using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Hmi.UI.Service.Database
{
    public class DataBaseServiceImpl : IDataBaseService
    {
        /// <summary>
        /// The commands the panel (the local device, 0) takes. hmi.db holds no command table; they
        /// are the system commands that the advance function dialog offers too, one value element
        /// each under /root/SystemCommands of HMI\Config\AdvanceFunctionConfig.xml. No file, no
        /// commands.
        /// </summary>
        public List<HMICommandItem> GetHMICommandList(int devId)
        {
            var list = new List<HMICommandItem>();
            string file = AppDomain.CurrentDomain.BaseDirectory + "\\HMI\\Config\\AdvanceFunctionConfig.xml";
            if (!File.Exists(file)) return list;
            var xml = new XmlDocument { XmlResolver = null };
            xml.Load(file);
            foreach (XmlNode value in xml.SelectNodes("/root/SystemCommands/value"))
                list.Add(new HMICommandItem { Name = value.InnerText, Cmd = value.InnerText });
            return list;
        }
    }
}
