/*
 * Static helpers for integer rectangle and point geometry: they turn corner pairs into positive
 * rectangles, move, grow and clamp rectangles, merge dirty areas into a short list, and compute
 * where rectangles and points land after a rotation or mirror. Rotations use either a GDI+ Matrix
 * on a GraphicsPath or direct trigonometry. Results are cast back to int, so they carry rounding
 * error. Every member returns a new value except CombinAddRect, which edits the list it is given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Hmi.OBVITEC.Core
{
    public static class RectTool
    {
        /// <summary>
        /// 获取一个相对点差
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <returns></returns>
        public static Size GetSize(Point pt1, Point pt2)
        {
            // Absolute distance on each axis, e.g. (2,9) and (7,3) give Size(5,6); the order of
            // the points does not matter.
            return new Size(Math.Abs(pt1.X - pt2.X), Math.Abs(pt1.Y - pt2.Y));
        }

        /// <summary>
        /// 获取一个始终为正的Rectangle
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static Rectangle GetUnsignedRectangle(Point p1, Point p2)
        {
            // Treats the two points as opposite corners; the int overload shows how they are
            // ordered.
            return GetUnsignedRectangle(p1.X, p1.Y, p2.X, p2.Y);
        }

        /// <summary>
        /// 偏移点
        /// </summary>
        /// <param name="location"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static Point Inflate(this Point location, int x, int y)
        {
            // Point is a struct, so this edits a copy: the caller's point is unchanged, the
            // shifted copy is returned, and nothing is resized.
            location.X += x;
            location.Y += y;
            return location;
        }

        #region 辅助操作

        /// <summary>
        /// 移动矩形
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="point"></param>
        /// <param name="rawpoint"></param>
        /// <returns></returns>
        public static Rectangle Move(this Rectangle rect, Point point, Point rawpoint)
        {
            // Shifts by the drag delta point minus rawpoint, e.g. rect (10,10,5,5), point (30,20)
            // and rawpoint (25,18) give (15,12,5,5).
            Rectangle result = rect;
            result.Offset(point.X - rawpoint.X, point.Y - rawpoint.Y);
            return result;
        }

        /// <summary>
        /// 将矩形修整到指定边界
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="boundary"></param>
        /// <returns></returns>
        public static Rectangle Reclaim(this Rectangle rect, Rectangle boundary, bool changeSize = false)
        {
            // The edge tests below read the untouched rect, while the corrections build up in
            // rectLocation and rectSize. Without changeSize the rectangle is slid back inside with
            // its size kept; with changeSize the overhang is cut off instead.
            Point rectLocation = rect.Location;
            Size rectSize = rect.Size;
            // Left overhang, e.g. rect (-5,0,20,20) in boundary (0,0,100,100): X becomes 0, and
            // the width drops to 15 only when changeSize is set.
            if (rect.Left < boundary.Left)
            {
                rectSize.Width -= (changeSize ? boundary.Left - rectLocation.X : 0);
                rectLocation.X = boundary.Left;
            }
            if (rect.Top < boundary.Top)
            {
                rectSize.Height -= (changeSize ? boundary.Top - rectLocation.Y : 0);
                rectLocation.Y = boundary.Top;
            }
            if (rect.Right > boundary.Right)
            {
                // This uses the current width and the already-clamped X, so after a left clamp
                // the right overhang is still measured from the original right edge.
                rectSize.Width -= (changeSize ? rectLocation.X + rectSize.Width - boundary.Right : 0);
                // The extra -1 leaves the right edge one pixel inside boundary.Right. E.g. rect
                // (90,10,20,20) in (0,0,100,100) becomes (79,10,20,20) without changeSize, or
                // width 10 at X 89 with it; the right edge is 99 both times.
                rectLocation.X = boundary.Right - rectSize.Width - 1;
            }
            if (rect.Bottom > boundary.Bottom)
            {
                rectSize.Height -= (changeSize ? rectLocation.Y + rectSize.Height - boundary.Bottom : 0);
                // The bottom is handled like the right side and also ends one pixel above
                // boundary.Bottom.
                rectLocation.Y = boundary.Bottom - rectSize.Height - 1;
            }
            // rect is a copy of the caller's value, so writing to it only shapes the returned
            // result.
            rect.Location = rectLocation;
            rect.Size = rectSize;
            return rect;
        }


        /// <summary>
        /// 这是外扩矩形
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static Rectangle ExternalInflate(this Rectangle rect, int size)
        {
            // Grows by size on every side, so width and height gain 2*size, e.g. (10,10,20,20)
            // with 3 gives (7,7,26,26); a negative size shrinks it.
            Rectangle result = rect;
            result.Location = new Point(result.Location.X - size, result.Location.Y - size);
            result.Size = new Size(result.Width + size * 2, result.Height + size * 2);
            return result;
        }

        #endregion 辅助操作

        #region Rectangle操作扩展

        /// <summary>
        /// 获取一个始终为正的Rectangle
        /// <para>未来需要将一个方向的设置为负，只需将小的设置为负（大于0） 大的设置为正(大于0）即可</para>
        /// </summary>
        /// <param name="sx"></param>
        /// <param name="sy"></param>
        /// <param name="ex"></param>
        /// <param name="ey"></param>
        /// <returns></returns>
        public static Rectangle GetUnsignedRectangle(int sx, int sy, int ex, int ey)
        {
            // Both the min and max corner start at the start point and are widened by the end
            // point, e.g. (10,5) to (2,8) gives (2,5,8,3); equal coordinates give zero width or
            // height.
            int uX = sx;
            int uY = sy;
            int bX = sx;
            int bY = sy;
            if (ex < uX)
            {
                uX = ex;
            }
            if (ex > bX)
            {
                bX = ex;
            }
            if (ey < uY)
            {
                uY = ey;
            }
            if (ey > bY)
            {
                bY = ey;
            }
            return new Rectangle(uX, uY, bX - uX, bY - uY);
        }

        /// <summary>
        /// 根据点列表  获取最大外接矩阵
        /// </summary>
        /// <returns></returns>
        public static Rectangle GetUnsignedRectangleByPoints(List<Point> points)
        {
            // Fewer than two points, a single point included, yield Empty rather than a zero-size
            // box.
            if (points == null || points.Count < 2)
            {
                return Rectangle.Empty;
            }
            Point upP = points[0];
            Point doP = points[0];
            int minX = upP.X, minY = upP.Y;
            int maxX = doP.X, maxY = doP.Y;
            for (int i = 1; i < points.Count; i++)
            {
                if (points[i].X < minX)
                {
                    minX = points[i].X;
                }
                if (points[i].X > maxX)
                {
                    maxX = points[i].X;
                }
                if (points[i].Y < minY)
                {
                    minY = points[i].Y;
                }
                if (points[i].Y > maxY)
                {
                    maxY = points[i].Y;
                }
            }
            // Width and height are max minus min, so the extreme points lie on Right and Bottom,
            // e.g. (3,7),(1,9),(5,2) give (1,2,4,7).
            return new Rectangle(minX, minY, maxX - minX, maxY - minY);
        }

        /// <summary>
        /// 获取矩形内包含面积
        /// 矩形的长*宽
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static int GetRectArea(Rectangle rect)
        {
            return rect.Height * rect.Width;
        }

        /// <summary>
        /// 获取一列矩形的联合矩形
        /// </summary>
        /// <param name="rects"></param>
        /// <returns>返回联合结果，Empty表示不符合要求</returns>
        public static Rectangle GetCombinRect(List<Rectangle> rects)
        {
            // Entries are unioned as given, so an Empty entry acts as a zero-size rectangle at the
            // origin and pulls the result out to (0,0).
            if (rects == null || rects.Count == 0)
            {
                return Rectangle.Empty;
            }
            Rectangle result = rects[0];
            for (int i = 1; i < rects.Count; i++)
            {
                result = Rectangle.Union(result, rects[i]);
            }
            return result;
        }

        /// <summary>
        /// 尽量合并重叠的矩形
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="rects"></param>
        public static void CombinAddRect(Rectangle rect, List<Rectangle> rects)
        {
            // The first rectangle that overlaps the new one absorbs it and the method stops.
            // Rectangle.IntersectsWith does not count rectangles that only share an edge, so
            // touching rectangles do not merge here.
            for (int i = 0; i < rects.Count; i++)
            {
                if (rects[i].IntersectsWith(rect))
                {
                    rects[i] = Rectangle.Union(rects[i], rect);
                    return;
                }
            }
            // With five or more entries the list does not grow. The new rectangle is merged into
            // the entry whose union wastes the least area, i.e. union area minus both areas. E.g.
            // (0,0,10,10) with (12,0,10,10) unions to (0,0,22,10) and wastes 220-200=20. Ties keep
            // the lowest index.
            if (rects.Count >= 5)
            {
                int combinIndex = 0;
                Rectangle combinRect = Rectangle.Union(rects[0], rect);
                int combinMinArea = RectTool.GetRectArea(combinRect) - (RectTool.GetRectArea(rects[0]) + RectTool.GetRectArea(rect));
                for (int i = 1; i < rects.Count; i++)
                {
                    combinRect = Rectangle.Union(rects[i], rect);
                    int area = RectTool.GetRectArea(combinRect) - (RectTool.GetRectArea(rects[i]) + RectTool.GetRectArea(rect));
                    if (area < combinMinArea)
                    {
                        combinIndex = i;
                        combinMinArea = area;
                    }
                }
                rects[combinIndex] = Rectangle.Union(rects[combinIndex], rect);
                return;
            }
            // With fewer than five entries and no overlap the rectangle is appended, so a list
            // filled only by this method never exceeds five entries.
            rects.Add(rect);
        }

        #endregion Rectangle操作扩展

        #region 旋转矩阵

        /// <summary>
        /// 获取旋转之后矩阵
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Point[] GetPointfsOfRoateRect(Rectangle rect, float angle)
        {
            using (GraphicsPath gp = new GraphicsPath())
            {
                Point[] pts = new Point[4];
                // Integer division puts the centre on the lower whole pixel, e.g. width 5 from X 0
                // gives centre X 2.
                Point centerP = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                gp.AddRectangle(rect);

                // The matrix (cos, sin, -sin, cos, dx, dy), with dx and dy as computed, turns
                // every point by -angle about centerP and leaves centerP fixed. With y growing
                // downward, a positive angle turns the corners counter-clockwise on screen, the
                // same direction as GetRotatePoint.
                double radianAngle = -angle * (System.Math.PI / 180);
                float xx = (float)(System.Math.Cos(radianAngle));
                float xy = (float)(System.Math.Sin(radianAngle));
                float yx = (float)(-System.Math.Sin(radianAngle));
                float yy = (float)(System.Math.Cos(radianAngle));
                float dx = (float)((centerP.X) * (1 - System.Math.Cos(radianAngle)) + centerP.Y * (System.Math.Sin(radianAngle)));
                float dy = (float)((centerP.Y) * (1 - System.Math.Cos(radianAngle)) - centerP.X * (System.Math.Sin(radianAngle)));

                Matrix matr = new Matrix(xx, xy, yx, yy, dx, dy);
                gp.Transform(matr);
                // AddRectangle gives four path points, matching the four slots of pts; each
                // coordinate is rounded up with Ceiling.
                for (int i = 0; i < gp.PathPoints.Length; i++)
                {
                    pts[i] = new Point((int)Math.Ceiling(gp.PathPoints[i].X), (int)System.Math.Ceiling(gp.PathPoints[i].Y));
                }
                return pts;
            }
        }

        /// <summary>
        /// Same rotation as the overload above, but about an arbitrary centre cen and returned as a
        /// list.
        /// </summary>
        public static List<Point> GetPointfsOfRoateRect(Point cen, Rectangle rect, float angle)
        {
            using (GraphicsPath gp = new GraphicsPath())
            {
                List<Point> pts = new List<Point>();
                gp.AddRectangle(rect);

                double radianAngle = -angle * (System.Math.PI / 180);
                float xx = (float)(System.Math.Cos(radianAngle));
                float xy = (float)(System.Math.Sin(radianAngle));
                float yx = (float)(-System.Math.Sin(radianAngle));
                float yy = (float)(System.Math.Cos(radianAngle));
                float dx = (float)((cen.X) * (1 - System.Math.Cos(radianAngle)) + cen.Y * (System.Math.Sin(radianAngle)));
                float dy = (float)((cen.Y) * (1 - System.Math.Cos(radianAngle)) - cen.X * (System.Math.Sin(radianAngle)));

                Matrix matr = new Matrix(xx, xy, yx, yy, dx, dy);
                gp.Transform(matr);
                foreach (PointF pointF in gp.PathPoints)
                {
                    pts.Add(new Point((int)Math.Ceiling(pointF.X), (int)System.Math.Ceiling(pointF.Y)));
                }
                return pts;
            }
        }

        /// <summary>
        /// 计算旋转之后的最小外接矩形(带一定误差)
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Rectangle GetRotateRectOuterMinRect(Rectangle rect, float angle)
        {
            // A rectangle with zero width or height returns (0,0,1,1) wherever it was; otherwise
            // the result is the bounding box of the rounded-up rotated corners.
            if (rect.Width == 0 || rect.Height == 0)
            {
                return new Rectangle(0, 0, 1, 1);
            }
            return GetUnsignedRectangleByPoints(GetPointfsOfRoateRect(rect, angle).ToList());
        }

        public static Rectangle GetRotateRectOuterMinRect(Point cen, Rectangle rect, float angle)
        {
            if (rect.Width == 0 || rect.Height == 0)
            {
                return new Rectangle(0, 0, 1, 1);
            }
            return GetUnsignedRectangleByPoints(GetPointfsOfRoateRect(cen, rect, angle));
        }

        /// <summary>
        /// 求点绕center点旋转角度angle后的新坐标
        /// </summary>
        /// <param name="center"></param>
        /// <param name="p1"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Point GetRotatePoint(Point center, Point p1, double angle)
        {
            // Degrees become radians, and p1 is turned by -angle about center. E.g. center (0,0),
            // p1 (10,0) and angle 90 give (0,-10), because cos 90 in double is a tiny positive
            // number that the int cast drops.
            angle = angle * Math.PI / 180;
            double xx = (p1.X - center.X) * Math.Cos(angle) + (p1.Y - center.Y) * Math.Sin(angle) + center.X;
            double yy = -(p1.X - center.X) * Math.Sin(angle) + (p1.Y - center.Y) * Math.Cos(angle) + center.Y;
            // The cast truncates toward zero, unlike the Ceiling used by the matrix-based helpers.
            p1.X = (int)xx; p1.Y = (int)yy;
            return p1;
        }

        public static Point GetRotatePoint(Rectangle rec, Point p1, double angle)
        {
            // Same centre formula as GetCenter(Rectangle): X + 0.5*Width, truncated.
            Point center = new Point((int)(rec.X + 0.5 * rec.Width), (int)(rec.Y + 0.5 * rec.Height));
            return GetRotatePoint(center, p1, angle);
        }

        public static Point GetCenter(Rectangle rec)
        {
            return new Point((int)(rec.X + 0.5 * rec.Width), (int)(rec.Y + 0.5 * rec.Height));
        }

        public static Point GetCenter(Point p1, Point p2)
        {
            return RectTool.GetCenter(RectTool.GetUnsignedRectangle(p1.X, p1.Y, p2.X, p2.Y));
        }

        public static Point GetCenter(Point location, Size size)
        {
            return RectTool.GetCenter(new Rectangle(location, size));
        }

        public static Rectangle GetOutCircleOutRect(Rectangle rec)
        {
            // Square whose side is the rectangle's diagonal, centred on the rectangle, so it
            // bounds the rectangle at any rotation; e.g. (0,0,30,40) has diagonal 50 and gives
            // (-10,-5,50,50).
            double lengthSquare = Math.Pow(rec.Width, 2) + Math.Pow(rec.Height, 2);
            double length = Math.Sqrt(lengthSquare);
            return new Rectangle((int)(rec.X - (length * 0.5 - rec.Width * 0.5)), (int)(rec.Y - (length * 0.5 - rec.Height * 0.5)), (int)length, (int)length);
        }

        /// <summary>
        /// 获取旋转矩形 刷新区域
        /// </summary>
        /// <param name="cen"></param>
        /// <param name="cenRoate"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Rectangle GetRoatRefreshRect(Rectangle cen, Rectangle cenRoate, float angle, Rectangle ori)
        {
            // The result of GetRoateResultRect is grown by 10 on each side, then replaced by the
            // bounding box of itself turned by 360 - angle degrees about its own centre, then
            // unioned with ori.
            Rectangle rect = GetRoateResultRect(cen, cenRoate, angle);//结果矩形
            rect.Inflate(10, 10);
            rect = GetRotateRectOuterMinRect(rect, 360 - angle);
            rect = Rectangle.Union(rect, ori);

            return rect;
        }

        /// <summary>
        /// 获取旋转矩形
        /// </summary>
        /// <param name="cen"></param>
        /// <param name="cenRoate"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Rectangle GetRoateResultRect(Rectangle cen, Rectangle cenRoate, float angle)
        {
            // Moves cen's centre around cenRoate's centre by angle through GetRotatePoint and
            // rebuilds a rectangle of cen's size there; the rectangle itself is not turned.
            Point center = new Point((int)(cen.X + cen.Width * 0.5), (int)(cen.Y + cen.Height * 0.5)); ;//目标区域中心点
            center = GetRotatePoint(cenRoate, center, angle);
            return new Rectangle((int)(center.X - cen.Width * 0.5), (int)(center.Y - cen.Height * 0.5), cen.Width, cen.Height);
        }

        /// <summary>
        /// 获取镜像刷新区域
        /// </summary>
        /// <param name="cen"></param>
        /// <param name="cenRoate"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static Rectangle GetMirrorRefreshRect(Rectangle cen, Rectangle cenRoate, int status)
        {
            // Returns exactly what GetMirrorResultRect gives; no margin is added.
            return GetMirrorResultRect(cen, cenRoate, status);
        }

        /// <summary>
        /// 获取镜像矩形的大小
        /// </summary>
        /// <param name="newR"></param>
        /// <param name="oldR"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static Rectangle GetMirrorResultRect(Rectangle newR, Rectangle oldR, int status)
        {
            // None returns newR untouched; otherwise newR's centre is reflected through oldR's
            // centre and its size is kept.
            if (status == Comm.MirrorStateEM.None)
            {
                return newR;
            }
            Point cenp = new Point((int)(oldR.X + oldR.Width * 0.5), (int)(oldR.Y + oldR.Height * 0.5));
            Point op = new Point((int)(newR.X + newR.Width * 0.5), (int)(newR.Y + newR.Height * 0.5));//目标区域中心点
            // PortraitMirror reflects only X, B_diagonalMirror reflects both X and Y, and
            // F_diagonalMirror reflects only Y. E.g. with oldR (0,0,100,100) and newR
            // (10,20,20,20), PortraitMirror moves centre (20,30) to (80,30) and gives
            // (70,20,20,20). Any other status leaves the centre where it was.
            switch (status)
            {
                case Comm.MirrorStateEM.PortraitMirror:
                    op.X = cenp.X + (cenp.X - op.X);
                    op.Y = op.Y;
                    break;
                case Comm.MirrorStateEM.B_diagonalMirror:
                    op.X = cenp.X + (cenp.X - op.X);
                    op.Y = cenp.Y + (cenp.Y - op.Y);
                    break;
                case Comm.MirrorStateEM.F_diagonalMirror:
                    op.X = op.X;
                    op.Y = cenp.Y + (cenp.Y - op.Y);
                    break;
            }
            return new Rectangle((int)(op.X - newR.Width * 0.5), (int)(op.Y - newR.Height * 0.5), newR.Width, newR.Height);
        }

        #endregion 旋转矩阵

        public static bool IsEqual(Rectangle rect1, Rectangle rect2)
        {
            // True only when X, Y, Width and Height all match.
            if (rect1.X != rect2.X || rect1.Y != rect2.Y || rect1.Width != rect2.Width || rect1.Height != rect2.Height)
            {
                return false;
            }
            return true;
        }
    }
}
