/*
 * Draws temporary guides on the canvas while an auto-arrangement is laid out. Depending on Method,
 * set at construction, Draw renders a rectangle, a circle labelled with its radius, a straight
 * line, or a polyline. The polyline is built from stored points and can show a live segment and
 * length label out to the cursor. BeginDraw registers Draw as an assist handler on the selection's
 * DrawTool and keeps the selection; Refresh invalidates the area under the points, the rectangle
 * and the last label; EndDraw unregisters the handler and clears the selection. When IsShiftDown
 * is set, end and current points snap to the horizontal or vertical through their reference point.
 */
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.DrawLayer;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Hmi.OBVITEC.Core.Shape
{
    [Serializable]
    public class AutoArrangeShape : BaseShape
    {
        /// <summary>
        /// Pen width for every guide, and also the margin Refresh and EndDraw inflate by, so the
        /// stroke that extends past the rectangle edge is repainted too.
        /// </summary>
        private readonly int pensize = 2;
        private readonly float fontsize = 10;

        /// <summary>
        /// Set only by BeginDraw and cleared by EndDraw; AddPoint needs it for the layer size when
        /// nudging a duplicate point, so with no active drawing that branch adds nothing.
        /// </summary>
        protected Selection Sel = null;
        private readonly AutoArrangeMethod method;

        private Rectangle rectangle;
        private Point rawPos;     // 鼠标当前位置
        private Point finnalPos;  // 初始位置
        /// <summary>
        /// When true, DrawPolygonalLine also draws the segment from the last stored point to
        /// curPoint and its length label.
        /// </summary>
        private bool isRealMove;
        private bool isShiftDown;  // shift是否按下

        private System.Drawing.Font font;
        /// <summary>
        /// Bounds of the label drawn on the last paint; it is set only while drawing, so Refresh
        /// and EndDraw repaint the label left by the previous frame.
        /// </summary>
        private Rectangle fontRect;

        /// <summary>
        /// 记录每一次不是直接在屏幕上看到的点，仅在临时变量中使用
        /// </summary>
        protected List<Point> points = new List<Point>();
        /// <summary>
        /// 记录快速移动时的bug(仅计算使用,防止因为快速的变化导致无法正确显示)
        /// </summary>
        protected Point curPoint;

        public AutoArrangeMethod Method
        {
            get
            {
                return method;
            }
        }
        public Point FinnalPos
        {
            get
            {
                return finnalPos;
            }

            set
            {
                finnalPos = value;
            }
        }

        public Point RawPos
        {
            get
            {
                return rawPos;
            }

            set
            {
                rawPos = value;
            }
        }

        public bool IsRealMove
        {
            set => isRealMove = value;
        }
        public bool IsShiftDown
        {
            set => isShiftDown = value;
        }

        /// <summary>
        /// The bold Arial font at fontsize is created once here and reused for every label.
        /// </summary>
        public AutoArrangeShape(AutoArrangeMethod autoArrangeMethod)
        {
            method = autoArrangeMethod;
            this.font = new System.Drawing.Font("Arial", fontsize, FontStyle.Bold);
        }

        /// <summary>
        /// Stores the rectangle and raw position; with Shift down the final position is moved onto
        /// the horizontal or vertical through p, whichever axis has the larger offset. Example:
        /// p=(10,20), f=(50,25) gives dX=40 &gt; dY=5, so finnalPos becomes (50,20) and
        /// DrawLineBorder draws a horizontal line.
        /// </summary>
        public void SetRectangleAndPoint(Rectangle r, Point p, Point f)
        {
            rectangle = r;
            RawPos = p;
            if (isShiftDown)
            {
                int dX = Math.Abs(p.X - f.X);
                int dY = Math.Abs(p.Y - f.Y);
                if (dX > dY)
                {
                    finnalPos.X = f.X;
                    finnalPos.Y = p.Y;
                }
                else
                {
                    finnalPos.Y = f.Y;
                    finnalPos.X = p.X;
                }
            }
            else
            {
                FinnalPos = f;
            }

        }

        public void BeginDraw(Selection Sel)
        {
            // When dimension display is off, nothing is registered and Sel stays null.
            if (!ObvitecConfig.EnableDimensionShow) return;
            Sel.DrawTool.AddAssistDraw(new AssistDrawHandler(Draw));

            this.Sel = Sel;
        }

        public void Refresh(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            // The invalidated area is the union of the bounding box of the stored points, the
            // rectangle inflated by the pen width, and the last label bounds; with no points, only
            // the rectangle and label are repainted.
            Rectangle area = Rectangle.Empty;
            if (points != null && points.Count > 0)
            {
                area = RectTool.GetUnsignedRectangleByPoints(points);
            }
            if (area != Rectangle.Empty)
            {
                Sel.DrawTool.Invalidate(Rectangle.Union(RectTool.ExternalInflate(Rectangle.Union(area, rectangle), pensize), fontRect));
            }
            else
            {
                Sel.DrawTool.Invalidate(Rectangle.Union(RectTool.ExternalInflate(rectangle, pensize), fontRect));
            }
        }

        public void EndDraw(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            // Repaints the last guide area once more so the removed guides disappear from the
            // canvas.
            Sel.DrawTool.RemoveAssistDraw(new AssistDrawHandler(Draw));

            Sel.DrawTool.Invalidate(Rectangle.Union(RectTool.ExternalInflate(rectangle, pensize), fontRect));
            this.Sel = null;
        }

        public override void Draw(Graphics g)
        {
            // RectArrange and RectLineArrange share the rectangle border, and DotArrange draws the
            // same polyline as PolygonalLineArrange; any other value draws nothing.
            switch (Method)
            {
                case AutoArrangeMethod.RectArrange:
                    DrawRectBorder(g);
                    break;
                case AutoArrangeMethod.RectLineArrange:
                    DrawRectBorder(g);
                    break;
                case AutoArrangeMethod.CircleLineArrange:
                    DrawCircleBorder(g);
                    break;
                case AutoArrangeMethod.LineArrange:
                    DrawLineBorder(g);
                    break;
                case AutoArrangeMethod.DotArrange:
                    DrawDotBorder(g);
                    break;
                case AutoArrangeMethod.PolygonalLineArrange:
                    DrawPolygonalLine(g);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 画折线
        /// </summary>
        /// <param name="g"></param>
        private void DrawPolygonalLine(Graphics g)
        {
            // Joins consecutive stored points; a single point draws no segment but still anchors
            // the live segment. The label shows the distance to curPoint rounded to two decimals.
            // For example, from (0,0) to (3,4) it shows 5, and fontRect is placed at curPoint so
            // the next Refresh covers it.
            if (points.Count == 0) return;
            Point pre = points[0];
            Pen pen = new Pen(Brushes.Blue, pensize);
            for (int i = 1; i < points.Count; i++)
            {
                g.DrawLine(pen, pre.X, pre.Y, points[i].X, points[i].Y);
                pre = points[i];
            }

            if (isRealMove)
            {
                g.DrawLine(pen, pre.X, pre.Y, curPoint.X, curPoint.Y);
                string text =Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("(长度:") + Math.Round(Math.Sqrt(Math.Pow(curPoint.X - pre.X, 2) + Math.Pow(curPoint.Y - pre.Y, 2)), 2).ToString() + ")";
                var size = FontTool.GetStringSize(g, text, font);
                fontRect = new Rectangle(curPoint.X, curPoint.Y, (int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
                g.DrawString(text, font, Brushes.Red, curPoint.X, curPoint.Y);

            }
        }

        /// <summary>
        /// 更新正确的坐标
        /// </summary>
        /// <param name="pt"></param>
        public virtual void UpdateCurPoint(Point pt)
        {
            // With Shift down and a stored point, curPoint keeps the last point's Y when the move
            // is mostly horizontal and its X otherwise. Example: last (10,10), pt (30,14) gives
            // dX=20 > dY=4, so curPoint is (30,10). With no stored point, or without Shift,
            // curPoint is pt unchanged.
            if (isShiftDown)
            {
                if (points.Count == 0)
                {
                    curPoint = pt;
                }
                else if (points.Count > 0)
                {
                    int dX = Math.Abs(points[points.Count - 1].X - pt.X);
                    int dY = Math.Abs(points[points.Count - 1].Y - pt.Y);
                    if (dX > dY)
                    {
                        curPoint.X = pt.X;
                        curPoint.Y = points[points.Count - 1].Y;
                    }
                    else
                    {
                        curPoint.Y = pt.Y;
                        curPoint.X = points[points.Count - 1].X;
                    }
                }
            }
            else
            {
                curPoint = pt;
            }
        }

        /// <summary>
        /// With Shift down the snapped curPoint is stored instead of pt, so UpdateCurPoint must
        /// have run for the same move first. A pt equal to the last point is not stored as is;
        /// while Sel is set, a point nudged by one pixel is stored instead.
        /// </summary>
        public virtual void AddPoint(Point pt)
        {
            if (points.Count == 0)
            {
                if (isShiftDown)
                {
                    points.Add(curPoint);
                }
                else
                {
                    points.Add(pt);
                }
            }
            else if (points.Count > 0 && points[points.Count - 1] != pt)
            {
                if (isShiftDown)
                {
                    points.Add(curPoint);
                }
                else
                {
                    points.Add(pt);
                }
            }
            else if (points.Count > 0 && points[points.Count - 1] == pt && Sel != null)
            {
                // Bounds come from the layer size. For X, the last test wins whenever pt.X+1 is
                // inside the width. Example: pt.X=0 gives pt.X+1=1. pt.X equal to the width gives
                // pt.X-1. Y is nudged the same way against the height.
                int left = 0;
                int right = Sel.Layer.Cnf.Width;
                int top = 0;
                int bottom = Sel.Layer.Cnf.Height;
                Point ptNew = new Point(pt.X, pt.Y);
                if (pt.X + 1 > right)
                {
                    ptNew.X = pt.X - 1;
                }
                if (pt.X - 1 < left)
                {
                    ptNew.X = pt.X + 1;
                }
                if (pt.X + 1 <= right && pt.X + 1 >= left)
                {
                    ptNew.X = pt.X + 1;
                }
                if (pt.Y + 1 > bottom)
                {
                    ptNew.Y = pt.Y - 1;
                }
                if (pt.Y - 1 < top)
                {
                    ptNew.Y = pt.Y + 1;
                }
                if (pt.Y + 1 <= bottom && pt.Y + 1 >= top)
                {
                    ptNew.Y = pt.Y + 1;
                }
                if (isShiftDown)
                {
                    points.Add(curPoint);
                }
                else
                {
                    points.Add(ptNew);
                }
            }
        }

        public void ClearPoints()
        {
            points.Clear();
        }

        /// <summary>
        /// Returns the live list, so changes made by the caller change what is drawn and refreshed.
        /// </summary>
        public List<Point> GetPoints()
        {
            return points;
        }

        /// <summary>
        /// 画矩形边框
        /// </summary>
        /// <param name="g"></param>
        private void DrawRectBorder(Graphics g)
        {
            using (Pen pen = new Pen(Brushes.Blue, pensize))
            {
                // A rectangle with zero width or height draws nothing.
                if (rectangle.Width == 0 || rectangle.Height == 0) return;
                g.DrawRectangle(pen, new Rectangle(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height));
            }
        }

        /// <summary>
        /// 画圆形边框
        /// </summary>
        /// <param name="g"></param>
        private void DrawCircleBorder(Graphics g)
        {
            using (Pen pen = new Pen(Brushes.Blue, pensize))
            {
                // Shrinks the stored rectangle itself to a square of its shorter side, which also
                // changes the area Refresh and EndDraw invalidate. Example: 100x60 becomes 60x60,
                // and the label reads 30 at the bottom-right corner. The radius uses integer
                // division, so a 61-wide square shows 30.
                rectangle.Width = rectangle.Height = rectangle.Width < rectangle.Height ? rectangle.Width : rectangle.Height;
                if (rectangle.Width == 0 || rectangle.Height == 0) return;
                g.DrawEllipse(pen, rectangle);


                string text = string.Format(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("(半径:{0})"), rectangle.Width / 2);
                var size = FontTool.GetStringSize(g, text, font);
                fontRect = new Rectangle(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height, (int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
                g.DrawString(text, font, Brushes.Red, rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
            }
        }

        private void DrawLineBorder(Graphics g)
        {
            using (Pen pen = new Pen(Brushes.Blue, pensize))
            {
                // Draws from RawPos to FinnalPos, the point SetRectangleAndPoint may have snapped.
                g.DrawLine(pen, RawPos, FinnalPos);
            }
        }

        private void DrawDotBorder(Graphics g)
        {
            DrawPolygonalLine(g);
        }
    }
}
