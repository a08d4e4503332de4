/*
 * Draws a dial whose pointer, an arrow from the control's centre, shows an angle the user sets by
 * pressing and dragging the mouse. The angle is held only in radiansAC. Value converts it to and
 * from whole degrees, and the mouse handlers recompute it from the cursor through APTranslate.
 * OnPaint turns it into the arrow tip stored in parrPointerField before drawing. The pointer
 * length comes from OnResize, and ValueChanged is raised at the end of every paint, so handlers
 * run on any repaint, not only when the angle changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using System.Windows.Forms;

using DotNet.Utilities;

namespace Hmi.UI
{
    public class CircleRotatePointer : BaseControlByCircleViewedEdge
    {
        /// <summary>
        /// Pointer length in pixels, half the smaller side. It is written only by OnResize, so it
        /// stays 0, a pointer with no length, until the first resize.
        /// </summary>
        private double lengthA2C = 0;
        private bool isLimitAngleRange;
        /// <summary>
        /// Single-element array holding the arrow tip in client coordinates, refreshed from
        /// radiansAC at the start of each paint.
        /// </summary>
        private Point[] parrPointerField = new Point[1];
        /// <summary>
        /// Current angle in radians from the positive x axis; because screen y grows downward,
        /// larger angles turn the pointer clockwise.
        /// </summary>
        private double radiansAC = 0;

        private int dcimalDigits = 0;

        private Color lineColor = Color.FromArgb(100, 100, 100);

        /// <summary>
        /// True between a mouse press and its release; mouse moves drag the pointer only while it
        /// is set.
        /// </summary>
        private bool blnDown = false;
        public CircleRotatePointer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);

            this.MouseDown += new MouseEventHandler(CustomTrackBar_MouseDown);
            this.MouseMove += new MouseEventHandler(CustomTrackBar_MouseMove);
            this.MouseUp += new MouseEventHandler(CustomTrackBar_MouseUp);

            if (parrPointerField == null) parrPointerField = new Point[1];
        }

        [Description("角度"), Category("自定义")]
        public int Value
        {
            get
            {
                string degree;
                // Radians to degrees, rounded by the "F0" format to a whole number; e.g. 6.282 rad
                // gives 359.93, formatted as "360", which the check below folds to 0 so a full
                // turn reads as 0.
                degree = (57.29577951308232 * radiansAC).ToString("F0");
                int converted = Convert.ToInt32(degree);

                if (converted == 360)
                {
                    return 0;
                }
                else
                { 
                    return converted; 
                }

            }
            set
            {
                double r = Math.Round((double)value, dcimalDigits);
                // Degrees to radians; the stored angle is not wrapped, so 450 is kept as about
                // 7.85 rad, draws the same as 90 and reads back as 450.
                radiansAC = 0.017453292519943295 * value;
                Refresh();
            }
        }

        [Description("是否限制角度范围"), Category("自定义")]
        public bool IsLimitAngleRange
        {
            get { return isLimitAngleRange; }
            set { isLimitAngleRange = value; }
        }

        [Description("值小数精确位数"), Category("自定义")]
        public int DcimalDigits
        {
            get
            {
                return dcimalDigits;
            }
            set
            {
                dcimalDigits = value;
            }
        }
        [Description("线颜色"), Category("自定义")]
        public Color LineColor
        {
            get
            {
                return lineColor;
            }
            set
            {
                this.lineColor = value;
                this.Refresh();
            }
        }


        [Description("值改变事件"), Category("自定义")]
        public event EventHandler ValueChanged;



        private void CustomTrackBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Unless the press lands exactly on the stored tip point, the angle jumps to the
            // pressed location; the helper also receives the current angle.
            if (!parrPointerField.Contains(e.Location))
            {
                radiansAC = APTranslate.CalculateAngleOfPointByRectSize(e.Location, this.Width, this.Height, radiansAC);
            }

            // Set even when the press hits the tip, so a drag can start from the tip itself.
            blnDown = true;
            this.Refresh();
        }

        private void CustomTrackBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (blnDown)
            {
                radiansAC = APTranslate.CalculateAngleOfPointByRectSize(e.Location, this.Width, this.Height, radiansAC);
                this.Refresh();
            }
        }

        private void CustomTrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            blnDown = false;
        }

       


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            // The tip must be recomputed before drawing so the arrow reflects the latest radiansAC
            // and length.
            this.CalculateCurrentPointerRect();

            double centerA = 0 + 0.5 * this.Width;
            double centerB = 0 + 0.5 * this.Height;

            System.Drawing.Drawing2D.AdjustableArrowCap arrowcap = new AdjustableArrowCap(5, 4, true);
            System.Drawing.Pen pen = new Pen(Color.Black, 3); ;
            pen.CustomEndCap = arrowcap;
            g.DrawLine(pen, (int)centerA, (int)centerB, parrPointerField[0].X, parrPointerField[0].Y);
            // Hub: a black 8-pixel disc with a white 6-pixel disc inside, leaving a 1-pixel black
            // ring over the arrow's base.
            g.FillEllipse(new SolidBrush(Color.Black), new Rectangle((int)(centerA - 4), (int)(centerB - 4), 8, 8));
            g.FillEllipse(new SolidBrush(Color.White), new Rectangle((int)(centerA - 3), (int)(centerB - 3), 6, 6));

            // Raised with null event args on every paint, including paints caused by resizing or
            // by the setters' Refresh calls.
            if(ValueChanged!=null)
            {
                ValueChanged(this, null);
            }
           
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Uses the smaller side so the pointer fits inside the control; e.g. a 100×60 control
            // gives 30.
            lengthA2C = this.Width < this.Height ? this.Width * 0.5 : this.Height * 0.5;

        }



        private void CalculateCurrentPointerRect()
        {
            // Polar to Cartesian around the centre; e.g. a 100×60 control, length 30, angle π/2
            // (Value 90): x ≈ 0, y = 30, tip (50, 60), pointing straight down. The int casts
            // truncate toward zero.
            double x = lengthA2C * Math.Cos(radiansAC);
            double y = lengthA2C * Math.Sin(radiansAC);

            parrPointerField[0].X = Width / 2 + (int)x;
            parrPointerField[0].Y = Height / 2 + (int)y;
        }

    }
}
