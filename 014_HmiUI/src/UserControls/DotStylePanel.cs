/*
 * Edits a DotStyles value: SetDotProperty fills a shape list, a size box and a color picker, and
 * GetDotProperty reads them back into a new DotStyles. A change in any of the three controls
 * raises DotValueChanged, so setting values through SetDotProperty can raise it too.
 */
using System;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Units.Style;
using OfficePickers.ColorPicker;

namespace Hmi.UI.UserControls
{
    /// <summary>
    /// 画点样式面板：点形、大小、颜色，如 BorderStylePanel 之于线
    /// </summary>
    public class DotStylePanel : UserControl
    {
        public event EventHandler DotValueChanged;

        private readonly ComboxDotStyle cmbStyle = new ComboxDotStyle { Width = 90 };
        private readonly NumericUpDown nudSize = new NumericUpDown { Minimum = 1, Maximum = 10, Width = 50 };
        private readonly ComboBoxColorPicker cmbColor = new ComboBoxColorPicker { Width = 100 };

        public DotStylePanel()
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill };
            flow.Controls.AddRange(new Control[] { new Label { Text = "点形", AutoSize = true }, cmbStyle, new Label { Text = "大小", AutoSize = true }, nudSize, new Label { Text = "颜色", AutoSize = true }, cmbColor });
            Controls.Add(flow);
            // Set before the handlers are attached, so this default raises no DotValueChanged.
            cmbStyle.SetValue(0);
            cmbStyle.SelectedIndexChanged += (s, e) => DotValueChanged?.Invoke(this, e);
            nudSize.ValueChanged += (s, e) => DotValueChanged?.Invoke(this, e);
            cmbColor.SelectedColorChanged += (s, e) => DotValueChanged?.Invoke(this, e);
        }

        public void SetDotProperty(DotStyles style)
        {
            cmbStyle.SetValue(style.Style);
            // Clamped to 1–10, since setting a NumericUpDown value outside its range throws; e.g.
            // a stored 15 shows as 10.
            nudSize.Value = Math.Max(nudSize.Minimum, Math.Min(nudSize.Maximum, style.Size));
            cmbColor.Color = ConvertHelper.IntToColor(style.Colors);
        }

        public DotStyles GetDotProperty()
        {
            return new DotStyles { Style = cmbStyle.GetValue(), Size = (int)nudSize.Value, Colors = ConvertHelper.ColorToInt(cmbColor.Color) };
        }
    }
}
