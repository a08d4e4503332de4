/*
 * The form is built in code: a tab for each part, each listing the same .svg files, plus OK and
 * Cancel buttons. The caller may preset SelectIndexTabPage, shows the form modally, and on OK
 * reads GetResIds. That returns the caller's keys with at most the selected tab's slot replaced.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;

namespace Hmi.Units.Component.SwipeInput
{
    /// <summary>
    /// The swipe input's style picker: one tab a part (0 the slide, 1 the rail), each listing the
    /// pictures of the given folder; OK adds the chosen picture to the project's resources and puts
    /// its key in the part's place of the keys handed in.
    /// </summary>
    public class ChooseStyleForm : Form
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Shallow copy of the keys handed in, so the caller's array stays untouched until it takes
        /// GetResIds. It needs one slot per tab, two in all.
        /// </summary>
        private readonly ResIdRef[] resIds;

        public int SelectIndexTabPage { get => tabs.SelectedIndex; set => tabs.SelectedIndex = value; }

        public ChooseStyleForm(string path, ResIdRef[] ids)
        {
            resIds = (ResIdRef[])ids.Clone();
            Text = LanguageHelper.Ins.GetValueFromText("样式");
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 320);
            var btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定") };
            var btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), DialogResult = DialogResult.Cancel };
            // The right-to-left flow puts Cancel, which is added first, at the far right.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOk });
            // The fill tab control is added before the bottom panel, so the panel docks first and
            // the tabs take the space that remains.
            Controls.Add(tabs);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            btnOk.Click += BtnOk_Click;
            // A missing folder gives empty lists rather than an exception; files are sorted by
            // full path.
            string[] files = Directory.Exists(path) ? Directory.GetFiles(path, "*.svg").OrderBy(f => f).ToArray() : new string[0];
            foreach (string title in new[] { "滑块", "滑轨" })
            {
                var list = new ListView { Dock = DockStyle.Fill, MultiSelect = false, HideSelection = false, View = View.List };
                // The item key is the path from PathHelper.GetRelativePath and is later used as
                // the file to add; the item text is the bare file name.
                foreach (string file in files) list.Items.Add(PathHelper.GetRelativePath(file), Path.GetFileNameWithoutExtension(file), -1);
                // Double-clicking an item accepts it just as OK does.
                list.DoubleClick += BtnOk_Click;
                var page = new TabPage(LanguageHelper.Ins.GetValueFromText(title));
                page.Controls.Add(list);
                tabs.TabPages.Add(page);
            }
        }

        public ResIdRef[] GetResIds()
        {
            return resIds;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            var list = (ListView)tabs.SelectedTab.Controls[0];
            // With nothing selected the dialog stays open, because btnOk has no DialogResult of
            // its own.
            if (list.SelectedItems.Count == 0) return;
            var resources = ProjectControl.Instance.ProjectResourceControl;
            string file = list.SelectedItems[0].Name;
            // If AddImageRes returns null, the slot keeps its previous key. The picture's config
            // is created at 60x60.
            resIds[tabs.SelectedIndex] = resources.AddImageRes(file, resources.CreateConfig(file, new Size(60, 60))) ?? resIds[tabs.SelectedIndex];
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
