/*
 * Edits a shape's outline inside a group box: SetLineSettings loads a BaseLine into colour, width,
 * dash and transparency editors, and GetLineSettings builds a new BaseLine from them. Whether the
 * line is drawn is kept apart from BaseLine and read or set through CheckLine; toggling it enables
 * or disables the other editors and raises CheckedChanged. Transparency is shown twice, on a track
 * bar and in a number box kept in step by each other's ValueChanged handlers. The group box, table
 * and transparency-row controls carry names so dialogs can find them.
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
    /// <summary>
    /// The line of a shape: whether it is drawn, its colour, width, dash style and transparency.
    /// The transparency row (label1, customTrackBar1, numShadeValue in tableLayoutPanel4 of gbLine)
    /// is found by name by dialogs that hide it.
    /// </summary>
    public class GeneralLineStylePanel : UserControl
    {
        public delegate void CheckChangedDelegate(object sender, EventArgs e);

        public event CheckChangedDelegate CheckedChanged;

        private readonly CheckBox chkLine;
        private readonly ComboBoxColorPicker cmbColor;
        private readonly NumericUpDown numWeight;
        private readonly ComboBox cmbType;
        private readonly CustomTrackBar customTrackBar1;
        private readonly NumericUpDown numShadeValue;

        public GeneralLineStylePanel()
        {
            var gbLine = new GroupBox { Name = "gbLine", Text = "线条", Dock = DockStyle.Fill };
            var tlp = new TableLayoutPanel { Name = "tableLayoutPanel4", Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 5 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            // Checked from the start, matching the editors' default enabled state, since the
            // handler that links them is attached only at the end of the constructor.
            chkLine = new CheckBox { Text = "使用线条", AutoSize = true, Checked = true };
            cmbColor = new ComboBoxColorPicker { Dock = DockStyle.Fill };
            numWeight = new NumericUpDown { Dock = DockStyle.Fill, Minimum = 1, Maximum = 20, Value = 1 };
            cmbType = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            // The index in this list is what BaseLine.Type stores, so the order of these five
            // styles decides how saved types read back.
            foreach (DashStyle style in new[] { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot })
                cmbType.Items.Add(style);
            cmbType.SelectedIndex = 0;
            customTrackBar1 = new CustomTrackBar { Name = "customTrackBar1", Dock = DockStyle.Fill, MinValue = 0, MaxValue = 255, Value = 255 };
            numShadeValue = new NumericUpDown { Name = "numShadeValue", Dock = DockStyle.Fill, Minimum = 0, Maximum = 255, Value = 255 };
            tlp.Controls.Add(chkLine, 0, 0);
            tlp.SetColumnSpan(chkLine, 3);
            tlp.Controls.Add(new Label { Text = "颜色", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 1);
            tlp.Controls.Add(cmbColor, 1, 1);
            tlp.Controls.Add(new Label { Text = "线宽", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 2);
            tlp.Controls.Add(numWeight, 1, 2);
            tlp.Controls.Add(new Label { Text = "线型", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 3);
            tlp.Controls.Add(cmbType, 1, 3);
            tlp.Controls.Add(new Label { Name = "label1", Text = "透明度", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 4);
            tlp.Controls.Add(customTrackBar1, 1, 4);
            tlp.Controls.Add(numShadeValue, 2, 4);
            gbLine.Controls.Add(tlp);
            Controls.Add(gbLine);
            Size = new Size(280, 170);
            LanguageHelper.Ins.SetControlLaunguage(this);

            chkLine.CheckedChanged += (s, e) =>
            {
                // One chained assignment gives all five editors the check box's state.
                cmbColor.Enabled = numWeight.Enabled = cmbType.Enabled = customTrackBar1.Enabled = numShadeValue.Enabled = chkLine.Checked;
                CheckedChanged?.Invoke(this, e);
            };
            // Each box pushes its value to the other; a second assignment of the same value to
            // numShadeValue raises no ValueChanged, so the exchange stops after one round.
            customTrackBar1.ValueChanged += (s, e) => numShadeValue.Value = (decimal)customTrackBar1.Value;
            numShadeValue.ValueChanged += (s, e) => customTrackBar1.Value = (float)numShadeValue.Value;
        }

        /// <summary>Whether the line is drawn.</summary>
        public bool CheckLine
        {
            get { return chkLine.Checked; }
            set { chkLine.Checked = value; }
        }

        /// <summary>Whether the user may switch the line off.</summary>
        public bool CanCheckLine
        {
            // Disables only the check box, leaving its current state and the editors as they are.
            get { return chkLine.Enabled; }
            set { chkLine.Enabled = value; }
        }

        public void SetLineSettings(BaseLine line)
        {
            if (line == null) return;
            // Shown opaque; the line's transparency is carried by Alpha and shown in the
            // transparency row.
            cmbColor.Color = Color.FromArgb(255, Color.FromArgb(line.Color));
            // Clamped to 1..20 because NumericUpDown.Value rejects values outside its range: a
            // weight of 0 shows as 1, 35 as 20.
            numWeight.Value = Math.Max(numWeight.Minimum, Math.Min(numWeight.Maximum, line.Weight));
            // A Type outside the five listed styles falls back to the first, Solid.
            cmbType.SelectedIndex = line.Type >= 0 && line.Type < cmbType.Items.Count ? line.Type : 0;
            // Setting the number box also moves the track bar through its ValueChanged handler.
            numShadeValue.Value = Math.Max(0, Math.Min(255, line.Alpha));
        }

        public BaseLine GetLineSettings()
        {
            // Alpha comes from the number box, which the handlers keep equal to the track bar.
            return new BaseLine
            {
                Color = cmbColor.Color.ToArgb(),
                Weight = (int)numWeight.Value,
                Type = cmbType.SelectedIndex,
                Alpha = (int)numShadeValue.Value,
            };
        }
    }
}
