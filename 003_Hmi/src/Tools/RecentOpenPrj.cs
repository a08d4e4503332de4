/*
 * Fills a menu item's drop-down with recently opened projects read from recentprj.bin in the
 * current directory; clicking an entry opens its path. Reading that list also prunes
 * Help\RecentProject.config under the startup folder, dropping entries whose directory no longer
 * exists.
 */
using Hmi.BaseTool;
using Hmi.Frame.Comm;
using Hmi.Frame.Kit;
using Hmi.Project;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Hmi.Tools
{
    public class RecentOpenPrj
    {
        public static void RecentPrj(string groupName, ToolStripMenuItem item)
        {
            // A null item is ignored before any file is read.
            if (item == null)
            {
                return;
            }

            var his = GetRecentPrjCs();

            LoadRecentPrjPath(item, his);

        }


        private static HisPrj GetRecentPrjCs()
        {
            HisPrj his = new HisPrj();
            var fileName = "recentprj.bin";
            var fullPath = Environment.CurrentDirectory;
            if (!Directory.Exists(fullPath))
            {
                Directory.CreateDirectory(fullPath);
            }
            var filePath = Path.Combine(fullPath, fileName);
            if (File.Exists(filePath))
            {
                // A missing file or a null result leaves the empty HisPrj in place, which gives an
                // empty drop-down. A stored object of another type makes the cast throw.
                var msg = DataCodecUtil.DeSerializeObject(filePath);

                if (msg != null)
                {
                    his = (HisPrj)msg;
                }
            }

            SetExsitRecentPrjPath();

            return his;
        }

        private static void LoadRecentPrjPath(ToolStripMenuItem item, HisPrj hisPrj)
        {
            // Cleared first so that repeated calls rebuild the list rather than append to it.
            item.DropDownItems.Clear();

            item.ToolTipText = LanguageHelper.Ins.GetValueFromText(item.ToolTipText);

            foreach (var prj in hisPrj)
            {
                var path = prj.Path;

                // The GUID suffix keeps item names unique even when two entries share a path.
                var tsmi = new ToolStripMenuItem(path)
                {
                    Name = item.Name + Guid.NewGuid(),
                };

                // path is declared inside the loop, so each handler opens its own entry's path.
                tsmi.Click += (sender, e) => { ProjectHelper.Ins.OpenProjectFromPath(path);};

                item.DropDownItems.Add(tsmi);
            }
        }

        /// <summary>
        /// 设置最近打开项目,移除不存在的路径
        /// </summary>
        private static void SetExsitRecentPrjPath()
        {
            var path = Path.Combine(Application.StartupPath, @"Help\RecentProject.config");

            if (!File.Exists(path))
                return;


            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(path);

            //获取文档的根节点  
            XmlNode root = doc.DocumentElement;

            var nodes = root.ChildNodes;
            // Walks backwards because removing a node shifts the indices in the live ChildNodes
            // list; going forwards would skip the node after each removal.
            for (int i = nodes.Count - 1; i > -1; i--)
            {
                var node =nodes.Item(i);

                if (Directory.Exists(node.InnerText))
                {
                    continue;
                }

                root.RemoveChild(node);
            }

            doc.Save(path);
        }
    }
}
