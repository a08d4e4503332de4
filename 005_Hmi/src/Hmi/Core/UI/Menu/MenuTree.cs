/*
 * Stores menus in a tree keyed by dotted paths below a nameless root, with each path segment
 * naming one level. AddNode walks the path and creates any missing levels, then attaches the menu
 * unless a menu with the same name is already there. EachIMenu visits the menus at a path and then
 * every menu below it, depth first.
 */
using System;

namespace Hmi.Core.UI.Menu
{
    public class MenuTree
    {
        #region 私有属性及方法
        private readonly MenuTreeNode root = new MenuTreeNode("");

        //增加菜单节点
        public bool AddNode(string path,IMenu menu)
        {
            // 找节点
            MenuTreeNode node = FindNode(path);

            // 当前没有此节点请插入
            if (node == null)
            {
                node = InsertNode(path);
                if (node == null)
                {
                    return false;
                }
            }

            // 节点下菜单列表是否有同名菜单
            // 无则新增，有则忽略
            for (int i=0;i<node.Menus.Count;++i)
            {
                // 发现同名直接OK
                if (node.Menus[i].Name == menu.Name)
                {
                    return true;
                }
            }

            // A duplicate name returns true without replacing, so the first menu registered under
            // a name at a path is the one kept.
            node.Menus.Add(menu);
            return true;
        }

        //遍历所有菜单
        public delegate void IMenuHandler(IMenu menu);
        /// <summary>
        /// For "sys.prj", the node's own menus are handled first, then each child's menus before
        /// that child's own children, in insertion order.
        /// </summary>
        public void EachIMenu(string path,IMenuHandler menuHD)
        {
            MenuTreeNode node =  FindNode(path);
            if (node == null)
            {
                return ;
            }
            //先处理直接菜单
            foreach (IMenu menu in node.Menus)
            {
                menuHD(menu);
            }
            //再处理子菜单
            EacheIMenuBySubNodes(node, menuHD);
        }

        //遍历子菜单
        private void EacheIMenuBySubNodes(MenuTreeNode node, IMenuHandler menuHD)
        {
            foreach(MenuTreeNode subnode in node.Nodes)
            {
                foreach (IMenu menu in subnode.Menus)
                {
                    menuHD(menu);
                }

                EacheIMenuBySubNodes(subnode, menuHD);
            }
        }


        #region 辅助方法
        MenuTreeNode AddNewNode(MenuTreeNode parent, string name)
        {
            MenuTreeNode node = new MenuTreeNode(name);
            parent.Nodes.Add(node);
            return node;
        }

        //查找单层子节点
        MenuTreeNode FindNode(MenuTreeNode node,string name)
        {
            // Compares names exactly and returns the first match among the direct children only.
            if (node == null || node.Nodes.Count == 0)
                return null;

            for (int i=0;i<node.Nodes.Count;++i)
            {
                if (node.Nodes[i].Name == name)
                {
                    return node.Nodes[i];
                }
            }
            //其子节点不存在指定名称的节点
            return null;
        }

        //查找以数组分语NODE
        MenuTreeNode FindNode(string path)
        {
            // For "sys.prj.run" the segments are sys, prj and run, each searched among the
            // previous node's children; one missing segment makes the whole lookup null.
            string[] paths = path.Split('.');
            MenuTreeNode node = root;
            for (int i=0;i<paths.Length;++i)
            {
                node = FindNode(node, paths[i]);
                if (node == null)
                {
                    //对应节点没找到
                    return null;
                }
            }

            return node;
        }

        MenuTreeNode InsertNode(string path)
        {
            string[] paths = path.Split('.');
            MenuTreeNode node = root,parent=root;
            for (int i=0;i<paths.Length;++i)
            {
                // Reuses existing levels and creates only the missing ones, so inserting
                // "sys.prj.run" after "sys.prj" adds just the run node under prj.
                node = FindNode(node, paths[i]);
                if (node == null)
                {
                    node = AddNewNode(parent, paths[i]);
                }

                parent = node;
            }

            return node;
        }
        #endregion
        #endregion
    }
}
