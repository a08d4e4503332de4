/*
 * Builds a dockable tool window that lists the controls parsed from the menu configuration in a
 * vertical menu. The user can search those controls by title and see up to three recently used
 * ones. The constructor parses the menu once into toolMenus. SetToolMenuStrip, SearchElement,
 * AddRecently and GetImageByUnit then all walk that same list of menus and items. Closing the
 * window only hides it. UpdateMenus prunes camera and video entries from the menu and the recent
 * list when the project lacks those features.
 */
using Hmi.BaseTool;
using Hmi.Core.UI.Menu;
using Hmi.Frame.Comm;
using Hmi.Project.Control;
using Hmi.Project.Modules.Enums;
using Hmi.UI.Forms.MainWin;
using Hmi.UI.Model;
using Hmi.UI.Properties;
using Hmi.UI.Widget.DrawPic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.UI.Window
{
    [DockForm(Hmi.Frame.Comm.DockState.DockLeft, Title = "控件窗口", FormClassType = typeof(ToolBox))]
    public class ToolBox : BToolWindow, IWinToolBox
    {
        /// <summary>
        /// Filled once by InitToolMenuStrip during construction; each ToolMenuItem becomes one
        /// collapsible group and its Items become the entries searched and looked up by title.
        /// </summary>
        private List<ToolMenuItem> toolMenus;

        private Panel pnlSearch;

        private PictureBox ImgSearch;

        private TextBox txtSearch;

        /// <summary>
        /// Kept most-recent-first, unique by Text and capped at three entries by AddRecentItem.
        /// </summary>
        private List<VMenuItem> recentItems = new List<VMenuItem>();
        private TableLayoutPanel tlpToolBox;

        private VMenu vMenu1;

        private Label lblResult;

        /// <summary>
        /// Runs every 3000 ms once started; each tick hides the "not found" label shown by an empty
        /// search.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        private IContainer components = null;

        public ToolBox()
        {
            // Must run first, because the language pass and the menu build both reach the controls
            // it creates.
            InitializeComponent();
            LanguageHelper.Ins.SetControlLaunguage(this); //语言转换

            InitToolMenuStrip();
            pnlSearch.Paint += PnlSearch_Paint;
            FormClosing += ToolBox_FormClosing;
        }
        /// <summary>
        /// 设置Tool菜单
        /// </summary>
        private void SetToolMenuStrip(ToolMenuItem stripInfo)
        {
            // Builds one parent group per ToolMenuItem with one child per ListMenuItem, loading
            // child icons from the Icon\Units folder, and hands both lists to vMenu1.
            List<VMenuItem> parentItems = new List<VMenuItem>();
            List<VMenuItem> childrenItems = new List<VMenuItem>();
            VMenuItem parentMenu = new VMenuItem();
            parentMenu.Text = stripInfo.Name;
            parentMenu.HasSubMenuItem = true;
            parentMenu.Tag = "Source";

            foreach (ListMenuItem listMenuItem in stripInfo.Items)
            {
                VMenuItem child = new VMenuItem();
                child.Text = listMenuItem.Title;
                child.Tag = listMenuItem.Flag;
                child.Group = listMenuItem.Group;
                child.HasSubMenuItem = false;
                if (!string.IsNullOrEmpty(listMenuItem.Icon))
                {
                    child.LeftImage = HMIService.Reses.GetIcon("Icon\\Units\\" + listMenuItem.Icon, 0, 0);
                }
                // Items without a Cmd get no click handler; for the rest, the command runs first
                // and focus then moves to the search box.
                if (listMenuItem.Cmd != null)
                {
                    child.ClickAction += listMenuItem.Cmd.MenuClick;
                    child.ClickAction += delegate
                    {
                        txtSearch.Focus();
                    };
                }
                childrenItems.Add(child);
            }
            parentItems.Add(parentMenu);
            vMenu1.SetMenu(parentItems, childrenItems);
        }
        /// <summary>
        /// 失去焦点
        /// </summary>
        private void LoseFocus(object sender, EventArgs e)
        {
            txtSearch.Focus();
            vMenu1.Focus();
        }
        /// <summary>
        /// 元件查找
        /// </summary>
        private void SearchElement()
        {
            // Builds a fresh VMenuItem for every item of every menu and keeps those whose Title
            // contains the search text. The string.Contains overload used is case-sensitive
            // ordinal, so typing 按 matches 按钮.
            List<VMenuItem> searchResult = new List<VMenuItem>();
            foreach (ToolMenuItem toolMenu in toolMenus)  //菜单
            {
                foreach (ListMenuItem menuItem in toolMenu.Items)  //元件
                {
                    VMenuItem partMenu = new VMenuItem();
                    partMenu.Text = menuItem.Title;
                    partMenu.HasSubMenuItem = false;
                    partMenu.LeftImage = HMIService.Resource.GetPic(menuItem.Icon, 0, 0);
                    if (menuItem.Cmd != null) partMenu.ClickAction += menuItem.Cmd.MenuClick;
                    partMenu.Tag = menuItem.Flag;
                    if (partMenu.Text.Contains(txtSearch.Text))
                    {
                        searchResult.Add(partMenu);
                    }
                }
            }
            // The result group is added even when empty, under the localized "查找结果" title that
            // PartsName_TextChanged later looks for.
            vMenu1.AddMenuItem(LanguageHelper.Ins.GetValueFromText("查找结果"), searchResult);
            // No match shows the red label and starts the timer that hides it again.
            if (searchResult.Count == 0)
            {
                lblResult.Visible = true;
                timer1.Start();
            }
        }


        private void Timer_Tick(object sender, EventArgs e)
        {
            lblResult.Visible = false;
        }

        private void InitToolMenuStrip()
        {
            toolMenus = MenuParser.Ins.ParseToolBoxMenuItems();
            foreach (ToolMenuItem toolMenu in toolMenus)
            {
                SetToolMenuStrip(toolMenu);
            }
        }

        private void ImgSearch_Click(object sender, EventArgs e)
        {
            // Empty text does nothing; whitespace is not trimmed, so a single space still searches
            // for titles containing a space.
            if (txtSearch.Text != "")
            {
                SearchElement();
            }
        }

        private void PartsName_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box removes the first child control of vMenu1 whose Text equals the
            // localized result title, then stops scanning.
            if (txtSearch.Text == "")
            {
                for (int i = 0; i < vMenu1.Controls.Count; i++)
                {
                    if (vMenu1.Controls[i].Text == LanguageHelper.Ins.GetValueFromText("查找结果"))
                    {
                        vMenu1.Controls.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        private void PartsName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtSearch.Text != "")
                {
                    SearchElement();
                }
            }
        }
        /// <summary>
        /// 更新最近使用项
        /// </summary>
        private void UpdateRecentItem()
        {
            if (recentItems.Count > 0)
            {
                List<VMenuItem> parentItems = new List<VMenuItem>();
                VMenuItem parent = new VMenuItem
                {
                    Text = LanguageHelper.Ins.GetValueFromText("最近使用"),
                    HasSubMenuItem = true,
                    LeftImage = HMIService.Resource.GetIcon("menu.png", 0, 0),
                    Tag = "Source"
                };
                parentItems.Add(parent);
                vMenu1.SetMenu(parentItems, recentItems);
            }
        }
        /// <summary>
        /// 添加最近选择的项
        /// </summary>
        private void AddRecentItem(VMenuItem item)
        {
            // Duplicates are matched by Text, so re-adding a control moves it to the front. For
            // example [A,B,C] plus B gives [B,A,C], while [A,B,C] plus D gives [D,A,B,C], trimmed
            // to [D,A,B].
            VMenuItem equalItem = recentItems.Find(t => t.Text == item.Text);
            if (equalItem != null)
            {
                recentItems.Remove(equalItem);
            }
            recentItems.Insert(0, item);
            if (recentItems.Count > 3)
            {
                recentItems.RemoveRange(3, recentItems.Count - 3);
            }

            // The whole list is handed to vMenu1 under the localized "最近使用" title after every
            // change.
            vMenu1.AddMenuItem(LanguageHelper.Ins.GetValueFromText("最近使用"), recentItems);

        }
        /// <summary>
        /// 移除最近使用项
        /// </summary>
        private void RemoveRecentItem(bool isSupportCamera, bool isSupportVideo)
        {
            // Drops camera or video entries, compared by their localized titles, when the matching
            // feature flag is false.
            recentItems.RemoveAll(delegate (VMenuItem item)
            {
                if ((!isSupportCamera && item.Text == LanguageHelper.Ins.GetValueFromText("摄像头播放")) || (!isSupportVideo && item.Text == LanguageHelper.Ins.GetValueFromText("视频播放")))
                {
                    return true;
                }
                return false;
            });
            //没有最近使用，移除
            if (recentItems.Count == 0)
            {
                for (int i = 0; i < vMenu1.Controls.Count; i++)
                {
                    if (vMenu1.Controls[i].Text == LanguageHelper.Ins.GetValueFromText("最近使用"))
                    {
                        vMenu1.Controls.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 控件窗口关闭，隐藏掉窗口
        /// </summary>
        private void ToolBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Unchecks the view-menu entry for this window. If that lookup throws, Cancel is
                // never set and the close goes ahead.
                MenuParser.Ins.ViewMenu[LanguageHelper.Ins.GetValueFromText("控件窗口")].Checked = false;
                e.Cancel = true;
                Hide();
            }
            catch (Exception)
            {

            }
        }
        private void PnlSearch_Paint(object sender, PaintEventArgs e)
        {
            // Shifting X left by one and widening by one pushes the left border edge out of view.
            // Reducing the height by one keeps the bottom edge of DrawRectangle inside the panel.
            Rectangle rect = pnlSearch.ClientRectangle;
            rect.X -= 1;
            rect.Width += 1;
            rect.Height -= 1;
            // For a 36 px panel, the height becomes 35 and topHeight is (int)(35*0.26)=9. That
            // gives an 18 px gradient band and a 17 px solid band below it.
            int topHeight = (int)(rect.Height * 0.26);
            Rectangle topRect = new Rectangle(rect.X, rect.Y, rect.Width, topHeight * 2);
            LinearGradientBrush topBrush = new LinearGradientBrush(topRect, Color.FromArgb(240, 240, 240), Color.FromArgb(225, 225, 225), LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(topBrush, topRect);

            Rectangle bottomRect = new Rectangle(rect.X, rect.Y + topRect.Height, rect.Width, rect.Height - topRect.Height);
            SolidBrush bottomBrush = new SolidBrush(Color.FromArgb(225, 225, 225));
            e.Graphics.FillRectangle(bottomBrush, bottomRect);

            Pen rectPen = new Pen(Color.FromArgb(200, 200, 200), 1);
            e.Graphics.DrawRectangle(rectPen, rect);

            // Grows the text box bounds by one pixel up and left and by three in size, so the
            // sunken border is drawn around the borderless text box rather than over it.
            Rectangle searchRect = txtSearch.Bounds;
            searchRect.X -= 1;
            searchRect.Y -= 1;
            searchRect.Width += 3;
            searchRect.Height += 3;
            ControlPaint.DrawBorder3D(e.Graphics, searchRect, Border3DStyle.Sunken);
        }

        #region IWinToolBox
        void IWinToolBox.AddRecently(object sender, EventArgs e)
        {
            // Only ImageButton senders are handled; their PicDesc is matched against item titles,
            // and only the first match across all menus is added.
            if (sender is ImageButton btn)
            {
                foreach (ToolMenuItem toolMenu in toolMenus)
                {
                    var item = toolMenu.Items.Find(t => t.Title == btn.PicDesc);
                    if (item == null) continue;

                    VMenuItem equalItem = new VMenuItem
                    {
                        Text = item.Title,
                        HasSubMenuItem = false,
                        LeftImage = HMIService.Resource.GetPic(item.Icon, 0, 0),
                        Tag = item.Flag,
                        Group = item.Group
                    };

                    // Wires the same command-then-refocus handlers as SetToolMenuStrip, so a
                    // recent entry behaves like its original.
                    if (item.Cmd != null)
                    {
                        equalItem.ClickAction += item.Cmd.MenuClick;
                        equalItem.ClickAction += delegate
                        {
                            txtSearch.Focus();
                        }; 
                    }
                    AddRecentItem(equalItem);

                    break;
                }
            }
        }

        /// <summary>
        /// Returns the icon of the first item whose Title equals name, from the same Icon\Units
        /// path the menu uses, or null when no title matches.
        /// </summary>
        public Bitmap GetImageByUnit(string name)
        {
            foreach (var toolMenu in toolMenus)
            {
                foreach (ListMenuItem item in toolMenu.Items)
                {
                    if (item.Title == name)
                    {
                        return HMIService.Reses.GetIcon("Icon\\Units\\" + item.Icon, 0, 0);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 更新菜单项
        /// </summary>
        public void UpdateMenus()
        {
            // Both flags come from the current project settings, so this must be called again
            // whenever the project or its features change.
            bool isSupportCamera = ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.CAMERA);
            bool isSupportVideo = ProjectControl.Instance.ProjectSettingControl.ContainFeature(HMIFeature.VIDEO);

            vMenu1.UpdateMenus(isSupportCamera, isSupportVideo);
            // Runs after vMenu1.UpdateMenus so that the recent list is pruned with the same flags
            // that were just applied to the menu.
            RemoveRecentItem(isSupportCamera, isSupportVideo);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the search panel in a fixed 36 px first row and the menu in a second row that
        /// takes the remaining height. It also sets the timer to 3000 ms and lets the window float
        /// or dock on any side.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolBox));
            pnlSearch = new System.Windows.Forms.Panel();
            lblResult = new System.Windows.Forms.Label();
            ImgSearch = new System.Windows.Forms.PictureBox();
            txtSearch = new System.Windows.Forms.TextBox();
            tlpToolBox = new System.Windows.Forms.TableLayoutPanel();
            vMenu1 = new Hmi.UI.Widget.DrawPic.VMenu();
            timer1 = new System.Windows.Forms.Timer(components);
            pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ImgSearch)).BeginInit();
            tlpToolBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSearch
            // 
            pnlSearch.BackColor = System.Drawing.SystemColors.ControlLight;
            pnlSearch.Controls.Add(lblResult);
            pnlSearch.Controls.Add(ImgSearch);
            pnlSearch.Controls.Add(txtSearch);
            pnlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlSearch.Location = new System.Drawing.Point(0, 0);
            pnlSearch.Margin = new System.Windows.Forms.Padding(0);
            pnlSearch.MaximumSize = new System.Drawing.Size(0, 43);
            pnlSearch.Name = "pnlSearch";
            pnlSearch.Size = new System.Drawing.Size(304, 36);
            pnlSearch.TabIndex = 1;
            // 
            // lblResult
            // 
            lblResult.AutoSize = true;
            lblResult.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblResult.ForeColor = System.Drawing.Color.Red;
            lblResult.Location = new System.Drawing.Point(198, 9);
            lblResult.Name = "lblResult";
            lblResult.Size = new System.Drawing.Size(68, 17);
            lblResult.TabIndex = 2;
            lblResult.Text = "未找到控件";
            lblResult.Visible = false;
            // 
            // ImgSearch
            // 
            ImgSearch.BackgroundImage = Properties.Resources.控件窗口搜索;
            ImgSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            ImgSearch.Location = new System.Drawing.Point(168, 7);
            ImgSearch.Name = "ImgSearch";
            ImgSearch.Size = new System.Drawing.Size(24, 24);
            ImgSearch.TabIndex = 1;
            ImgSearch.TabStop = false;
            ImgSearch.Click += ImgSearch_Click;
            // 
            // txtSearch
            // 
            txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            txtSearch.Location = new System.Drawing.Point(12, 7);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new System.Drawing.Size(151, 22);
            txtSearch.TabIndex = 0;
            txtSearch.TextChanged += PartsName_TextChanged;
            txtSearch.KeyDown += PartsName_KeyDown;
            // 
            // tlpToolBox
            // 
            tlpToolBox.ColumnCount = 1;
            tlpToolBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpToolBox.Controls.Add(pnlSearch, 0, 0);
            tlpToolBox.Controls.Add(vMenu1, 0, 1);
            tlpToolBox.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpToolBox.Location = new System.Drawing.Point(0, 0);
            tlpToolBox.Margin = new System.Windows.Forms.Padding(0);
            tlpToolBox.Name = "tlpToolBox";
            tlpToolBox.RowCount = 2;
            tlpToolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            tlpToolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpToolBox.Size = new System.Drawing.Size(304, 627);
            tlpToolBox.TabIndex = 2;
            // 
            // vMenu1
            // 
            vMenu1.AutoScroll = true;
            vMenu1.AutoScrollMinSize = new System.Drawing.Size(180, 0);
            vMenu1.AutoSize = false;
            vMenu1.Dock = System.Windows.Forms.DockStyle.Fill;
            vMenu1.Location = new System.Drawing.Point(0, 36);
            vMenu1.Margin = new System.Windows.Forms.Padding(0);
            vMenu1.Name = "vMenu1";
            vMenu1.Size = new System.Drawing.Size(304, 591);
            vMenu1.TabIndex = 2;
            // 
            // timer1
            // 
            timer1.Interval = 3000;
            timer1.Tick += Timer_Tick;
            // 
            // ToolBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 627);
            this.Controls.Add(tlpToolBox);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft) | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight) | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop) | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.Name = "ToolBox";
            pnlSearch.ResumeLayout(false);
            pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ImgSearch)).EndInit();
            tlpToolBox.ResumeLayout(false);
            tlpToolBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
