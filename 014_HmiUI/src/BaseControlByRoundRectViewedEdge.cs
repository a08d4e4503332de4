/*
 * Draws a control as a rounded-rectangle outline only. Corner size, line colour and line width are
 * stored in fields, each setter repaints at once, and OnPaint builds the path through
 * DrawRoundRect and strokes it with a pen made from the current values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class BaseControlByRoundRectViewedEdge : Control
    {
        /// <summary>
        /// Used as the width and height of each corner arc's box, so the visible curve has half
        /// this radius; the default 10 gives 5-pixel corners.
        /// </summary>
        private int radius = 10;

        /// <summary>
        /// 圆角半径
        /// </summary>
        [Description("圆角半径"), Category("自定义")]
        public int Rradius
        {
            get
            {
                return radius;
            }
            set
            {
                radius = value;
                // Refresh repaints synchronously, so each change shows immediately.
                Refresh();
            }
        }
        private Color borderColor = Color.Black;

        /// <summary>
        /// 线颜色
        /// </summary>
        [Description("线颜色"), Category("自定义")]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
                Refresh();
            }
        }
        private int borderSize = 1;

        /// <summary>
        /// 线粗细
        /// </summary>
        [Description("线粗细"), Category("自定义")]
        public int BorderSize
        {
            get
            {
                return borderSize;
            }
            set
            {
                borderSize = value;
                Refresh();
            }
        }
        public BaseControlByRoundRectViewedEdge()
        {

        }

        //重绘
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Pen p = new Pen(BorderColor, BorderSize);
            // The path is pulled in 2 px on the width and 1 px on the height so that the right and
            // bottom strokes fall inside the client area instead of on its edge.
            g.DrawPath(p, DrawRoundRect(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 2, ClientRectangle.Height - 1, Rradius));
        }


        /// <summary>
        /// 圆角矩形
        /// </summary>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="radius">圆角半径</param>
        /// <returns></returns>
        public GraphicsPath DrawRoundRect(int x, int y, int width, int height, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(x, y, radius, radius, 180, 90);
            // The right and bottom arcs are placed from width and height alone, not x plus width,
            // so these act as right and bottom coordinates; for 100 by 50 with radius 10 at (0,0)
            // the boxes start at (0,0), (90,0), (90,40) and (0,40).
            gp.AddArc(width - radius, y, radius, radius, 270, 90);
            gp.AddArc(width - radius, height - radius, radius, radius, 0, 90);
            gp.AddArc(x, height - radius, radius, radius, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }
    }
}
