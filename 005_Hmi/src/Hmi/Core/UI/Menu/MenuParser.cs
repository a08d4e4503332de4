/*
 * Builds menus, toolbars and toolbox groups from an XML layout file that is opened at
 * construction. ParseMenus first loads the definitions under /Root/Parts/Menus (Unit nodes and the
 * children of Group nodes) into ht, keyed by name. Later parsers walk the Relation sections and
 * resolve each child's id attribute, minus its first character, against that table. Each resolved
 * definition becomes a WinForms item with text, icon, shortcut and the definition's command as its
 * handler, and it is registered with MenuMgr under its group. Init runs ParseMenus before
 * ParseObvitecToolUints; the other public parsers resolve no Unit entries unless ParseMenus has
 * already run.
 */
using Hmi.UI.Model;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using Hmi.OBVITEC.View;
using Hmi.Core.Services.Images;
using Hmi.BaseTool;
using Hmi.Frame.Comm;
using System.Collections;
using Hmi.Core.Tool;

namespace Hmi.Core.UI.Menu
{
    /// <summary>
    /// 菜单解析
    /// 7.1.5字体名称和大小能正常调用
    /// 6.10增加菜单图标，选中状态图片
    /// </summary>
    public class MenuParser
    {
        public delegate void MenuHandler(BaseMenuItem item);
        /// <summary>
        /// 菜单xml处理 8.23修改菜单xml
        /// </summary>
        private XMLProcess xml;

        /// <summary>
        /// Shared instance. The constructor reads the XML path from HMIBaseTool.Ins.Env, so that
        /// environment must be set up before this class is first used.
        /// </summary>
        public static MenuParser Ins = new MenuParser();

        /// <summary>
        /// Menu definitions keyed by BaseMenuItem.Name; the first definition for a name wins and
        /// later duplicates are dropped.
        /// </summary>
        private Hashtable ht = new Hashtable();

        /// <summary>
        /// 组态视图中工具栏
        /// </summary>
        private List<ToolStrip> workBetchtoolStrip;

        public ObvitecView AssignObvitec {
            get;
            set;
        }

        /// <summary>
        /// Dock window titles, translated through LanguageHelper when the parser is created;
        /// SetToolStripMenuItem compares item titles against this list.
        /// </summary>
        public List<string> DockFrms = new List<string> { "工程树", "控件窗口", "地址预览", "大纲", "属性", "输出窗口" }.ConvertAll(LanguageHelper.Ins.GetValueFromText);

