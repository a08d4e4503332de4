/*
 * Paints a vertical ruler for the drawing canvas, the counterpart of Xaisx_UserControl: tick marks
 * and vertically written labels along y, plus a horizontal blue line at the cursor's y position.
 * Each paint reads the zoom, the view container's location and size, and the spacing IH from the
 * CanvasKernel in ObvitecCore, which must be set before the first paint. Offset_Y is added to
 * every tick position so that the owner can slide the ruler as the view scrolls.
 */
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core;

namespace Hmi.OBVITEC.View
{
    public partial class Yaisx_UserControl : UserControl
    {
        public Yaisx_UserControl()
        {
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);  //多语言相关

            this.SetStyle(ControlStyles.UserPaint |
                              ControlStyles.ResizeRedraw |
                   ControlStyles.SupportsTransparentBackColor |//加了这个属性才能实现背景透明 
                              ControlStyles.SupportsTransparentBackColor |
                              ControlStyles.AllPaintingInWmPaint |
                              ControlStyles.OptimizedDoubleBuffer, true);
            // Replaces the designer's WhiteSmoke with the colour that DrawYaisx uses to fill its
            // strip.
            this.BackColor = ColorTranslator.FromHtml("#DDDDDD");
        }

        #region 属性声明
        //放大倍数
        private float zoom = 1f;
        public float Zoom
        {
            get { return zoom; }
            set
            {
                zoom = value;
            }
        }

        private int maxHeight = 1;
        //绘制界面高度
        public int MaxHeight
        {
            get { return maxHeight; }
            set
            {
                maxHeight = value;
            }
        }

        private int intervalH = 1;
        //纵向间隔
        public int IntervalH
        {
            get { return intervalH; }
            set
            {
                intervalH = value;
            }
        }

        private int startY = 1;
        //起始Y坐标
        public int StartY
        {
            get { return startY; }
            set
            {
                startY = value;
            }
        }

        private CanvasKernel obvitecCore;
        //ObvitecCore类
        public CanvasKernel ObvitecCore
        {
            get { return obvitecCore; }
            set
            {
                obvitecCore = value;
            }
        }

        private int offset_Y;
        //偏移量
        public int Offset_Y
        {
            get { return offset_Y; }
            set
            {
                offset_Y = value;
            }
        }
        #endregion

