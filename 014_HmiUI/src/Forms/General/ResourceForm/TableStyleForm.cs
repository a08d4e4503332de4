using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;

namespace Hmi.UI.Forms.General.ResourceForm
{
    /// <summary>
    /// The style picker of the tables, menus and resource panels: the pictures of a folder under
    /// the program folder whose names match a pattern (such as DataForm_??.svg), each drawn as
    /// it looks; OK hands the chosen one back in Config, at the size the given config had.
    /// </summary>
    public class TableStyleForm : Form
    {
        private readonly ListView lvStyles = new ListView { Dock = DockStyle.Fill, MultiSelect = false, HideSelection = false, LargeImageList = new ImageList { ImageSize = new Size(96, 64), ColorDepth = ColorDepth.Depth32Bit } };
        private readonly Size size;

        /// <summary>The chosen style; the given config until one is chosen.</summary>
        public ResImageConfig Config { get; private set; }

        public TableStyleForm(ResImageConfig config, string pattern, string folder)
        {
            Config = config;
            size = config?.Size ?? new Size(60, 60);
            Text = LanguageHelper.Ins.GetValueFromText("样式");
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 320);
            var btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), Width = 75 };
            var btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), Width = 75, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOk });
            Controls.Add(lvStyles);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            btnOk.Click += BtnOk_Click;
            lvStyles.DoubleClick += BtnOk_Click;

            string dir = HMIEnv.Ins.AppRootDir + folder;
            if (!Directory.Exists(dir)) return;
            foreach (string file in Directory.GetFiles(dir, pattern).OrderBy(f => f))
            {
                string path = PathHelper.GetRelativePath(file);
                var resources = ProjectControl.Instance.ProjectResourceControl;
                Image image = resources.GetImage(path, lvStyles.LargeImageList.ImageSize, resources.CreateConfig(path, size), true);
                if (image != null) lvStyles.LargeImageList.Images.Add(path, image);
                var item = lvStyles.Items.Add(path, Path.GetFileNameWithoutExtension(file), path);
                item.Selected = path == config?.Path;
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (lvStyles.SelectedItems.Count == 0) return;
            Config = ProjectControl.Instance.ProjectResourceControl.CreateConfig(lvStyles.SelectedItems[0].Name, size);
            DialogResult = DialogResult.OK;
        }
    }
}
