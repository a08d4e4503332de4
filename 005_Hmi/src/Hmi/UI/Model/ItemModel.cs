/*
 * Models menu, navigation and toolbar entries read from XML. BaseMenuItem.Parse copies an
 * element's attributes into its fields. It translates the title and tips through LanguageHelper
 * and creates the item's IMenuCommand by reflection. The derived classes add child lists so items
 * form trees. NavMenuItem turns its tree into a WinForms ToolStripMenuItem, while NavMenus,
 * ToolMenus and ToolMenusGroup only hold lists of items.
 */
using Hmi.Frame.Comm;
using System.Collections.Generic;
using System.Xml;
using Hmi.BaseTool;
using Hmi.Core.Tool;

namespace Hmi.UI.Model
{
    public class BaseMenuItem
    {
        public string Name = null;
        public string Title;
        public string Tips;
        public string Shortkey;
        public string Icon;
        /// <summary>
        /// / 分组名称，如果是菜单就是视图(加项去打开)，其他的地方可以自己定义的
        /// </summary>
        public string Flag;
        public string Style;
        public string Group;
        /// <summary>
        /// Not filled by Parse; starts as an empty list.
        /// </summary>
        public List<string> Images = new List<string>();
        /// <summary>
        /// Stays null unless the XML gives both a non-empty cmd and a non-empty namespace
        /// attribute.
        /// </summary>
        public IMenuCommand Cmd = null;

        /// <summary>
        /// /解析xml
        /// </summary>
        /// <param name="node"></param>
        public void Parse(XmlNode node, System.Reflection.Assembly assembly = null)
        {
            // node.Attributes is null for anything but an element node, so node must be an
            // element; any attribute absent from it leaves its field unchanged.
            if (node.Attributes["cmd"] != null && !string.IsNullOrEmpty(node.Attributes["cmd"].InnerText)
                && node.Attributes["namespace"] != null && !string.IsNullOrEmpty(node.Attributes["namespace"].InnerText))
            {
                if (assembly == null)
                {
                    // Without an assembly, the namespace and class name are passed to
                    // ReflectHelper.CreateInstance.
                    Cmd = ReflectHelper.CreateInstance<IMenuCommand>(node.Attributes["namespace"].InnerText, node.Attributes["cmd"].InnerText);
                }
                else   //允许插件通讯的类的类名相同， 且名称空间也相同比如：HMIProgram.InitPlugin.InitCommIopLinkandOtherCommand
                       //类名 ：InitCommIopLinkandOtherCommand
                       //名称空间：HMIProgram.InitPlugin   一定要加上这个，如果不加上这两个dll中这个类就没办法区分了。获取到的只是databaseDev这个.dll中的 。通讯.dll中的类就获取不到了
                       //但是在方法执行的时候可以执行通讯和非通讯的两个类（databaseDev  和  通讯这个.dll）
                {
                    // The "cmd" text is looked up in the given assembly, first qualified with the
                    // "namespace" text, then as given.
                    // Assembly.CreateInstance needs the full type name and gives null when the
                    // type is not found, and the cast gives null when the type is not an
                    // IMenuCommand.
                    Cmd = (assembly.CreateInstance(node.Attributes["namespace"].InnerText + "." + node.Attributes["cmd"].InnerText)
                        ?? assembly.CreateInstance(node.Attributes["cmd"].InnerText)) as IMenuCommand;
                }
            }

            if (node.Attributes["icon"] != null)
            {
                Icon = node.Attributes["icon"].InnerText;
            }

            if (node.Attributes["shortkey"] != null)
            {
                Shortkey = node.Attributes["shortkey"].InnerText;
            }

            if (node.Attributes["title"] != null)
            {
                Title = node.Attributes["title"].InnerText;
            }
            // Runs even without a title attribute, so Title, possibly null, goes through
            // LanguageHelper on every parse; Tips is translated only when present.
            Title = Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(Title);

            if (node.Attributes["tips"] != null)
            {
                Tips = node.Attributes["tips"].InnerText;
                Tips = Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText(Tips);
            }

            if (node.Attributes["name"] != null)
            {
                Name = node.Attributes["name"].InnerText;
            }

            if (node.Attributes["flag"] != null)
            {
                Flag = node.Attributes["flag"].InnerText;
            }



            if (node.Attributes["style"] != null)
            {
                Style = node.Attributes["style"].InnerText;
            }

            if (node.Attributes["group"] != null)
            {
                Group = node.Attributes["group"].InnerText;
            }
        }
    }

    public class ListMenuItem : BaseMenuItem
    {
        public List<ListMenuItem> Items = new List<ListMenuItem>();
    }

    /// <summary>
    /// A separate flat holder with lowercase fields; it does not derive from BaseMenuItem, so Parse
    /// cannot fill it.
    /// </summary>
    public class MenuItemBase
    {
        public string name;
        public string title;
        public string icon;
        public IMenuCommand cmd;
    }

    /// <summary>
    /// 左侧的导航菜单项目
    /// </summary>
    public class NavMenuItem : ListMenuItem
    {
        public string DisplayName;

        /// <summary>
        /// The children shown by MenuItem, kept apart from the inherited Items list.
        /// </summary>
        public List<NavMenuItem> SubItems = new List<NavMenuItem>();

        /// <summary>
        /// Appends to SubItems, the list MenuItem reads; duplicates are kept.
        /// </summary>
        public void AddSubItemDrop(NavMenuItem item)
        {
            SubItems.Add(item);
        }

        /// <summary>
        /// A menu item showing DisplayName, with one drop-down item per sub item.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem MenuItem
        {
            get
            {
                // A new menu tree is built on each read, so two reads give two separate controls;
                // the text is DisplayName translated through LanguageHelper.
                var menu = new System.Windows.Forms.ToolStripMenuItem(LanguageHelper.Ins.GetValueFromText(DisplayName)) { Name = Name };
                foreach (var sub in SubItems)
                    menu.DropDownItems.Add(sub.MenuItem);
                return menu;
            }
        }
    }

    public class NavMenus
    {
        public List<NavMenuItem> menus = new List<NavMenuItem>();
    }

    /// <summary>
    /// 工具栏菜单
    /// </summary>
    public class ToolMenuItem : ListMenuItem
    {
        public int Order;
        /// <summary>
        /// A separate list from the inherited Items; nothing here keeps the two in step.
        /// </summary>
        public List<ToolMenuItem> items = new List<ToolMenuItem>();
    }

    public class ToolMenus
    {
        public List<ToolMenuItem> menus = new List<ToolMenuItem>();
    }

    public class ToolMenusGroup
    {
        public string name;
        public int order;
        /// <summary>
        /// Unlike the other lists, this one is not initialized, so it is null until assigned.
        /// </summary>
        public List<ToolMenuItem> items;
    }
}
