/*
 * Dialog for a page's number and name. The constructor takes the number's range from the page
 * type's offsets and shows the name without its "[number]" prefix. OK builds the full name, checks
 * it with Check and, on a mistake, warns and keeps the dialog open. Otherwise an existing page
 * whose full name changed has its open document renamed and is registered as changed, with the
 * project marked edited; then the number and name are written to the HMIWindow and the dialog
 * closes with OK.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.OBVITEC.Tool;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Units;

namespace Hmi.Units.CommUI.SettingForms.PagePropertyShow
{
    /// <summary>
    /// A page's properties in the project tree: its number (chosen only for a new page, within
    /// its page type's range) and its name. Names show as "[number]name"; OK renames the page and
    /// its open document.
    /// </summary>
    public class PageProperty : Form
    {
        /// <summary>
        /// Matches bracketed digits only at the start: "[00012]Main" becomes "Main", while
        /// "Main[3]" is left alone.
        /// </summary>
        private static readonly Regex NumberPrefix = new Regex(@"^\[\d+\]");
        private readonly HMIWindow win;
        private readonly bool isNew;
        private readonly NumericUpDown numNo = new NumericUpDown { Location = new Point(90, 15), Width = 120 };
        private readonly TextBox txtName = new TextBox { Location = new Point(90, 45), Width = 200 };

        public PageProperty(HMIWindow win, int pageType, bool isNew)
        {
            this.win = win;
            this.isNew = isNew;
            Text = LanguageHelper.Ins.GetValueFromText("页面属性");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(305, 115);
            var infos = ProjectPages.PageTypeInfos;
            // A type's numbers run from its own offset to one below the next type's offset;
            // offsets 1000 and 2000 would give 1000..1999. The last type, or a pageType outside
            // the table, has no next offset.
            if (pageType >= 0 && pageType + 1 < infos.Length)
            {
                numNo.Minimum = infos[pageType].offset;
                numNo.Maximum = infos[pageType + 1].offset - 1;
            }
            else
            {
                // Minimum stays at NumericUpDown's default of 0.
                numNo.Maximum = int.MaxValue;
            }
            // Clamped because NumericUpDown.Value rejects a value outside the range just set.
            numNo.Value = Math.Max(numNo.Minimum, Math.Min(numNo.Maximum, win.WinId));
            // An existing page keeps its number; only a new page may choose one.
            numNo.Enabled = isNew;
            txtName.Text = NumberPrefix.Replace(win.WinName ?? string.Empty, string.Empty);
            var btnOk = new Button { Text = LanguageHelper.Ins.GetValueFromText("确定"), Location = new Point(130, 80) };
            // Its DialogResult closes the dialog without a handler.
            var btnCancel = new Button { Text = LanguageHelper.Ins.GetValueFromText("取消"), Location = new Point(215, 80), DialogResult = DialogResult.Cancel };
            btnOk.Click += BtnOk_Click;
            Controls.AddRange(new Control[]
            {
                new Label { Text = LanguageHelper.Ins.GetValueFromText("编号"), Location = new Point(12, 18), AutoSize = true }, numNo,
                new Label { Text = LanguageHelper.Ins.GetValueFromText("名称"), Location = new Point(12, 48), AutoSize = true }, txtName,
                btnOk, btnCancel
            });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The mistake in a page's number and name, or null: the name must not be empty, and no
        /// other page may have the number or the full name.
        /// </summary>
        public static string Check(HMIWindow win, int no, string fullName, bool isNew)
        {
            // Only the part after the prefix counts, so "[00005]   " is an empty name.
            if (string.IsNullOrWhiteSpace(NumberPrefix.Replace(fullName, string.Empty)))
                return LanguageHelper.Ins.GetValueFromText("页面名称不能为空");
            var pages = ProjectControl.Instance.ProjectPagesControl;
            var other = pages.GetWindowByNo(no);
            // For an existing page its own number is no clash; for a new page any page holding the
            // number is one, even win.
            if (other != null && (isNew || other != win))
                return LanguageHelper.Ins.GetValueFromText("页面编号已存在");
            foreach (var list in pages.GetAllPages())
            {
                foreach (var page in list.Values)
                {
                    // Full names include the number, so "[00001]A" and "[00002]A" do not clash.
                    if (page != win && page.WinName == fullName)
                        return LanguageHelper.Ins.GetValueFromText("页面名称已存在");
                }
            }
            return null;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            int no = (int)numNo.Value;
            // Pads the number to five digits: 12 gives "[00012]"; larger numbers keep all their
            // digits.
            string fullName = $"[{no:d5}]{txtName.Text.Trim()}";
            var error = Check(win, no, fullName, isNew);
            if (error != null)
            {
                MessageBox.Show(this, error, LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!isNew && fullName != win.WinName)
            {
                // Looked up by the old name, so this must happen before WinName is overwritten
                // below.
                var doc = HMICore.Ins.Frame.IMainForm.FindDoc(win.WinName);
                if (doc != null) doc.Text = fullName;
                HMICore.Ins.ProjectManager.RegisterChangedPage(win.WinId, false);
                GlobalAction.Ins.OnPrjEditHandler?.Invoke(true);
            }
            // Written for every page; for a new page this is where the chosen number is applied.
            win.WinId = no;
            win.WinName = fullName;
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
