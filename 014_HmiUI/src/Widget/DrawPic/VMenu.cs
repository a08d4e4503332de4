using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;

namespace Hmi.UI.Widget.DrawPic
{
    /// <summary>
    /// One entry of the toolbox palette: a category header (HasSubMenuItem) or a control entry
    /// whose ClickAction runs the control's command.
    /// </summary>
    public class VMenuItem
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public string Group { get; set; }
        public bool HasSubMenuItem { get; set; }
        public Image LeftImage { get; set; }

        /// <summary>Raised with the entry's ImageButton as sender.</summary>
        public event EventHandler ClickAction;

        internal void OnClick(object sender, EventArgs e)
        {
            ClickAction?.Invoke(sender, e);
        }
    }

    /// <summary>
    /// A palette button; PicDesc is the title of the entry it stands for.
    /// </summary>
    public class ImageButton : Button
    {
        public string PicDesc { get; set; }
    }

    /// <summary>
    /// The toolbox palette: a vertical list of collapsible groups, each a top-level child whose
    /// Text is the group's caption, holding one ImageButton per entry.
    /// </summary>
    public class VMenu : Panel
    {
        private class Group : Panel
        {
            public readonly FlowLayoutPanel Items = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = true };

            public Group(string text, List<VMenuItem> items)
            {
                Text = text;
                Dock = DockStyle.Top;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                var header = new Button { Text = text, Dock = DockStyle.Top, Height = 24, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };
                header.Click += (s, e) => Items.Visible = !Items.Visible;
                foreach (var item in items)
                {
                    var btn = new ImageButton
                    {
                        PicDesc = item.Text,
                        Text = item.Text,
                        Image = item.LeftImage,
                        Tag = item.Tag,
                        Size = new Size(76, 64),
                        TextImageRelation = TextImageRelation.ImageAboveText,
                        FlatStyle = FlatStyle.Flat
                    };
                    btn.FlatAppearance.BorderSize = 0;
                    btn.Click += item.OnClick;
                    Items.Controls.Add(btn);
                }
                Controls.Add(Items);
                Controls.Add(header);
            }
        }

        /// <summary>
        /// Adds a group for each header item, holding the children; groups are listed in the
        /// order they are added.
        /// </summary>
        public void SetMenu(List<VMenuItem> parentItems, List<VMenuItem> childrenItems)
        {
            foreach (var parent in parentItems)
            {
                var group = new Group(parent.Text, childrenItems);
                Controls.Add(group);
                group.BringToFront();
            }
        }

        /// <summary>
        /// Puts a group titled text with these items at the top, replacing the group of that title.
        /// </summary>
        public void AddMenuItem(string text, List<VMenuItem> items)
        {
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i].Text == text) Controls.RemoveAt(i);
            }
            var group = new Group(text, items);
            Controls.Add(group);
            group.SendToBack();
        }

        /// <summary>
        /// Shows the camera and video entries only where the panel supports them.
        /// </summary>
        public void UpdateMenus(bool isSupportCamera, bool isSupportVideo)
        {
            string camera = LanguageHelper.Ins.GetValueFromText("摄像头播放");
            string video = LanguageHelper.Ins.GetValueFromText("视频播放");
            foreach (System.Windows.Forms.Control group in Controls)
            {
                foreach (System.Windows.Forms.Control btn in ((Group)group).Items.Controls)
                {
                    var desc = ((ImageButton)btn).PicDesc;
                    if (desc == camera) btn.Visible = isSupportCamera;
                    else if (desc == video) btn.Visible = isSupportVideo;
                }
            }
        }
    }
}