        /// <summary>
        /// Items whose title was found in DockFrms, keyed by title; a menu built again replaces
        /// them.
        /// </summary>
        public Dictionary<string, ToolStripMenuItem> ViewMenu = new Dictionary<string, ToolStripMenuItem>();
        public MenuParser()
        {
            // Only opens the layout file; nothing is parsed until Init or one of the public parse
            // methods runs.
            xml = new XMLProcess(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
        }


        /// <summary>
        /// 组态视图中工具栏
        /// </summary>
        public List<ToolStrip> WorkBetchtoolStrip {
            get {
                // Creates an empty list on first read, so the getter never returns null, even
                // before Init or after null is assigned.
                if (workBetchtoolStrip == null) {
                    workBetchtoolStrip = new List<ToolStrip>();
                }
                return workBetchtoolStrip;
            }
            set { workBetchtoolStrip = value; }
        }

        /// <summary>
        /// 菜单初始化
        /// </summary>
        public void Init()
        {
            // Order matters: ParseObvitecToolUints resolves ids against ht, which ParseMenus fills.
            ParseMenus();
            workBetchtoolStrip = ParseObvitecToolUints();
        }

        #region 布局解析
        /// <summary>
        /// 菜单集合解析
        /// </summary>
        private void ParseMenus()
        {
            // Only Group and Unit children are handled, and every child of a Group is parsed as a
            // definition, one level deep.
            XmlNodeList nodes = xml.ReadAllChild("/Root/Parts/Menus");
            for (int i = 0; i < nodes.Count; i++) {
                if (nodes[i].Name == "Group") {
                    for (int j = 0; j < nodes[i].ChildNodes.Count; j++) {
                        BaseMenuItem menu = new BaseMenuItem();
                        menu.Parse(nodes[i].ChildNodes[j], null);
                        // A duplicate name keeps the first definition.
                        if (!ht.ContainsKey(menu.Name))
                            ht.Add(menu.Name, menu);
                    }
                } else if (nodes[i].Name == "Unit") {
                    BaseMenuItem menu = new BaseMenuItem();
                    menu.Parse(nodes[i], null);
                    if (!ht.ContainsKey(menu.Name))
                        ht.Add(menu.Name, menu);
                }
            }
        }

        /// <summary>
        /// 组菜单
        /// </summary>
        private void ParseRelation() {
            ParseNavGroup();
        }

        /// <summary>
        /// 解析ToolStripMenuItem
        /// </summary>
        /// <param name="item"></param>
        /// <param name="node"></param>
        private void SetToolStripMenuItem(ToolStripMenuItem item,XmlNode node) {
            // GroupItem nodes take their name and translated title directly from attributes; a
            // missing name or title attribute throws on InnerText.
            if (node.Name == "GroupItem") {
                item.Name = node.Attributes["name"].InnerText;
                item.Text = LanguageHelper.Ins.GetValueFromText(node.Attributes["title"].InnerText);
                if (node.Attributes["icon"] != null) {
                    string path = node.Attributes["icon"].InnerText;
                    item.Image = HMIService.Resource.GetIcon(path);
                }

            } else if (node.Name == "Unit") {
                // Unit ids are looked up in ht after GetId strips the first character; a missing
                // or unknown id leaves the item without text, image or handler and unregistered.
                string value = GetId(node.Attributes["id"]?.InnerText);
                if (!string.IsNullOrEmpty(value) && ht.ContainsKey(value)) {
                    BaseMenuItem menu = ht[value] as BaseMenuItem;
                    item.Name = menu.Name;

                    item.Text = menu.Title;
                    if (DockFrms.Contains(item.Text))
                    {
                        ViewMenu[item.Text] = item;
                        // Dock window items start checked.
                        item.Checked = true;
                    }
                    item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    // ObvitecUnit icons are loaded with GetPic and all others with GetIcon.
                    if (menu.Flag == "ObvitecUnit")
                    {
                        item.Image = HMIService.Resource.GetPic(menu.Icon);
                    }
                    else
                    {
                        item.Image = HMIService.Resource.GetIcon(menu.Icon);
                    }
                    if (!string.IsNullOrEmpty(menu.Shortkey)) {
                        // Shortkey is split on '+'. A single part such as "F5" is parsed as a Keys
                        // name. With two parts only the second is parsed and Control is always the
                        // modifier, so "Shift+S" still becomes Ctrl+S. Parts that fail to parse,
                        // or three or more parts, leave no shortcut.
                        string[] keys = menu.Shortkey.Split('+');
                        if (keys.Length == 1) {
                            Keys key;
                            if (Enum.TryParse(keys[0], out key)) {
                                item.ShortcutKeys = key;
                            }
                        } else if (keys.Length == 2) {
                            Keys key1;
                            if (Enum.TryParse(keys[1], out key1)) {
                                item.ShortcutKeys = System.Windows.Forms.Keys.Control | key1;
                            }
                        }

                    }
                    
                    if (menu.Cmd != null) {
                        // A definition without a command gives an item with no click handler.
                        item.Click += new System.EventHandler(menu.Cmd.MenuClick);
                    }
                    // Registers the item under the definition's group; the as-cast yields null
                    // unless the item implements IMenu.
                    MenuMgr.Add(menu.Group, item as IMenu);
                }
                
            }
            
        }

        /// <summary>
        /// 初始化菜单
        /// </summary>
        private void InitMenuItem(ToolStripMenuItem parent, XmlNodeList nodes) {
            // Recursive: each GroupItem gets a drop-down built from its own child nodes, so
            // nesting depth follows the XML. An id whose text after the first character is
            // "Separator" becomes a separator.
            for (int j = 0; j < nodes.Count; j++) {
                string menuID =GetId(nodes[j].Attributes["id"]?.InnerText);
                if (menuID == "Separator") {
                    parent.DropDownItems.Add(new ToolStripSeparator());
                } else {
                    // Any other node is still added, even when SetToolStripMenuItem resolves
                    // nothing for it.
                    ToolStripMenuItem child = MenuFactory.NewMenuItem();
                    SetToolStripMenuItem(child, nodes[j]);
                    if (nodes[j].Name == "GroupItem") {
                        InitMenuItem(child, nodes[j].ChildNodes);
                    }
                    parent.DropDownItems.Add(child);
                }
            }
        }

        /// <summary>
        /// 导航菜单
        /// </summary>
        public Dictionary<string, ToolStripMenuItem> ParseNavGroup() {
            // Each Group under NavGroup becomes one top-level item keyed by its name attribute,
            // and this method sets only its drop-down items, not its text. A repeated group name
            // throws from Dictionary.Add.
            Dictionary<string, ToolStripMenuItem> result = new Dictionary<string, ToolStripMenuItem>();
            XmlNodeList nodes = xml.ReadAllChild("/Root/Parts/Relation/NavGroup");
            for (int i = 0; i < nodes.Count; i++) {
                if (nodes[i].Name == "Group") {
                    XmlNodeList list = nodes[i].ChildNodes;
                    ToolStripMenuItem item = MenuFactory.NewMenuItem();
                    string text = nodes[i].Attributes["name"].InnerText;
                    result.Add(text, item);
                    InitMenuItem(item, list);
                }
            }
            return result;
        }

        private string GetId(string id) {
            if (string.IsNullOrEmpty(id)) {
                return string.Empty;
            }
            return id.Substring(1);
        }

        /// <summary>
        /// 创建ToolStripItem
        /// </summary>
        /// <param name="node"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        private ToolStripItem NewToolStripItem(XmlNode node, int w = 24, int h = 24) {
            // Only Unit nodes produce items. Other nodes and ids not found in ht return null,
            // which both toolbar parsers skip.
            if (node.Name != "Unit") {
                return null;
            }
            string id = GetId(node.Attributes["id"]?.InnerText);

            if (id == "Separator") {
                return new ToolStripSeparator();
            }
            if (!string.IsNullOrEmpty(id) && ht.ContainsKey(id)) {
                BaseMenuItem menu = ht[id] as BaseMenuItem;
                ToolStripItem item = null;
                // Some names get special controls: FontName lists the keys of
                // Tool.FontManager.SysFonts, FontSize, State and Langs get number lists, and the
                // two Signal names become narrow right-aligned labels.
                switch (menu.Name) {
                    case "FontName":
                        item = MenuFactory.ComboBoxStripItem();
                        XJToolStripComboBox comboBoxName = item as XJToolStripComboBox;
                        comboBoxName.ComboBox.DataSource = Tool.FontManager.SysFonts.Keys.ToList();
                        comboBoxName.ComboBox.DropDownWidth = Tool.FontManager.MaxWidth;
                        break;
                    case "FontSize":
                        item = MenuFactory.ComboBoxStripItem();
                        item.Width = 50;
                        XJToolStripComboBox comboBoxSize = item as XJToolStripComboBox;
                        // Range(4, 60) yields 60 sizes, 4 through 63.
                        comboBoxSize.ComboBox.DataSource = Enumerable.Range(4, 60).ToList<int>();
                        break;
                    case "State":
                        item = MenuFactory.ComboBoxStripItem();
                        item.Width = 50;
                        XJToolStripComboBox comboBoxState = item as XJToolStripComboBox;
                        // 256 values, 0 through 255.
                        comboBoxState.ComboBox.DataSource = Enumerable.Range(0, 256).ToList<int>();
                        break;
                    case "Langs":
                        item = MenuFactory.ComboBoxStripItem();
                        item.Width = 50;
                        XJToolStripComboBox comboBoxLangs = item as XJToolStripComboBox;
                        // Language numbers 1 through 8.
                        comboBoxLangs.ComboBox.DataSource = Enumerable.Range(1, 8).ToList<int>();
                        break;
                    case "StateSignal":
                    case "LangsSignal":
                        item = MenuFactory.LabelStripItem();
                        item.Width = 20;
                        item.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        break;
                    default:
                        item = MenuFactory.NewStripItem();
                        break;
                }
                item.Name = menu.Name;
                item.Text = menu.Title;
                if (!string.IsNullOrEmpty(menu.Icon)) {
                    // Icons are requested at w by h, which is 24 by 24 unless the caller passes
                    // other sizes.
                    item.Image = HMIService.Resource.GetIcon(menu.Icon, w, h);
                }
                
                if (menu.Cmd != null) {
                    // Combo boxes run the command when their drop-down closes rather than on
                    // click.
                    if (item is XJToolStripComboBox) {
                        XJToolStripComboBox box = item as XJToolStripComboBox;
                        box.DropDownClosed += menu.Cmd.MenuClick;
                    } else {
                        item.Click += menu.Cmd.MenuClick;
                    }
                }
                MenuMgr.Add(menu.Group, item as IMenu);
                return item;
            }

            return null;

        }

