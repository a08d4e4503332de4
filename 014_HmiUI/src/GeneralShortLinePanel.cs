/*
 * Edits the first two points of a line or arc in four number boxes. SetLine sets their range and
 * editability and loads the points, and GetLineD reads them back as a new list of two. A user's
 * change to a start box raises StartChangedEvent, and to an end box EndChangedEvent; the loading
 * flag holds both back while SetLine writes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Units.Graphic;

namespace Hmi.UI
{
    /// <summary>The start and end points of a short line or an arc, edited as numbers.</summary>
    public class GeneralShortLinePanel : UserControl
    {
        public delegate void ValueChangedDelegate(object sender, EventArgs e);

        public event ValueChangedDelegate StartChangedEvent;
        public event ValueChangedDelegate EndChangedEvent;

        private readonly NumericUpDown numStartX, numStartY, numEndX, numEndY;
        /// <summary>
        /// True only while SetLine runs, so handlers can tell loaded values from user edits.
        /// </summary>
        private bool loading;

        public GeneralShortLinePanel()
        {
            // Columns are the caption, the X label, the X box, the Y label and the Y box.
            var tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 5, RowCount = 2 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            for (int i = 0; i < 2; i++)
            {
                tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
                tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            }
            numStartX = NewBox(); numStartY = NewBox(); numEndX = NewBox(); numEndY = NewBox();
            AddRow(tlp, 0, "起点", numStartX, numStartY);
            AddRow(tlp, 1, "终点", numEndX, numEndY);
            Controls.Add(tlp);
            Size = new Size(280, 64);
            LanguageHelper.Ins.SetControlLaunguage(this);
            numStartX.ValueChanged += (s, e) => { if (!loading) StartChangedEvent?.Invoke(this, e); };
            numStartY.ValueChanged += (s, e) => { if (!loading) StartChangedEvent?.Invoke(this, e); };
            numEndX.ValueChanged += (s, e) => { if (!loading) EndChangedEvent?.Invoke(this, e); };
            numEndY.ValueChanged += (s, e) => { if (!loading) EndChangedEvent?.Invoke(this, e); };
        }

        /// <summary>
        /// The range until SetLine narrows it.
        /// </summary>
        private static NumericUpDown NewBox() => new NumericUpDown { Dock = DockStyle.Fill, Minimum = -99999, Maximum = 99999 };

        private static void AddRow(TableLayoutPanel tlp, int row, string caption, NumericUpDown x, NumericUpDown y)
        {
            tlp.Controls.Add(new Label { Text = caption, Anchor = AnchorStyles.Left, AutoSize = true }, 0, row);
            tlp.Controls.Add(new Label { Text = "X", Anchor = AnchorStyles.Left, AutoSize = true }, 1, row);
            tlp.Controls.Add(x, 2, row);
            tlp.Controls.Add(new Label { Text = "Y", Anchor = AnchorStyles.Left, AutoSize = true }, 3, row);
            tlp.Controls.Add(y, 4, row);
        }

        /// <summary>Shows the first two points; editable says whether they may be changed, maxLength the digits a coordinate may have.</summary>
        public void SetLine(List<SinglePointD> points, bool editable, int maxLength)
        {
            // Allows maxLength digits either side of zero, with maxLength clamped to 1..9: 4 gives
            // ±9999, 0 gives ±9, 12 gives ±999999999.
            decimal limit = (decimal)Math.Pow(10, Math.Max(1, Math.Min(9, maxLength))) - 1;
            // Set before the ranges change, because narrowing Maximum or Minimum clamps a box's
            // Value and raises ValueChanged, which must not reach the owner.
            loading = true;
            foreach (var box in new[] { numStartX, numStartY, numEndX, numEndY })
            {
                box.Maximum = limit;
                box.Minimum = -limit;
                box.Enabled = editable;
            }
            // Null or empty leaves all four boxes as they were; a single point leaves the end
            // boxes unchanged.
            if (points != null && points.Count > 0) { Set(numStartX, points[0].X); Set(numStartY, points[0].Y); }
            if (points != null && points.Count > 1) { Set(numEndX, points[1].X); Set(numEndY, points[1].Y); }
            // From here user edits raise the change events again.
            loading = false;
        }

        public List<SinglePointD> GetLineD()
        {
            // Returns two points even when SetLine was given fewer.
            return new List<SinglePointD>
            {
                new SinglePointD((double)numStartX.Value, (double)numStartY.Value),
                new SinglePointD((double)numEndX.Value, (double)numEndY.Value),
            };
        }

        private static void Set(NumericUpDown box, double value)
        {
            // Clamped because NumericUpDown.Value rejects values outside its range: with a limit
            // of 9999, 12345.6 shows as 9999.
            box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)value));
        }
    }
}
