/*
 * Builds a dashed polyline whose segments run only horizontally or vertically, alternating
 * direction at each corner, and shows it as an assist drawing while a Selection is edited.
 * UpdateCurPoint snaps the cursor to the axis allowed for the next segment. AddPoint commits that
 * point and flips curDir. Draw paints the committed segments plus a rubber-band segment to the
 * cursor. The three drawing hooks do nothing while dimension display is off.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.DrawLayer;

namespace Hmi.OBVITEC.Core.Shape
{
    public class DotPolyOnRightLine : DotPolygonShape
    {
        /// <summary>
        /// Axis for the next segment: 0 keeps the last point's X so the segment runs vertically,
        /// and 1 keeps its Y so it runs horizontally; AddPoint sets and toggles it.
        /// </summary>
        private int curDir;
        /// <summary>
        /// When true, Draw leaves out the segment from the last point to the cursor.
        /// </summary>
        public bool isDBClick=false;
        
        /**
     * （x2指代当前点）
     * x1
     *      x1*****x2  上
  to      *
        左  *
            *
            x3  下
     */
        public override void UpdateCurPoint(Point pt)
        {
            if (0 == points.Count)
            {
                curPoint = pt;
                return;
            }
            else if (1 == points.Count)
            {
                // With only the first point placed, the larger offset picks the axis: first point
                // (10,10) and cursor (40,15) give deltaX 30 > deltaY 5, so curPoint becomes
                // (40,10); equal offsets take the vertical branch.
                int deltaX = Math.Abs(points[0].X - pt.X);
                int deltaY = Math.Abs(points[0].Y - pt.Y);
                if (deltaX > deltaY)
                {
                    curPoint.X = pt.X;
                    curPoint.Y = points[0].Y;
                    return;
                }
                else
                {

                    curPoint.Y = pt.Y;
                    curPoint.X = points[0].X;
                    return;
                }

            }
            // From the third point on, curDir alone decides the axis, so corners alternate
            // whichever way the mouse moves.
            switch (curDir)
            {
                case 0:
                    curPoint.Y = pt.Y;
                    curPoint.X = points[points.Count - 1].X;
                    return;
                case 1:
                    curPoint.X = pt.X;
                    curPoint.Y = points[points.Count - 1].Y;
                    return;
            }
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
            if (isDBClick)
            {
                
            }
            else
                g.DrawLine(redPen, preDrawPoint.X, preDrawPoint.Y, curPoint.X, curPoint.Y);
        }

        public override void BeginDraw(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            Sel.DrawTool.AddAssistDraw(new AssistDrawHandler(Draw));
        }

        public override void Refresh(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            if (0 == points.Count) return;
            // Repaints from the last point to the cursor.
            Point lastPoint = points[points.Count - 1];
            Sel.DrawTool.Invalidate(RectTool.ExternalInflate(RectTool.GetUnsignedRectangle(lastPoint.X, lastPoint.Y, curPoint.X, curPoint.Y), pensize));
        }

        public override void EndDraw(Selection Sel)
        {
            if (!ObvitecConfig.EnableDimensionShow) return;
            // A new delegate over the same instance and method compares equal to the one added in
            // BeginDraw, so this removes that registration; the bounds of the whole polyline are
            // then repainted to erase it.
            Sel.DrawTool.RemoveAssistDraw(new AssistDrawHandler(Draw));
            Sel.DrawTool.Invalidate(RectTool.ExternalInflate(RectTool.GetUnsignedRectangleByPoints(GetPoints()), pensize));
        }

        public void AddPoint()
        {
            // A point is committed only when the list is empty or the cursor differs from the last
            // point. The second point sets curDir from the first segment: sharing the first
            // point's X means that segment was vertical, so curDir becomes 1; later points just
            // toggle curDir.
            if (0 == points.Count || points.Count > 0 && points[points.Count - 1] != curPoint)
            {
                if (points.Count == 1)
                {
                    curDir = (curPoint.X == points[0].X ? 1 : 0);
                }
                else
                {
                    curDir = (curDir + 1) % 2;
                }
                points.Add(curPoint);
            }
            // Runs whenever the last point equals curPoint and Sel is set, including right after
            // the block above appended it. It appends a point offset by one pixel in X and Y, kept
            // within the layer's width and height: with width 100, X 100 gives 99 and X 50 gives
            // 51.
            if (points.Count > 0 && points[points.Count - 1] == curPoint && Sel != null)
            {
                //当处于最边缘的时候,如果画的点和上一个点重复，则会导致多边形的修改失效
                //此处进行判断，然后散多边形多添加一个点
                int left = 0;
                int right = Sel.Layer.Cnf.Width;
                int top = 0;
                int bottom = Sel.Layer.Cnf.Height;
                Point p1 = new Point(curPoint.X, curPoint.Y);
                if (curPoint.X + 1 > right)
                {
                    p1.X = curPoint.X - 1;
                }
                if (curPoint.X - 1 < left)
                {
                    p1.X = curPoint.X + 1;
                }
                if (curPoint.X + 1 <= right && curPoint.X + 1 >= left)
                {
                    p1.X = curPoint.X + 1;
                }
                if (curPoint.Y + 1 > bottom)
                {
                    p1.Y = curPoint.Y - 1;
                }
                if (curPoint.Y - 1 < top)
                {
                    p1.Y = curPoint.Y + 1;
                }
                if (curPoint.Y + 1 <= bottom && curPoint.Y + 1 >= top)
                {
                    p1.Y = curPoint.Y + 1;
                }
                if (points.Count == 1)
                {
                    curDir = (p1.X == points[0].X ? 1 : 0);
                }
                else
                {
                    curDir = (curDir + 1) % 2;
                }
                points.Add(p1);
            }
        }


    }
}