        /// <summary>
        /// 解析ToolStrip，假定只有一级
        /// </summary>
        /// <returns></returns>
        public List<ToolStripEx> ParseToolStrip() {
            // Builds one ToolStripEx per Group under MainMenuToolUnitsGroup; only the group named
            // Font uses the system renderer and gets a Name.
            List<ToolStripEx> strip = new List<ToolStripEx>();
            XmlNodeList nodes = xml.ReadAllChild("/Root/Parts/Relation/MainMenuToolUnitsGroup");
            for (int i = 0; i < nodes.Count; i++) {
                if (nodes[i].Name == "Group") {
                    ToolStripEx ts = new ToolStripEx();
                    ts.GripStyle = ToolStripGripStyle.Hidden;
                    if (nodes[i].Attributes["name"]?.InnerText == "Font") {
                        ts.RenderMode = ToolStripRenderMode.System;
                        ts.Name = "Font";
                    }
                    XmlNodeList childNodes = nodes[i].ChildNodes;
                    for (int j = 0; j < childNodes.Count; j++) {
                        // Items show 24 by 24 icons above their text; FontSignal is switched to
                        // image only, with automatic sizing turned off.
                        ToolStripItem item = NewToolStripItem(childNodes[j]);
                        if (item != null) {
                            item.Font = new System.Drawing.Font("微软雅黑", 9);
                            item.ForeColor = System.Drawing.ColorTranslator.FromHtml("#424242");
                            item.ImageScaling = ToolStripItemImageScaling.None;
                            item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                            item.TextImageRelation = TextImageRelation.ImageAboveText;

                            if (item.Name == "FontSignal")
                            {
                                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                                item.AutoSize = false;
                            }
                            ts.Items.Add(item);
                        }
                    }
                    strip.Add(ts);
                }
            }
            return strip;
        }

