/*
 * Builds a table of menu items from XML configuration and fills each item's command and display
 * text from the node's attributes. ParseUnits walks the top-level nodes. A "Group" node can name
 * an assembly in the application DLL directory: the assembly is loaded, its IUnitHelper types are
 * instantiated, and then each child node becomes a ListMenuItem whose command is resolved in that
 * assembly. Any other node becomes a single item whose command is resolved through ReflectHelper.
 * Every item goes into one Hashtable keyed by item name, shared through MenuMap and the static Ins
 * instance.
 */
using System.Xml;
using Hmi.Core.Tool;
using Hmi.UI.Model;
using Hmi.Core;
using System;
using System.Reflection;
using static Hmi.Core.HMICore;
using Hmi.OBVITEC.View;

namespace Hmi.UI.Menu
{
    /// <summary>
    /// 按钮集合
    /// </summary>
    public class MenuCollect
    {
        /// <summary>
        /// Maps each item's Name to its ListMenuItem; ParseUnits is the only code here that adds to
        /// it.
        /// </summary>
        System.Collections.Hashtable ht = new System.Collections.Hashtable();
        /// <summary>
        /// Returns the live table itself, so later ParseUnits calls show up to callers, and callers
        /// can change it.
        /// </summary>
        public System.Collections.Hashtable MenuMap
        {
            get { return ht; }
        }

        public bool HasMenus
        {
            get
            {
                return ht.Count > 0;
            }
        }

        /// <summary>
        /// Created when the type initializes; the public constructor still allows other instances,
        /// each with its own empty table.
        /// </summary>
        static MenuCollect ins = new MenuCollect();
        public static MenuCollect Ins
        {
            get { return MenuCollect.ins; }
        }
        public MenuCollect() { }

        /// <summary>
        /// 初始化小功能模块实体，为需要初始化的菜单命令
        /// </summary>
        /// <param name="asm"></param>
        void InitUnitHelper(Assembly asm)
        {
            // A group without an "assembly" attribute passes null, so nothing is created.
            if (asm == null) return;
            Type[] types = asm.GetTypes();
            foreach (Type subtype in types)
            {
                // Interfaces and abstract classes are skipped; each remaining type needs a public
                // parameterless constructor for Activator.CreateInstance, or it throws
                // MissingMethodException.
                if (!subtype.IsAbstract && typeof(IUnitHelper).IsAssignableFrom(subtype))
                {
                    //实现IUnitHelper，具有模块初始化功能，创建实体
                    IUnitHelper helper = Activator.CreateInstance(subtype) as IUnitHelper;
                }
            }
        }

        /// <summary>
        /// 解析配置数据
        /// </summary>
        /// <param name="units"></param>
        public void ParseUnits(XmlNodeList units)
        {
            // Each top-level node gives either a group of items or one item, in document order.
            for (int i = 0; i < units.Count; i++)
            {
                if (units[i].Name == "Group")
                {
                    //说明是模块
                    /*
                     <Group  title="大模块名称" width="60" height="54" >
					    <Unit name="Press" title="压杆" namespace="DemoUnit" cmd="PressCmd" tips="启动压杆模块" icon="Plug"  />
				    </Group>
                     */
                    Assembly ass = null;
                    XmlNodeList models = units[i].ChildNodes;
                    // The "assembly" attribute is optional; without it ass stays null and the
                    // group's commands resolve through ReflectHelper.
                    if(units[i].Attributes["assembly"] != null)
                    {
                        var subAsm = units[i].Attributes["assembly"].InnerText;
                        // The directory and file name are joined by plain concatenation, so
                        // AppDllDir has to end with a path separator.
                        ass = Assembly.LoadFrom(UIHelper.Ins.Env.AppDllDir + subAsm);
                        // Helpers are created before any item of this group, so their constructors
                        // run before the group's commands are instantiated.
                        InitUnitHelper(ass);                        
                    }

                    for (int k = 0; k < models.Count; k++)
                    {
                        /*
                             <Unit name="Press" title="压杆" namespace="DemoUnit" cmd="PressCmd" tips="启动压杆模块" icon="Plug"  />
                         */
                        ListMenuItem item = new ListMenuItem();
                        #region//生成菜单
                        SetListMenuItem(item, models[k], ass);                        
                        #endregion
                        // Hashtable.Add throws on a name already present, which stops parsing;
                        // items added before that stay in the table.
                        ht.Add(item.Name, item);
                    }
                }
                else
                {
                    ListMenuItem item = new ListMenuItem();
                    #region//生成菜单
                    // A loose node has no assembly, so its command comes from ReflectHelper using
                    // its "namespace" and "cmd".
                    SetListMenuItem(item, units[i],null);                    
                    #endregion
                    ht.Add(item.Name, item);
                }
            }
        }

        /// <summary>
        /// A command is assigned only when both "cmd" and "namespace" are non-empty. Otherwise Cmd
        /// keeps the value it already has.
        /// </summary>
        protected void SetListMenuItem(ListMenuItem item, XmlNode node, Assembly ass = null)
        {
            #region//赋值命令实体
            if (node.Attributes["cmd"] != null && !string.IsNullOrEmpty(node.Attributes["cmd"].InnerText))
            {
                if (node.Attributes["namespace"] != null && !string.IsNullOrEmpty(node.Attributes["namespace"].InnerText))
                {
                    // With an assembly, "cmd" is looked up in that assembly, first qualified with the
                    // "namespace" text, then as given; a type that does not implement IMenuCommand
                    // gives a null Cmd.
                    if (ass==null)
                        item.Cmd = ReflectHelper.CreateInstance<Hmi.Frame.Comm.IMenuCommand>(node.Attributes["namespace"].InnerText, node.Attributes["cmd"].InnerText);
                    else
                        item.Cmd = (ass.CreateInstance(node.Attributes["namespace"].InnerText + "." + node.Attributes["cmd"].InnerText)
                            ?? ass.CreateInstance(node.Attributes["cmd"].InnerText)) as Hmi.Frame.Comm.IMenuCommand;
                }
            }
            #endregion
            #region//赋值
            // Each display attribute is copied as raw text only when present; an absent attribute
            // leaves the property unchanged, and an empty one sets an empty string.
            if (node.Attributes["icon"] != null)
                item.Icon = node.Attributes["icon"].InnerText;

            if (node.Attributes["shortkey"] != null)
                item.Shortkey = node.Attributes["shortkey"].InnerText;

            if (node.Attributes["title"] != null)
                item.Title = node.Attributes["title"].InnerText;

            if (node.Attributes["tips"] != null)
                item.Tips = node.Attributes["tips"].InnerText;

            // This name becomes the table key in ParseUnits, so it has to be unique across all
            // nodes parsed into the same instance.
            if (node.Attributes["name"] != null)
            {
                item.Name = node.Attributes["name"].InnerText;
            }
            if (node.Attributes["flag"] != null)
                item.Flag = node.Attributes["flag"].InnerText;
            if (node.Attributes["style"] != null)
                item.Style = node.Attributes["style"].InnerText;
            #endregion
        }

    }
}
