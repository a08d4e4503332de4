/*
 * Edits a shape's fill as a BaseFillin: SetFillinSettings loads one into a use-fill check box and
 * four editors set out in a two-column table, and GetFillinSettings builds a new one from what
 * they show. The editors follow the check box, which also raises UseFill_CheckedChangedEvent on
 * each change so the owning dialog can react. Colours are shown fully opaque, and the hatch is
 * stored as the integer value of its HatchStyle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Units.Graphic;
using OfficePickers.ColorPicker;

namespace Hmi.UI
{
    /// <summary>The fill of a shape: whether it is filled, the back colour, the hatch and its colour, and the gradient.</summary>
    public class GeneralFillinPanel : UserControl
    {
        public delegate void ValueChangedDelegate(object sender, EventArgs e);

        public event ValueChangedDelegate UseFill_CheckedChangedEvent;

        private readonly CheckBox chkUseFill;
        private readonly ComboBoxColorPicker cmbBackColor;
        private readonly ComboBox cmbStyle;
        private readonly ComboBoxColorPicker cmbStyleColor;
        private readonly NumericUpDown numFadeout;

        public GeneralFillinPanel()
        {
            var tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            chkUseFill = new CheckBox { Text = "使用填充", AutoSize = true };
            cmbBackColor = new ComboBoxColorPicker { Dock = DockStyle.Fill, Color = Color.White };
            cmbStyle = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            // Enum.GetValues lists a value once per name, and HatchStyle gives some values more
            // than one name; Contains compares boxed enums by value, so each value gets one item
            // and a later SelectedItem assignment has a single match.
            foreach (HatchStyle style in Enum.GetValues(typeof(HatchStyle)))
                if (!cmbStyle.Items.Contains(style)) cmbStyle.Items.Add(style);
            // Keeps an item selected from the start, so the cast of SelectedItem in
            // GetFillinSettings has a value to unbox.
            cmbStyle.SelectedIndex = 0;
            cmbStyleColor = new ComboBoxColorPicker { Dock = DockStyle.Fill };
            numFadeout = new NumericUpDown { Dock = DockStyle.Fill, Minimum = 0, Maximum = 100 };
            tlp.Controls.Add(chkUseFill, 0, 0);
            tlp.SetColumnSpan(chkUseFill, 2);
            string[] captions = { "背景色", "底纹", "底纹颜色", "渐变(%)" };
            Control[] editors = { cmbBackColor, cmbStyle, cmbStyleColor, numFadeout };
            for (int i = 0; i < editors.Length; i++)
            {
                tlp.Controls.Add(new Label { Text = captions[i], Anchor = AnchorStyles.Left, AutoSize = true }, 0, i + 1);
                tlp.Controls.Add(editors[i], 1, i + 1);
            }
            Controls.Add(tlp);
            Size = new Size(280, 150);
            LanguageHelper.Ins.SetControlLaunguage(this);
            // Runs only when Checked really changes, so setting the value it already has neither
            // toggles the editors nor raises the event.
            chkUseFill.CheckedChanged += (s, e) =>
            {
                foreach (var editor in editors) editor.Enabled = chkUseFill.Checked;
                UseFill_CheckedChangedEvent?.Invoke(this, e);
            };
            // The box starts unchecked and no CheckedChanged has run yet, so this line is what
            // makes the editors match it until the first change.
            foreach (var editor in editors) editor.Enabled = false;
        }

        public bool GetUseFill()
        {
            return chkUseFill.Checked;
        }

        public void SetUseFill(bool useFill)
        {
            chkUseFill.Checked = useFill;
        }

        public void SetFillinSettings(BaseFillin fill)
        {
            if (fill == null) return;
            // May raise CheckedChanged, which enables or disables the editors and notifies the
            // owner before the values below are written.
            chkUseFill.Checked = fill.UseFillin;
            // The inner FromArgb keeps the stored alpha and the outer one replaces it with 255, so
            // a stored 0x00FF0000 shows as opaque red and comes back from GetFillinSettings as
            // 0xFFFF0000.
            cmbBackColor.Color = Color.FromArgb(255, Color.FromArgb(fill.BackColor));
            cmbStyleColor.Color = Color.FromArgb(255, Color.FromArgb(fill.ColorFillinStyle));
            cmbStyle.SelectedItem = (HatchStyle)fill.FillinStyle;
            // A FillinStyle matching no item leaves the selection at -1; this falls back to the
            // first hatch.
            if (cmbStyle.SelectedIndex < 0) cmbStyle.SelectedIndex = 0;
            // NumericUpDown.Value rejects values outside Minimum..Maximum, so the percentage is
            // clamped first: 150 shows as 100, -5 as 0.
            numFadeout.Value = Math.Max(0, Math.Min(100, fill.FadeoutPercent));
        }

        /// <summary>The fill shown; FillinStyle is the HatchStyle.</summary>
        public BaseFillin GetFillinSettings()
        {
            return new BaseFillin
            {
                UseFillin = chkUseFill.Checked,
                BackColor = cmbBackColor.Color.ToArgb(),
                FillinStyle = (int)(HatchStyle)cmbStyle.SelectedItem,
                ColorFillinStyle = cmbStyleColor.Color.ToArgb(),
                FadeoutPercent = (int)numFadeout.Value,
            };
        }
    }
}