        /// <summary>
        /// 添加工具栏组态状态和语言
        /// </summary>
        /// <returns></returns>
        public ToolStrip ParseStateAndLangsStrip()
        {
            // Builds a fixed 165 by 57 flow-layout strip: four state buttons S0 to S3 with a
            // number box, then four language buttons L1 to L4 with a number box.
            ToolStrip ts = new ToolStrip
            {
                AutoSize = false,
                Dock = DockStyle.None,
                LayoutStyle = ToolStripLayoutStyle.Flow,
                RenderMode = ToolStripRenderMode.System,
                Size = new System.Drawing.Size(165, 57)
            };
            // Both commands are created by reflection from the Hmi.UI assembly, and one instance
            // serves all the state controls.
            IMenuCommand stateChangedCmd = ReflectHelper.CreateInstance<IMenuCommand>("Hmi.UI", "Hmi.UI.Menu.Edit.StateChangedCmd");
            for (int i = 0; i < 4; i++)
            {
                ToolStripButton btn = new ToolStripButton
                {
                    AutoSize = false,
                    DisplayStyle = ToolStripItemDisplayStyle.Text,
                    Size = new System.Drawing.Size(26, 25),
                    Margin = new Padding(0),
                    Name = "btnS" + i,
                    Text = "S" + i
                };
                // S0 starts checked; nothing in this method changes check states after a click.
                if (i == 0)
                {
                    btn.Checked = true;
                    btn.CheckState = CheckState.Checked;
                }
                btn.Click += stateChangedCmd.MenuClick;
                ts.Items.Add(btn);
            }
            NumericUpDown updown = new NumericUpDown
            {
                Font = new System.Drawing.Font("微软雅黑", 9f),
                Width = 60
            };
            // The number box shares the buttons' handler, so MenuClick receives either a
            // ToolStripButton or a NumericUpDown as sender.
            updown.ValueChanged += stateChangedCmd.MenuClick;
            ToolStripControlHost host = new ToolStripControlHost(updown)
            {
                Anchor = AnchorStyles.Left,
                AutoSize = false
            };
            ts.Items.Add(host);
            IMenuCommand langsChangedCmd = ReflectHelper.CreateInstance<IMenuCommand>("Hmi.UI", "Hmi.UI.Menu.Edit.LangsChangedCmd");
            for (int i = 1; i <= 4; i++)
            {
                ToolStripButton btn = new ToolStripButton
                {
                    AutoSize = false,
                    DisplayStyle = ToolStripItemDisplayStyle.Text,
                    Size = new System.Drawing.Size(26, 25),
                    Margin = new Padding(0),
                    Name = "btnL" + i,
                    Text = "L" + i
                };
                if (i == 1)
                {
                    btn.Checked = true;
                    btn.CheckState = CheckState.Checked;
                }
                btn.Click += langsChangedCmd.MenuClick;
                ts.Items.Add(btn);
            }
            // Minimum 1 lines up with the language buttons starting at L1, while the state box
            // keeps the NumericUpDown default minimum of 0.
            updown = new NumericUpDown
            {
                Font = new System.Drawing.Font("微软雅黑", 9f),
                Minimum = 1,
                Width = 60
            };
            updown.ValueChanged += langsChangedCmd.MenuClick;
            host = new ToolStripControlHost(updown)
            {
                Anchor = AnchorStyles.Left,
                AutoSize = false
            };
            ts.Items.Add(host);
            return ts;
        }


