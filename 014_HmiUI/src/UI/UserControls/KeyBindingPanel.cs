/*
 * Lets a user bind one of the keys F1–F8, optionally with a Shift, Ctrl or Alt modifier.
 * SetKeyBindingPanel loads a BindKeyRes into the controls, and GetKeyBindingRes reads them back
 * into a new one. The checkbox handlers enable the key row and show the modifier list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Hmi.Core.Tool;
using Hmi.Project.Modules.Res;

namespace Hmi.UI.UI.UserControls
{
    public partial class KeyBindingPanel : UserControl
    {
        /// <summary>
        /// The enum value is the stored BindingKey: 0 is F1 and 7 is F8.
        /// </summary>
        private enum CustomKeys
        {
            F1,
            F2,
            F3,
            F4,
            F5,
            F6,
            F7,
            F8
        }
        /// <summary>
        /// The list position is the stored CombineKey: 0 is Shift, 1 is Ctrl and 2 is Alt.
        /// </summary>
        private enum CombinedKey
        {
            Shift,
            Ctrl,
            Alt
        }

        [Category("外观")]
        [Browsable(true)]
        public bool CombineVisible
        {
            get { return chkCombineUsed.Visible; }
            set { chkCombineUsed.Visible = value; }
        }

        public KeyBindingPanel()
        {
            InitializeComponent();
            Hmi.BaseTool.LanguageHelper.Ins.SetControlLaunguage(this);
            cmbKey.DataSource = Enum.GetValues(typeof(CustomKeys));
            cmbCombineKey.DataSource = Enum.GetValues(typeof(CombinedKey));

            chkKey.CheckedChanged += ChkKey_CheckedChanged;
            chkCombineUsed.CheckedChanged += ChkCombineUsed_CheckedChanged;
            grpKey.Paint += (sender, e) =>
                GrpHelper.Paint(grpKey);
        }

        public void SetKeyBindingPanel(BindKeyRes res)
        {
            // A negative BindingKey means no binding. Setting Checked also runs
            // ChkKey_CheckedChanged, which enables the key row.
            chkKey.Checked = (res.BindingKey >= 0);
            if (chkKey.Checked)
                cmbKey.SelectedItem = (CustomKeys)res.BindingKey;

            chkCombineUsed.Checked = res.CombineUsed;
            if (chkCombineUsed.Checked)
                cmbCombineKey.SelectedIndex = res.CombineKey;
        }

        public BindKeyRes GetKeyBindingRes()
        {
            var res = new BindKeyRes
            {
                BindingKey = chkKey.Checked ? (int)cmbKey.SelectedItem : -1,
                CombineUsed = chkCombineUsed.Checked
            };
            // With no modifier in use, CombineKey keeps its default from BindKeyRes.
            if (chkCombineUsed.Checked)
            {
                res.CombineKey = cmbCombineKey.SelectedIndex;
            }

            return res;
        }

        private void ChkKey_CheckedChanged(object sender, EventArgs e)
        {
            // The key row starts disabled, so it stays disabled until this box is first ticked.
            tlpBase.Enabled = chkKey.Checked;
        }

        private void ChkCombineUsed_CheckedChanged(object sender, EventArgs e)
        {
            cmbCombineKey.Visible = chkCombineUsed.Checked;
        }
    }
}
