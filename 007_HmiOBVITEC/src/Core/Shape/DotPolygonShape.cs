/*
 * Collects a dashed polyline point by point for interactive editing, and constrains each new
 * segment to horizontal or vertical while Shift is held. The caller feeds cursor moves to
 * UpdateCurPoint and clicks to AddPoint, and Draw paints the committed points plus a trailing
 * segment to curPoint. BeginDraw stores the Selection and registers Draw as an assist painter.
 * EndDraw unregisters it, repaints the drawn area and clears the Selection. All three drawing
 * hooks do nothing while dimension display is disabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.DrawLayer;

namespace Hmi.OBVITEC.Core.Shape
{
    public class DotPolygonShape : BaseShape
    {
        /// <summary>
        /// Committed vertices in click order; GetPoints hands out this same list, so callers see it
        /// and can change it directly.
        /// </summary>
        protected List<Point> points = new List<Point>();//点集
        protected Point curPoint; // 当前点
        public readonly int pensize = 2; // 显示的线宽，适应缩放
        /// <summary>
        /// Set only between BeginDraw and EndDraw while dimension display is enabled; null
        /// otherwise.
        /// </summary>
        protected Selection Sel; // 当前编辑器

        private bool isShiftDown;//是否按下shift键
        public bool IsShiftDown
        {
            set { isShiftDown = value; }
        }

        public virtual void UpdateCurPoint(Point  pt)
        {
            if (isShiftDown)
            {
                if (points.Count == 0)
                {
                    curPoint = pt;
                    return;
                }
                else if (points.Count > 0)
                {
                    // Snaps to the axis with the larger offset from the last point: last (10,10)
                    // and cursor (12,40) give deltaY 30 > deltaX 2, so curPoint becomes (10,40).
                    int deltaX = Math.Abs(points[points.Count - 1].X - pt.X);
                    int deltaY = Math.Abs(points[points.Count - 1].Y - pt.Y);
                    if (deltaX > deltaY)
                    {
                        curPoint.X = pt.X;
                        curPoint.Y = points[points.Count - 1].Y;
                        return;
                    }
                    else
                    {
                        curPoint.Y = pt.Y;
                        curPoint.X = points[points.Count - 1].X;
                        return;
                    }

                }
                return;
            }
            curPoint = pt;
        }

        public virtual void AddPoint(Point pt)
        {
            if (0 == points.Count)
            {
                if (isShiftDown)
                {
                    points.Add(curPoint);
                    return;
                }
                else
                {
                    points.Add(pt);
                    return;
                }
            }
            else if (points.Count > 0 && points[points.Count - 1] != pt)
            {
                // Duplicates are judged on the raw click pt, but with Shift held the snapped
                // curPoint is what gets stored.
                if (isShiftDown)
                {
                    points.Add(curPoint);
                    return;
                }
                else
                {
                    points.Add(pt);
                    return;
                }
            }
        }

        public void ClearPoints()
        {
            points.Clear();
        }
        public List<Point> GetPoints()
        {
            return points;
        }

        public override void Draw(Graphics g)
        {
            if (0 == points.Count)
                return;
            Point preDrawPoint = points[0];
            Pen redPen = new Pen(Color.Green, pensize);
            redPen.DashStyle = DashStyle.Dash;
            for (int i = 1; i < points.Count; i++)
            {
                g.DrawLine(redPen, preDrawPoint.X, preDrawPoint.Y, points[i].X, points[i].Y);
                preDrawPoint = points[i];
            }
            // The closing segment to curPoint gives rubber-band feedback toward the next point.
            g.DrawLine(redPen, preDrawPoint.X, preDrawPoint.Y, curPoint.X, curPoint.Y);
        }

        public virtual void BeginDraw(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            Sel.DrawTool.AddAssistDraw(new AssistDrawHandler(Draw));
            this.Sel = Sel;
        }

        public virtual void Refresh(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            // Only the box between the last vertex and the cursor, grown by the pen width, is
            // repainted.
            if (GetPoints().Count > 0)
                Sel.DrawTool.Invalidate(RectTool.ExternalInflate(RectTool.GetUnsignedRectangle(GetPoints()[GetPoints().Count - 1].X, GetPoints()[GetPoints().Count - 1].Y, curPoint.X, curPoint.Y), pensize));
        }

        public virtual void EndDraw(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            Sel.DrawTool.RemoveAssistDraw(new AssistDrawHandler(Draw));
            Sel.DrawTool.Invalidate(RectTool.ExternalInflate(RectTool.GetUnsignedRectangleByPoints(GetPoints()), pensize));
            this.Sel = null;
        }
    }
}
