/*
 * Builds the navigation menu bar. The designer creates a MenuStripEx with fixed top items, and the
 * constructor then reads the embedded NavMenus.xml as a table and turns its rows into NavMenuItem
 * trees. Top items that received children are inserted into the strip, which callers get through
 * GetMenuStrip.
 */
using Hmi.BaseTool;
using Hmi.Core.UI.Menu;
using Hmi.Frame.Kit;
using Hmi.UI.Model;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class MenuStripView : UserControl
    {
        private Dictionary<string, NavMenuItem> navDic;

        private System.ComponentModel.IContainer components = null;
        private MenuStripEx navMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem navFile;
        private System.Windows.Forms.ToolStripMenuItem navEdit;
        private System.Windows.Forms.ToolStripMenuItem navParts;
        private System.Windows.Forms.ToolStripMenuItem navTool;
        private System.Windows.Forms.ToolStripMenuItem navScreen;
        private System.Windows.Forms.ToolStripMenuItem navHelper;
        private System.Windows.Forms.ToolStripMenuItem 工程视图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 属性视图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 输出框视图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工具箱视图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem navDraw;

        public MenuStripView()
        {
            // Must run first, because InitNavMenu inserts into navMenuStrip, which this call
            // creates.
            InitializeComponent();

            InitNavMenu();
        }



        public MenuStripEx GetMenuStrip()
        {
            return navMenuStrip;
        }

        /// <summary>
        /// 特定的数据结构,设置菜单项
        /// </summary>
        private void InitNavMenu()
        {
            var xml = EmbedResKit.Ins.GetXml(@"Resources/Xml/NavMenus.xml");

            var dt = DataUtils.XmlToDataTable(xml);

            navDic = new Dictionary<string, NavMenuItem>();

            foreach (DataRow item in dt.Rows)
            {
                // The table must have Name, DisplayName, Parent, Item1 and Item2 columns, or the
                // DataRow indexer throws.
                var name = item["Name"];
                var displayName = item["DisplayName"];
                var parent = item["Parent"];
                var item1 = item["Item1"];
                var item2 = item["Item2"];

                // A DBNull or empty Item1 skips the row, so a Name whose rows all lack Item1 gets
                // no top item.
                if (string.IsNullOrEmpty(item1.ToString()))
                    continue;

                var name1 = item1.ToString();

                var toolItem = new NavMenuItem
                {
                    Name = name1,

                    DisplayName = displayName.ToString(),
                };

                // Child keys are Item1 plus "2" and live in the same dictionary as the top items.
                var toolItem2 = new NavMenuItem
                {
                    Name = name1 + "2",

                    DisplayName = item2.ToString(),
                };

                // The first row for a Name decides its top item, and later rows with the same Name
                // only add children. Example: rows (navFile, New) then (navFile, Open) give one
                // top item shown with the first row's DisplayName that holds New2 and Open2.
                if (!navDic.ContainsKey(name.ToString()))
                {
                    navDic.Add(name.ToString(), toolItem);
                } 
                // If Item1 repeats, the first child keeps the key, but this row's new child is
                // still added below its top item.
                if (!navDic.ContainsKey(toolItem2.Name))
                {
                    navDic.Add(toolItem2.Name, toolItem2);
                }

                if (string.IsNullOrEmpty(parent.ToString()))
                {
                    navDic[name.ToString()].AddSubItemDrop(toolItem2);
                    continue;
                }

                navDic[name.ToString()].AddSubItemDrop(toolItem2);
            }


            foreach (var item in navDic)
            {
                // Child entries share navDic but normally have no children of their own. This
                // check therefore leaves only top items that got at least one child.
                if (item.Value.SubItems.Count == 0)
                {
                    continue;
                }

                navMenuStrip.InsertItem(item.Value.MenuItem);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.navMenuStrip = new MenuStripEx();
            this.navFile = new System.Windows.Forms.ToolStripMenuItem();
            this.navEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.navDraw = new System.Windows.Forms.ToolStripMenuItem();
            this.navParts = new System.Windows.Forms.ToolStripMenuItem();
            this.navScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.工程视图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.属性视图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.输出框视图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具箱视图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.navTool = new System.Windows.Forms.ToolStripMenuItem();
            this.navHelper = new System.Windows.Forms.ToolStripMenuItem();
            this.navMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // navMenuStrip
            // 
            this.navMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.navFile,
            this.navEdit,
            this.navDraw,
            this.navParts,
            this.navScreen,
            this.navTool,
            this.navHelper});
            this.navMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.navMenuStrip.Name = "navMenuStrip";
            this.navMenuStrip.Size = new System.Drawing.Size(800, 25);
            this.navMenuStrip.TabIndex = 0;
            // 
            // navFile
            // 
            this.navFile.Name = "navFile";
            this.navFile.Text = "文件";
            // 
            // navEdit
            // 
            this.navEdit.Name = "navEdit";
            this.navEdit.Text = "编辑";
            // 
            // navDraw
            // 
            this.navDraw.Name = "navDraw";
            this.navDraw.Text = "绘图";
            // 
            // navParts
            // 
            this.navParts.Name = "navParts";
            this.navParts.Text = "部件";
            // 
            // navScreen
            // 
            this.navScreen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.工程视图ToolStripMenuItem,
            this.属性视图ToolStripMenuItem,
            this.输出框视图ToolStripMenuItem,
            this.工具箱视图ToolStripMenuItem});
            this.navScreen.Name = "navScreen";
            this.navScreen.Text = "画面";
            // 
            // 工程视图ToolStripMenuItem
            // 
            this.工程视图ToolStripMenuItem.Name = "工程视图ToolStripMenuItem";
            this.工程视图ToolStripMenuItem.Text = "工程视图";
            // 
            // 属性视图ToolStripMenuItem
            // 
            this.属性视图ToolStripMenuItem.Name = "属性视图ToolStripMenuItem";
            this.属性视图ToolStripMenuItem.Text = "属性视图";
            // 
            // 输出框视图ToolStripMenuItem
            // 
            this.输出框视图ToolStripMenuItem.Name = "输出框视图ToolStripMenuItem";
            this.输出框视图ToolStripMenuItem.Text = "输出框视图";
            // 
            // 工具箱视图ToolStripMenuItem
            // 
            this.工具箱视图ToolStripMenuItem.Name = "工具箱视图ToolStripMenuItem";
            this.工具箱视图ToolStripMenuItem.Text = "工具箱视图";
            // 
            // navTool
            // 
            this.navTool.Name = "navTool";
            this.navTool.Text = "工具";
            // 
            // navHelper
            // 
            this.navHelper.Name = "navHelper";
            this.navHelper.Text = "帮助";
            // 
            // MenuStripView
            // 
            this.Controls.Add(this.navMenuStrip);
            this.Name = "MenuStripView";
            this.Size = new System.Drawing.Size(800, 25);
            this.navMenuStrip.ResumeLayout(false);
            this.navMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