        /// <summary>
        /// 解析工具条工具集合，目前设计为工具条Group节点下包含工具栏集合
        /// </summary>
        /// <returns></returns>
        public List<ToolStrip> ParseObvitecToolUints() {
            // Builds one plain ToolStrip per Group under ToolUintsGroup, with 16 by 16 image-only
            // items.
            List<ToolStrip> strip = new List<ToolStrip>();
            XmlNodeList nodes = xml.ReadAllChild("/Root/Parts/Relation/ToolUintsGroup");
            for (int i = 0; i < nodes.Count; i++) {
                if (nodes[i].Name == "Group") {
                    ToolStrip ts = new ToolStrip();
                    ts.GripStyle = ToolStripGripStyle.Hidden;
                    ts.RenderMode = ToolStripRenderMode.System;
                    XmlNodeList childNodes = nodes[i].ChildNodes;
                    for (int j = 0; j < childNodes.Count; j++) {
                        ToolStripItem item = NewToolStripItem(childNodes[j], 16, 16);
                        if (item != null) {
                            item.ImageScaling = ToolStripItemImageScaling.None;
                            item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                            item.Font = new System.Drawing.Font("微软雅黑", 10);
                            item.ForeColor = System.Drawing.ColorTranslator.FromHtml("#424242");
                            item.Margin = new Padding(0, 3, 8, 1);
                            ts.Items.Add(item);
                        }
                    }
                    // An empty group is still added, but hidden, so the list has one strip per
                    // Group node.
                    if (ts.Items.Count == 0)
                    {
                        ts.Visible = false;
                    }
                    strip.Add(ts);
                }
            }
            return strip;
        }

        /// <summary>
        /// 解析工具箱菜单
        /// </summary>
        /// <returns></returns>
        public List<ToolMenuItem> ParseToolBoxMenuItems() {
            // Each Group becomes a ToolMenuItem with a translated name and an integer order; a
            // missing name or order attribute, or an order that is not a number, throws.
            List<ToolMenuItem> groups = new List<ToolMenuItem>();
            XmlNodeList nodes = xml.ReadAllChild("/Root/Parts/Relation/ToolBoxGroup");
            for (int i = 0; i < nodes.Count; i++) {
                if (nodes[i].Name == "Group") {
                    ToolMenuItem group = new ToolMenuItem();
                    group.Name = LanguageHelper.Ins.GetValueFromText(nodes[i].Attributes["name"].InnerText);
                    group.Order = Convert.ToInt32(nodes[i].Attributes["order"].InnerText);
                    XmlNodeList childNodes = nodes[i].ChildNodes;
                    for (int j = 0; j < childNodes.Count; j++) {
                        ListMenuItem item = new ListMenuItem();
                        // Child id attributes are read without a null check, and unknown ids are
                        // skipped; the definition's fields are assigned onto a new ListMenuItem.
                        string value = GetId(childNodes[j].Attributes["id"].InnerText);
                        if (ht.ContainsKey(value)) {
                            BaseMenuItem menu = ht[value] as BaseMenuItem;
                            item.Name = menu.Name;
                            item.Cmd = menu.Cmd;
                            item.Flag = menu.Flag;
                            item.Group = menu.Group;
                            item.Icon = menu.Icon;
                            item.Style = menu.Style;
                            item.Tips = menu.Tips;
                            item.Title = menu.Title;
                            group.Items.Add(item);
                        }                        
                    }
                    groups.Add(group);
                }
            }
            return groups;
        }
        #endregion

    }
}
