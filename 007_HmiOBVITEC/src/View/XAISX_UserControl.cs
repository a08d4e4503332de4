/*
 * Paints a horizontal ruler for the drawing canvas, with tick marks and numeric labels scaled by
 * the canvas zoom, plus a blue line at the cursor's x position. Each paint first reads the zoom,
 * the view container's location and size, and the tick spacing IV from the CanvasKernel in
 * ObvitecCore, so that property must be set before the control is first painted. Offset_X is added
 * to every tick position, which lets the owner slide the ruler without moving the view container.
 */
using System.Drawing;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core;

namespace Hmi.OBVITEC.View
{
    public partial class Xaisx_UserControl : UserControl
    {
        public Xaisx_UserControl()
        {
            InitializeComponent();

            LanguageHelper.Ins.SetControlLaunguage(this);  //多语言相关

            this.SetStyle(ControlStyles.UserPaint |
                              ControlStyles.ResizeRedraw |
                   ControlStyles.SupportsTransparentBackColor |//加了这个属性才能实现背景透明 
                              ControlStyles.SupportsTransparentBackColor |
                              ControlStyles.AllPaintingInWmPaint |
                              ControlStyles.OptimizedDoubleBuffer, true);
            // Replaces the WhiteSmoke set by InitializeComponent, and DrawXaisx fills its strip
            // with this same colour.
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

        private int maxWidth = 1;
        //绘制界面宽度
        public int MaxWidth
        {
            get { return maxWidth; }
            set
            {
                maxWidth = value;
            }
        }

        private int intervalV = 1;
        //横向间隔
        public int IntervalV
        {
            get { return intervalV; }
            set
            {
                intervalV = value;
            }
        }

        private int startX = 1;
        //起始X坐标
        public int StartX
        {
            get { return startX; }
            set
            {
                startX = value;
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

        private int offset_X;
        //偏移量
        public int Offset_X
        {
            get { return offset_X; }
            set
            {
                offset_X = value;
            }
        }
        #endregion

        //绘制事件
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            base.OnPaint(e);
            DrawXaisx(g);
            // The cursor line is drawn last so that it lies over the ticks.
            cursor_X(g);
        }

        //更新绘制信息
        private void RefreshDrawInfo()
        {
            Zoom = ObvitecCore.ScrlHlp.Zoom;
            // Leaves a margin of 150 units, scaled by zoom, at each side: with X 10, zoom 1 and
            // width 1000, StartX is 160 and MaxWidth is 700.
            StartX = (int)(ObvitecCore.ViewContainer.Location.X + 150 * Zoom);
            MaxWidth = (int)(ObvitecCore.ViewContainer.Size.Width - (300 * Zoom));
            IntervalV = ObvitecCore.CanvasConfig.IV;
        }

        /// <summary>
        /// 从这里开始保证视图容器的坐标是固定不变的，通过控制坐标轴的移动实现界面的滚动,同时２个坐标轴都容器的左上角作为坐标原点（０，０）
        /// </summary>
        /// <param name="g"></param>
        public void DrawXaisx(Graphics g)
        {
            //刷新一次绘制信息:容器的缩放倍数，坐标轴起点，绘制长度，刻度间隔
            RefreshDrawInfo();
            // This separate Graphics from CreateGraphics is used only to measure label text, and
            // it is disposed at the end of the method.
            Graphics graphics = this.CreateGraphics();
            Rectangle rectangle = new Rectangle(new Point(StartX + Offset_X, this.Location.Y), new Size(MaxWidth, 25));
            g.FillRectangle(new SolidBrush(ColorTranslator.FromHtml("#DDDDDD")), rectangle);
            g.Flush();
            Pen pen = new Pen(Color.Black, 1);

            // IntervalV must be positive, because it is both a step factor here and a modulus
            // below; IntervalV 10 at zoom 1 gives a 10-pixel step.
            float interval = this.IntervalV * this.Zoom;//根据放大倍数修改间隔大小(表示Pixe/小刻度)
            int IntervalCount = 0;
            float LastX = 0;
            Font font = new Font("Arial", 7);
            // Above zoom 2 the step is halved. IntervalV 10 at zoom 3 steps 15 px and puts a
            // labelled tick every 20 steps (300 px) reading 10*20/2 = 100. Between labels, even
            // steps draw ticks from y 10 and odd steps draw shorter ticks from y 15.
            if (this.Zoom > 2)//大于某个比例绘制大坐标
            {
                for (float i = 0; i <= MaxWidth; i += (interval / 2))
                {
                    if (IntervalCount % (this.IntervalV * 2) == 0)
                    {
                        g.DrawLine(pen, i + StartX + Offset_X, 0f, (float)(i + (double)StartX + Offset_X), 25f);
                        SizeF sizeF1 = graphics.MeasureString((this.IntervalV * IntervalCount / 2).ToString(), new Font("Arial", 7f));
                        // Subtracting the measured text width right-aligns each label to its tick.
                        g.DrawString((this.IntervalV * IntervalCount / 2).ToString(), font, Brushes.Black, i + Offset_X + StartX - sizeF1.Width, 0f);
                    }
                    else
                    {
                        if (IntervalCount % 2 == 0)
                        {
                            g.DrawLine(pen, (float)(i + Offset_X + StartX), 10f, (float)(i + Offset_X + StartX), 25f);
                        }
                        else
                        {
                            g.DrawLine(pen, (float)(i + Offset_X + StartX), 15f, (float)(i + Offset_X + StartX), 25f);
                        }
                    }
                    IntervalCount++;
                    LastX = i;
                }
            }
            else//小于某个比例绘制小坐标
            {
                // At zoom 2 or less each step is one full interval. Every IntervalV-th tick is
                // full height and labelled IntervalV*count, so IntervalV 10 at zoom 1 labels 100
                // at 100 px; the other ticks run from y 10.
                for (float i = 0; i <= MaxWidth; i += interval)
                {
                    if (IntervalCount % this.IntervalV == 0)
                    {
                        g.DrawLine(pen, (float)(i + (double)StartX + Offset_X), 0f, (float)(i + (double)StartX + Offset_X), 25f);
                        SizeF sizeF1 = graphics.MeasureString((this.IntervalV * IntervalCount).ToString(), new Font("Arial", 7f));
                        g.DrawString((this.IntervalV * IntervalCount).ToString(), font, Brushes.Black, i + Offset_X + StartX - sizeF1.Width, 0f);
                    }
                    else
                    {
                        g.DrawLine(pen, (float)(i + Offset_X + StartX), 10f, (float)(i + Offset_X + StartX), 25f);
                    }
                    IntervalCount++;

                    LastX = i;
                }
            }
            graphics.Dispose();
        }

        public void cursor_X(Graphics g)
        {
            Pen pen = new Pen(Color.Blue, 2f);
            Point CursorPoint = ObvitecCore.ViewContainer.CursorPoint;
            // Uses only the container's x position and the zoom, not StartX or Offset_X, and spans
            // y 10 to 40.
            g.DrawLine(pen, CursorPoint.X * this.Zoom + ObvitecCore.ViewContainer.Location.X, 10, CursorPoint.X * this.Zoom + ObvitecCore.ViewContainer.Location.X, 40);
        }
    }
}
