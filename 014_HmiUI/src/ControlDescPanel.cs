/*
 * Shows a one-row strip with a display unit's control name, which cannot be edited, and its
 * description, which is capped at 64 characters. SetCtrlIdAndDesc fills both boxes from a
 * BaseDisplayUnit, and CtrlDesc reads back or replaces the description.
 */
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Units.Comm;

namespace Hmi.UI
{
    /// <summary>The control's name (read only) and its free description, at the top of each control dialog.</summary>
    public class ControlDescPanel : UserControl
    {
        private readonly TextBox txtCtrlId;
        private readonly TextBox txtDesc;

        public ControlDescPanel()
        {
            // There are four columns: the two captions take 60 px each, and the two boxes share
            // the remaining width in the ratio 35 to 65.
            var tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 1 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            txtCtrlId = new TextBox { Dock = DockStyle.Fill, ReadOnly = true };
            txtDesc = new TextBox { Dock = DockStyle.Fill, MaxLength = 64 };
            tlp.Controls.Add(new Label { Text = "控件ID", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 0);
            tlp.Controls.Add(txtCtrlId, 1, 0);
            tlp.Controls.Add(new Label { Text = "描述", Anchor = AnchorStyles.Left, AutoSize = true }, 2, 0);
            tlp.Controls.Add(txtDesc, 3, 0);
            Controls.Add(tlp);
            Size = new Size(560, 30);
            // This runs after every child is added, so the captions are in place when the language
            // helper walks the control.
            LanguageHelper.Ins.SetControlLaunguage(this);
        }

        /// <summary>The description as typed.</summary>
        public string CtrlDesc
        {
            // Leading and trailing spaces are dropped, so "  pump 1 " reads back as "pump 1".
            get { return txtDesc.Text.Trim(); }
            // Null is shown as an empty box.
            set { txtDesc.Text = value ?? string.Empty; }
        }

        public void SetCtrlIdAndDesc(BaseDisplayUnit unit)
        {
            txtCtrlId.Text = unit.CtrlName;
            // A unit with no description gets an empty box rather than null text.
            txtDesc.Text = unit.CtrlDescription ?? string.Empty;
        }
    }
}
