/*
 * Draws a horizontal slider over a float range. Every write goes through the Value setter, which
 * clamps the value between MinValue and MaxValue, rounds it to DcimalDigits, and raises
 * ValueChanged only when the stored number actually changes. The thumb position comes from a
 * linear map of Value onto LineRectangle. SetValueAt applies the inverse map for mouse presses and
 * drags, and the Left and Right keys step by one unit of the last decimal digit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.UI
{
    /// <summary>
    /// A flat track bar over a float range (MinValue..MaxValue, rounded to DcimalDigits): a line
    /// with a thumb that follows the mouse and the arrow keys.
    /// </summary>
    public class CustomTrackBar : Control
    {
        private float minValue;
        private float maxValue = 100F;
        private float value;
        private float lineWidth = 4F;
        private Color lineColor = Color.Gray;
        private int dcimalDigits;
        private bool dragging;

        public event EventHandler ValueChanged;

        public CustomTrackBar()
        {
            // UserPaint with double buffering lets OnPaint draw everything without flicker.
            // ResizeRedraw is needed because both rectangles depend on the size, and Selectable
            // lets the control take focus for the arrow keys.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            Size = new Size(114, 20);
        }

        public float MinValue
        {
            get { return minValue; }
            // Writing the old value back through the setter clamps it into the new range, so
            // narrowing the range can move the thumb and raise ValueChanged.
            set { minValue = value; Value = this.value; Invalidate(); }
        }

        public float MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; Value = this.value; Invalidate(); }
        }

        /// <summary>The value, kept within the range and rounded to DcimalDigits.</summary>
        public float Value
        {
            get { return value; }
            set
            {
                // The lower and upper bounds are taken with Min and Max, so the clamp also works
                // when MinValue is above MaxValue. The digit count is limited to 0..15, the range
                // Math.Round accepts. For example, with range 0..100 and 1 digit, 123.456 becomes
                // 100 and 12.37 becomes 12.4.
                float v = (float)Math.Round(Math.Max(Math.Min(minValue, maxValue), Math.Min(Math.Max(minValue, maxValue), value)), Math.Max(0, Math.Min(15, dcimalDigits)));
                // An unchanged result returns early, so there is no repaint and no ValueChanged
                // event.
                if (v == this.value) return;
                this.value = v;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int DcimalDigits
        {
            get { return dcimalDigits; }
            // The current value is not re-rounded here; the new digit count applies from the next
            // write to Value.
            set { dcimalDigits = value; }
        }

        public float LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; Invalidate(); }
        }

        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; Invalidate(); }
        }

        /// <summary>Where the line is drawn.</summary>
        [Browsable(false)]
        public RectangleF LineRectangle
        {
            get
            {
                // The line is at least 1 px thick and no thicker than the control, and it is
                // centred vertically.
                float h = Math.Max(1F, Math.Min(lineWidth, Height));
                // The line is inset by half a thumb at each end, so a thumb centred on either end
                // stays inside the control. For a 114×20 control the thumb is 10 px wide, and the
                // line starts at x=5, is 104 px wide, and is 4 px high at y=8.
                return new RectangleF(ThumbWidth / 2F, (Height - h) / 2F, Math.Max(1, Width - ThumbWidth), h);
            }
            // Assignments are ignored; the rectangle is always computed from the size.
            set { }
        }

        /// <summary>Where the thumb is drawn.</summary>
        [Browsable(false)]
        public RectangleF TrackRectangle
        {
            get
            {
                var line = LineRectangle;
                float span = maxValue - minValue;
                // MinValue maps to line.X and MaxValue maps to line.X + line.Width. An empty range
                // puts the thumb at the left end instead of dividing by zero.
                float x = line.X + (span == 0 ? 0 : (value - minValue) / span * line.Width);
                return new RectangleF(x - ThumbWidth / 2F, 1, ThumbWidth, Math.Max(1, Height - 2));
            }
            set { }
        }

        /// <summary>
        /// The thumb is half the height, but never narrower than 6 px, so a height of 20 gives 10
        /// px.
        /// </summary>
        private int ThumbWidth => Math.Max(6, Height / 2);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A disabled control draws its line in GrayText instead of LineColor.
            using (var brush = new SolidBrush(Enabled ? lineColor : SystemColors.GrayText))
                e.Graphics.FillRectangle(brush, LineRectangle);
            var thumb = TrackRectangle;
            e.Graphics.FillRectangle(SystemBrushes.Control, thumb);
            // One pixel is taken off the width and height so the outline falls inside the filled
            // rectangle.
            e.Graphics.DrawRectangle(Focused ? SystemPens.Highlight : SystemPens.ControlDark, thumb.X, thumb.Y, thumb.Width - 1, thumb.Height - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Any button gives the control focus so keys reach it, but only the left button starts
            // a drag.
            Focus();
            if (e.Button != MouseButtons.Left) return;
            dragging = true;
            SetValueAt(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging) SetValueAt(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing any button ends the drag.
            dragging = false;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Marking Left and Right as input keys makes them reach OnKeyDown instead of moving
            // focus to another control.
            return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // The step is 10 to the power of minus the digit count: 0 digits give 1 and 2 digits
            // give 0.01. The result still goes through the Value setter, so it stays in range.
            float step = (float)Math.Pow(10, -Math.Max(0, dcimalDigits));
            if (e.KeyCode == Keys.Left) Value -= step;
            else if (e.KeyCode == Keys.Right) Value += step;
        }

        private void SetValueAt(int x)
        {
            var line = LineRectangle;
            // This reverses the TrackRectangle mapping, and positions past either end are clamped
            // by Value. With line X=5, width 104 and range 0..100, x=57 gives 52/104×100 = 50.
            Value = minValue + (x - line.X) / line.Width * (maxValue - minValue);
        }
    }
}
