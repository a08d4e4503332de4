/*
 * One level of the menu tree: its path segment name, its child levels, and the menus registered
 * exactly at this level.
 */
using System.Collections.Generic;

namespace Hmi.Core.UI.Menu
{
    public class MenuTreeNode
    {
        public string Name;
        public List<MenuTreeNode> Nodes;
        public List<IMenu> Menus;
        public MenuTreeNode(string name)
        {
            this.Name = name;
            this.Nodes = new List<MenuTreeNode>();
            this.Menus = new List<IMenu>();
        }
    }
}
