/*
 * Keeps one shared, synchronized table of default control configurations keyed by name. Configs
 * are registered through AddConfig, then filled from the Units section of an XML file, and later
 * looked up by a control's type. Registration has to come before loading, because LoadXml only
 * parses nodes whose name is already in the table.
 */
using System;
using System.Collections;
using DotNet.Utilities;
using System.Xml;
using Hmi.Units.ControlStyle;
using Hmi.BaseTool;

namespace Hmi.UI
{
    public class DefCtrlConfigManager
    {
        /// <summary>
        /// Keys are the registered names. GetUnitsDefConfig looks up type.Name, so an entry is only
        /// found when it was registered under the type's simple class name.
        /// </summary>
        Hashtable ht = Hashtable.Synchronized(new Hashtable());
        private static DefCtrlConfigManager ins = new DefCtrlConfigManager();

        public DefCtrlConfigManager()
        {
            
        }

        public static DefCtrlConfigManager Ins
        {
            get { return DefCtrlConfigManager.ins; }
        }

        public void AddConfig(string name, BaseDefCtrlConfig cnf)
        {
            // When a name is already present, the first config stays and the later one is silently
            // ignored.
            if (!ht.ContainsKey(name))
                ht.Add(name, cnf);
        }

        /// <summary>
        /// 初始化图元的属性配置管理
        /// </summary>
        public void InitConfig(string xmlPath)
        {
            // The xmlPath argument is not used; the file always comes from the environment's units
            // path. Each control kind's [ControlDefConfig] registers its default config first.
            ControlDefConfigAttribute.RegisterAll(typeof(DefCtrlConfigManager).Assembly, AddConfig);
            LoadXml(UIHelper.Ins.Env.AppUnitsXMLPath);
        }

        /// <summary>
        /// 获取指定控件的默认配置
        /// </summary>
        public BaseDefCtrlConfig GetUnitsDefConfig(Type type)
        {
            // Returns null when nothing is registered under the simple name; for example, a type
            // named Button with no "Button" entry gets null.
            if (ht.ContainsKey(type.Name))
            {
                return ht[type.Name] as BaseDefCtrlConfig;
            }
            return null;

        }

        /// <summary>
        /// 清除所有配置，重新初始化
        /// 在添加完图元或修改图元配置后，清除重新加载
        /// </summary>
        public void ClearAllConfig()
        {
            // Each config's contents are cleared, but the entries stay in the table and nothing is
            // reloaded here.
            foreach (var tmp in ht.Values)
            {
                if (tmp is BaseDefCtrlConfig)
                {
                    (tmp as BaseDefCtrlConfig).Clear();
                }
            }
        }

        /// <summary>
        /// 加载配置文件
        /// </summary>
        /// <param name="path">配置文件路径</param>
        private void LoadXml(string path)
        {
            XMLProcess xml = new XMLProcess(path);
            XmlNodeList nodes = xml.ReadAllChild("/Root/SysConfig/Units");
            // Emptied first, so a repeated load replaces the shape names rather than adding to
            // them.
            ConstValueBase.ShapeNameCollection.Clear();
            for (int i = 0; i < nodes.Count; i++)
            {
                // Only child elements named Default are read; any other node under Units is
                // skipped.
                if (nodes[i].Name == "Default")
                {
                    string name = nodes[i].Attributes["name"].Value;
                    string shapename = nodes[i].Attributes["alias"].Value;
                    string cn = LanguageHelper.Ins.GetValueFromText(nodes[i].Attributes["cnname"].Value.Trim());
                    // A node whose name has no registered config is neither parsed nor has its
                    // alias added to the shape names.
                    if (!string.IsNullOrEmpty(name) && ht.ContainsKey(name))
                    {
                        (ht[name] as BaseDefCtrlConfig).Parse(nodes[i]);
                        ConstValueBase.ShapeNameCollection.Add(shapename, cn);
                    }
                }
            }
        }
    }
}