        //绘制事件
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            base.OnPaint(e);
            // The cursor line is painted after the ticks so that it stays on top.
            DrawYaisx(g);
            cursor_Y(g);
        }

        //更新绘制信息
        private void RefreshDrawInfo()
        {
            Zoom = ObvitecCore.ScrlHlp.Zoom;
            // Leaves a margin of 150 units, scaled by zoom, at each end: with Y 0, zoom 2 and
            // height 1000, StartY is 300 and MaxHeight is 400.
            StartY = (int)(ObvitecCore.ViewContainer.Location.Y + 150 * Zoom);
            MaxHeight = (int)(ObvitecCore.ViewContainer.Size.Height - (300 * Zoom));
            IntervalH = ObvitecCore.CanvasConfig.IH;
        }
        /// <summary>
        /// 为了保证视图容器的坐标是固定不变的，
        /// 容器原点坐标和Yaisx原点的坐标的偏移量为０，
        /// 随着滚动条移动将Yaisx坐标轴相对于容器移动实现界面的滚动,同时２个坐标轴都容器的左上角作为坐标原点（０，０）。
        /// </summary>
        private void DrawYaisx(Graphics g)
        {
            RefreshDrawInfo();
            // Used only to measure label text, and disposed at the end of the method.
            Graphics graphics = this.CreateGraphics();
            // Fills a strip 25 pixels wide, starting at this control's own X and covering
            // MaxHeight pixels below the shifted start.
            Rectangle rectangle = new Rectangle(new Point(this.Location.X, StartY + Offset_Y), new Size(25, MaxHeight));
            g.FillRectangle(new SolidBrush(ColorTranslator.FromHtml("#DDDDDD")), rectangle);
            g.Flush();
            Pen pen = new Pen(Color.Black, 1);
            float interval = this.IntervalH * this.Zoom;//根据放大倍数修改间隔大小(表示Pixe/小刻度)
            int IntervalCount = 0;
            float LastX = 0;
            Font font = new Font("Arial", 7);
            StringFormat stringFormat = new StringFormat();
            // Labels are written top to bottom, so the measured Width of a string is its extent
            // along y.
            stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
            // Above zoom 2 the step is interval/2. IntervalH 10 at zoom 3 steps 15 px and labels
            // every 20th tick as 10*20/2 = 100 at 300 px. The other ticks start at x 10 on even
            // counts and at x 15 on odd ones.
            if (this.Zoom > 2)//大于某个比例绘制大坐标
            {
                for (float i = 0; i <= MaxHeight; i += (interval / 2))
                {
                    if (IntervalCount % (this.IntervalH * 2) == 0)
                    {
                        // Uses the field startY, which holds the same value as StartY.
                        g.DrawLine(pen, 0f, (float)(i + (double)Offset_Y + startY), 25f, (float)(i + (double)Offset_Y + startY));
                        SizeF sizeF2 = graphics.MeasureString((this.IntervalH * IntervalCount / 2).ToString(), new Font("Arial", 7f));
                        // Subtracting the text width makes the label end at its tick.
                        g.DrawString((this.IntervalH * IntervalCount / 2).ToString(), font, Brushes.Black, 0f, i + Offset_Y + startY - sizeF2.Width, stringFormat);
                    }
                    else
                        if (IntervalCount % 2 == 0)
                        {
                            g.DrawLine(pen, 10f, (float)(i + Offset_Y + startY), 25f, (float)(i + Offset_Y + startY));
                        }
                        else
                        {
                            g.DrawLine(pen, 15f, (float)(i + Offset_Y + startY), 25f, (float)(i + Offset_Y + startY));
                        }
                    IntervalCount++;
                    LastX = i;
                }
                //if最后一个大刻度的长度没有达到１０个像素
                if (MaxHeight != LastX && 0 < MaxHeight / LastX % IntervalH && MaxHeight / LastX % IntervalH < IntervalH)
                {
                    // This block runs when the last tick stopped short of MaxHeight and the float
                    // ratio MaxHeight/LastX, taken modulo IntervalH, lies strictly between 0 and
                    // IntervalH. MaxHeight 705, LastX 700 and IntervalH 10 give about 1.007, so it
                    // runs. The mark uses MaxHeight + startY + Offset_Y as its x coordinate and
                    // spans y 0 to 25.
                    g.DrawLine(pen, MaxHeight + startY + Offset_Y, 0, MaxHeight + startY + Offset_Y, 25);
                    SizeF sizeF = graphics.MeasureString((IntervalH * IntervalCount).ToString(), new Font("Arial", 7));
                    g.DrawString((this.IntervalH * IntervalCount / 2).ToString(), font, Brushes.Black, (float)(MaxHeight + Offset_Y + startY - sizeF.Width), 0f);
                }
            }
            else//小于某个比例绘制小坐标
            {
                // At zoom 2 or less each step is one full interval. Every IntervalH-th tick is
                // full width and labelled IntervalH*count, and the others start at x 10.
                for (float i = 0; i <= MaxHeight; i += interval)
                {
                    if (IntervalCount % this.IntervalH == 0)
                    {
                        g.DrawLine(pen, 0f, (float)(i + Offset_Y + startY), 25f, (float)(i + (double)Offset_Y + startY));
                        SizeF sizeF = graphics.MeasureString((this.IntervalH * IntervalCount).ToString(), new Font("Arial", 7));
                        g.DrawString((this.IntervalH * IntervalCount).ToString(), font, Brushes.Black, 0f, i + Offset_Y + startY - sizeF.Width, stringFormat);
                    }
                    else
                    {
                        g.DrawLine(pen, 10f, (float)(i + Offset_Y + startY), 25f, (float)(i + (double)Offset_Y + startY));
                    }
                    IntervalCount++;
                    LastX = i;
                }
                //if最后一个大刻度的长度没有达到１０个像素
                if (MaxHeight != LastX && MaxHeight / LastX % IntervalH > 0 && MaxHeight / LastX % IntervalH < IntervalH)
                {
                    // Uses the same end-mark test as the zoomed branch, with the unhalved label
                    // IntervalH*IntervalCount.
                    g.DrawLine(pen, MaxHeight + startY + Offset_Y, 0, MaxHeight + startY + Offset_Y, 25);
                    SizeF sizeF = graphics.MeasureString((IntervalH * IntervalCount).ToString(), new Font("Arial", 7));
                    g.DrawString((this.IntervalH * IntervalCount).ToString(), font, Brushes.Black, MaxHeight + Offset_Y + startY - sizeF.Width, 0f);
                }
            }
            graphics.Dispose();
        }

        public void cursor_Y(Graphics g)
        {
            Pen pen = new Pen(Color.Blue, 2f);
            Point CursorPoint = ObvitecCore.ViewContainer.CursorPoint;
            // Draws a horizontal line from x 10 to 40 at the cursor's y scaled by zoom plus the
            // container's y, ignoring StartY and Offset_Y.
            g.DrawLine(pen, 10, CursorPoint.Y * Zoom + ObvitecCore.ViewContainer.Location.Y, 40, CursorPoint.Y * Zoom + ObvitecCore.ViewContainer.Location.Y);
        }
    }
}
