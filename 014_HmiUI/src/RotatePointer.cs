/*
 * Draws a pointer that turns to follow the mouse. A press or drag converts the cursor position
 * into an angle, and that angle is turned into a four-point kite polygon about the control centre,
 * which OnPaint fills. OnResize sizes the pointer from the control width, ChangeAngle rebuilds the
 * polygon and raises ValueChanged, and Value exposes the angle in degrees. The polygon is
 * recomputed only when the angle changes, so a resize alone keeps the old points until the next
 * change.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.Hmi.Core.Tool.ColorParse;
using DotNet.Hmi.Core.Tool;

namespace Hmi.UI
{
    /// <summary>
    /// 旋转指针
    /// </summary>
    public class RotatePointer : BaseControlByViewedEdge
    {
        public RotatePointer()
        {
            // Uses double-buffered user painting that repaints on resize, so the frequent Refresh
            // calls during a drag draw without flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.MouseDown += new MouseEventHandler(this.CustomTrackBar_MouseDown);
            this.MouseMove += new MouseEventHandler(this.CustomTrackBar_MouseMove);
            this.MouseUp += new MouseEventHandler(this.CustomTrackBar_MouseUp);
            if (this.parrPointerField == null) this.parrPointerField = new Point[4];
        }

        /// <summary>
        /// lengthA2C is the distance from the centre to the tip, and lengthB2C the distance from
        /// the centre to each wing point; both are set in OnResize.
        /// </summary>
        double lengthA2C;
        double lengthB2C;

        int pointerWidth = 16;
        int pointerLongerLength = 40;
        int pointerShorterLength = 20;
        Point[] parrPointerField = new Point[4];

        /// <summary>
        /// The current pointer angle in radians; Value, the mouse handlers and the polygon
        /// calculation all read or write it.
        /// </summary>
        double radiansAC = 0.0;

        bool isLimitAngleRange;//是否限制角度范围，默认不限制

        int dcimalDigits = 0;//小数位数
        
        
        Color lineColor = Color.FromArgb(100,100,100);//指针线颜色

        [System.ComponentModel.Description("角度")]
        [System.ComponentModel.Category("自定义")]
        public int Value
        {
            get { return (int)(180 / Math.PI * radiansAC); }
            set
            {
                // Math.Round accepts only 0..15 digits and throws otherwise; since the input is an
                // int, the rounding never changes it. The getter truncates back to whole degrees.
                double val=(double)Math.Round((double)value, dcimalDigits);
                this.radiansAC = Math.PI / 180 * val;
                // Setting the value in code rebuilds the polygon and raises ValueChanged, just as
                // dragging does.
                ChangeAngle();
                Refresh();
            }
        }

        [System.ComponentModel.Description("是否限制角度范围")]
        [System.ComponentModel.Category("自定义")]
        public bool IsLimitAngleRange {
            get { return isLimitAngleRange; }
            set { isLimitAngleRange = value; }
        }


        [System.ComponentModel.Description("值小数精确位数")]
        [System.ComponentModel.Category("自定义")]
        public int DcimalDigits {
            get { return dcimalDigits; }
            set {
            dcimalDigits = value;
            }
        }

        [System.ComponentModel.Description("线颜色")]
        [System.ComponentModel.Category("自定义")]
        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; Refresh(); }
        }

        [System.ComponentModel.Description("值改变事件")]
        [System.ComponentModel.Category("自定义")]
        public event EventHandler ValueChanged;

        bool blnDown = false;

        #region 事件
        private void CustomTrackBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Contains on the Point array tests exact equality with one of the four vertices, not
            // whether the click falls inside the polygon, so only a click exactly on a vertex
            // keeps the current angle.
            if (!parrPointerField.Contains(e.Location))
            {
                radiansAC = APTranslate.CalculateAngleOfPointByRectSize(e.Location, Width, Height, this.radiansAC);
            }
            else
            {
                // 在指针点击，根据需求可添加相关操作
            }
            // Marks the drag as active so that MouseMove keeps updating the angle until MouseUp
            // clears the flag.
            blnDown = true;
            ChangeAngle();
            Refresh();
        }

        private void CustomTrackBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (blnDown)
            {
                radiansAC = APTranslate.CalculateAngleOfPointByRectSize(e.Location, Width, Height, this.radiansAC);
                ChangeAngle();
                Refresh();
            }
        }

        private void CustomTrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            blnDown = false;
        }



        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            // Until the first angle change, all four points are (0,0), so the fill draws nothing
            // visible.
            g.FillPolygon(new SolidBrush(lineColor), parrPointerField);
        }

        private void ChangeAngle()
        {
            CalculateCurrentPointerRect();
            if (ValueChanged != null)
            {
                // Subscribers receive null instead of an EventArgs instance.
                ValueChanged(this, null);
            }
        }


        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // For a width of 200, these give a width of 20, a long part of 80 and a short part of
            // 40, so lengthB2C is sqrt(10²+40²)≈41.2 and lengthA2C is 120.
            pointerWidth = 10 * Width / 100;
            pointerLongerLength = 40 * Width / 100;
            pointerShorterLength = 20 * Width / 100;
            lengthB2C = Math.Sqrt(Math.Pow(pointerWidth / 2d, 2) + Math.Pow(pointerShorterLength, 2));
            lengthA2C = pointerShorterLength + pointerLongerLength;
        }


        /// <summary>
        /// 计算指针的矩形坐标
        /// </summary>
        private void CalculateCurrentPointerRect()
        {
            // The angle seen from the centre between the pointer axis and each wing point:
            // acos(40/41.2)≈14°, which places the wings 40 along the axis and 10 to either side.
            double angelA = Math.Acos(pointerShorterLength / lengthB2C);

            // The tip lies along the pointer axis; because Sin is added to Y and screen Y grows
            // downward, a larger angle turns the pointer clockwise.
            double lengthA2O = lengthA2C * Math.Cos(radiansAC);
            double heightA2O = lengthA2C * Math.Sin(radiansAC);
            parrPointerField[0].X = Width / 2 + (int)lengthA2O;
            parrPointerField[0].Y = Height / 2 + (int)heightA2O;

            //# MARK : y方向与坐标方向相反
            double lengthB2O = lengthB2C * Math.Cos(
               radiansAC + angelA);
            double heightB2O = lengthB2C * Math.Sin(
                radiansAC + angelA);
            parrPointerField[1].X = Width / 2 + (int)lengthB2O;
            parrPointerField[1].Y = Height / 2 + (int)heightB2O;

            //# MARK : y方向与坐标方向相反
            double lengthB3O = lengthB2C * Math.Cos(
                radiansAC - angelA);
            double heightB3O = lengthB2C * Math.Sin(
                radiansAC - angelA);
            parrPointerField[3].X = Width / 2 + (int)lengthB3O;
            parrPointerField[3].Y = Height / 2 + (int)heightB3O;

            //圆心点
            parrPointerField[2].X = Width / 2;
            parrPointerField[2].Y = Height / 2;

        }

    }
}
