/*************************************************************************************
* 辅助显示对齐
* 在选中图元时，以红线显示对齐的图元。
*/

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.DrawLayer;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.OBVITEC.Core.Extend
{
    /// <summary>
    /// Snaps a dragged shape to nearby edges of unselected shapes within absorbWeight pixels, then
    /// shows the exactly aligned edges as red lines. leftEdges and topEdges key left and top edges;
    /// rightEdges and bottomEdges key right and bottom edges.
    /// </summary>
    public class AssistAlignShow
    {
        /// <summary>
        /// Width of the snap window in pixels. _GetShape scans this many coordinates in the drag
        /// direction, and a held snap releases once the mouse has moved more than this far from
        /// where it snapped.
        /// </summary>
        private readonly int absorbWeight = 15;
        /// <summary>
        /// Pen width of the lines, and also the thickness of each strip in the invalidated area.
        /// </summary>
        private readonly int penWidth = 2;
        private Hashtable leftEdges = new Hashtable();
        private Hashtable rightEdges = new Hashtable();

        private Hashtable topEdges = new Hashtable();
        private Hashtable bottomEdges = new Hashtable();
        private Selection sel;
        private Point startPoint;
        /// <summary>
        /// Mouse position from the previous AutoAlignPairPos call. The sign of newpos minus this
        /// value picks the search direction and the sign of the snap shift.
        /// </summary>
        private Point lastPoint;
        private CanvasConfig cnf;
        /// <summary>
        /// Snap state kept between AutoAlignPairPos calls and reset by EndDraw.
        /// </summary>
        private AlignInfo alignInfo;
        /// <summary>
        /// Current red segments; FindPeek sorts the two points of each in ascending order along the
        /// segment.
        /// </summary>
        private List<Point[]> Lines = new List<Point[]>();

        public AssistAlignShow(Selection sel)
        {
            this.sel = sel;
            cnf = sel.Layer.Cnf;
        }

        /// <summary>
        /// Exposes the same list instance; assigning it replaces the list that later calls read and
        /// clear.
        /// </summary>
        public List<Point[]> lines
        {
            get { return Lines; }
            set { Lines = value; }
        }

        /// <summary>
        ///     开始绘制
        /// </summary>
        /// <remarks>
        ///     添加辅助函数Draw并初始化数据
        /// </remarks>
        public void BeginDraw()
        {
            // With no alignment display or no selection, Draw is not registered and the edge
            // tables keep whatever they held before.
            if (!ObvitecConfig.EnableAutoAlignShow ||
                sel.SelShapeList.Count == 0)
                return;

            sel.DrawTool.AddAssistDraw(Draw);

            // The tables are rebuilt so that edge lookups during the drag see the current
            // positions of the unselected shapes. Selected shapes are skipped, so the moving
            // shapes never match themselves.
            leftEdges.Clear();
            topEdges.Clear();
            rightEdges.Clear();
            bottomEdges.Clear();

            foreach (var item in sel.Layer.MasterShapes)
            {
                if (!sel.SelShapeList.Contains(item))
                    AddShape(item);
            }
        }

        /// <summary>
        ///     记录开始的位置
        /// </summary>
        /// <param name="pt"></param>
        public void RecordStartPoint(Point pt)
        {
            // lastPoint must be seeded before the first AutoAlignPairPos, since that call measures
            // the drag direction from it.
            startPoint = lastPoint = pt;
        }

        /// <summary>
        ///     调用InvalidateRectWithoutShapes使区域无效
        /// </summary>
        public void EndDraw()
        {
            if (!ObvitecConfig.EnableAutoAlignShow) return;
            sel.DrawTool.RemoveAssistDraw(Draw);
            var newrect = new Rectangle();
            var unionrect = Rectangle.Empty;

            // Each vertical segment becomes a strip penWidth wide, and each horizontal one a strip
            // penWidth tall, all unioned into one area. Example: (5,10)-(5,60) and (0,90)-(30,90)
            // give (5,10,2,50) and (0,90,30,2), with union (0,10,30,82).
            foreach (var item in lines)
            {
                newrect.Location = item[0];
                if (item[0].X == item[1].X)
                {
                    newrect.Height = item[1].Y - item[0].Y;
                    newrect.Width = penWidth;
                }
                if (item[0].Y == item[1].Y)
                {
                    newrect.Width = item[1].X - item[0].X;
                    newrect.Height = penWidth;
                }

                // Comparing with Rectangle.Empty lets the first strip start the union, rather than
                // joining it to a zero rectangle at the origin.
                if (unionrect == Rectangle.Empty)
                    unionrect = newrect;
                else
                    unionrect = Rectangle.Union(unionrect, newrect);
            }

            if (!unionrect.IsEmpty)
                sel.InvalidateRectWithoutShapes(RectTool.ExternalInflate(unionrect, penWidth));

            // Resetting the flags after invalidation makes the next drag start unsnapped; lines is
            // cleared last because the area above is computed from it.
            ClearAlignFlags();
            lines.Clear();
        }

        /// <summary>
        /// Invalidates the area covered by the current lines, with two pixels more margin than
        /// EndDraw uses. AutoAlignPairPos calls it before clearing the old lines and again after
        /// adding the new ones.
        /// </summary>
        private void InvalidateLinesRect()
        {
            var newrect = new Rectangle();
            var unionrect = Rectangle.Empty;

            foreach (var item in lines)
            {
                newrect.Location = item[0];
                if (item[0].X == item[1].X)
                {
                    newrect.Height = item[1].Y - item[0].Y;
                    newrect.Width = penWidth;
                }
                if (item[0].Y == item[1].Y)
                {
                    newrect.Width = item[1].X - item[0].X;
                    newrect.Height = penWidth;
                }

                if (unionrect == Rectangle.Empty)
                    unionrect = newrect;
                else
                    unionrect = Rectangle.Union(unionrect, newrect);
            }

            if (!unionrect.IsEmpty)
                sel.InvalidateRectWithoutShapes(RectTool.ExternalInflate(unionrect, penWidth + 2));
        }

        public void Draw(Graphics g)
        {
            // Draws only when the canvas has alignment enabled and the global display switch is
            // on.
            if (cnf.IsAlignUsed)
            {
                if (!ObvitecConfig.EnableAutoAlignShow)
                    return;
                foreach (var item in lines)
                {
                    g.DrawLine(new Pen(Brushes.Red, penWidth), item[0], item[1]);
                }
            }
        }

        /// <summary>
        ///     获取图元坐标到哈希
        /// </summary>
        /// <param name="v"></param>
        /// <param name="item"></param>
        /// <param name="ht"></param>
        private void _AddShape(int v, BaseShape item, Hashtable ht)
        {
            // Shapes with an edge at the same coordinate share one list; the first shape at that
            // coordinate creates it.
            if (!ht.ContainsKey(v))
                ht.Add(v, new List<BaseShape>());
            var shapes = ht[v] as List<BaseShape>;
            shapes.Add(item);
        }

        private void AddShapeX(int x, BaseShape item, bool isright = false)
        {
            // isright selects rightEdges, and the default false stores into leftEdges; AddShapeY
            // does the same with bottomEdges and topEdges.
            if (isright)
                _AddShape(x, item, rightEdges);
            else
                _AddShape(x, item, leftEdges);
        }

        private void AddShapeY(int y, BaseShape item, bool isbottom = false)
        {
            if (isbottom)
                _AddShape(y, item, bottomEdges);
            else
                _AddShape(y, item, topEdges);
        }

        private void AddShape(BaseShape item)
        {
            // Edges come from Position and Size. Example: Position (10,20) with Size (30,40) is
            // indexed at 10 as left, 40 as right, 20 as top and 60 as bottom.
            AddShapeX(item.Position.X, item);
            AddShapeX(item.Position.X + item.Size.Width, item, true);
            AddShapeY(item.Position.Y, item);
            AddShapeY(item.Position.Y + item.Size.Height, item, true);
        }

        private List<BaseShape> _GetShape(int v, int dir, Hashtable ht)
        {
            // A positive dir scans v up to v + absorbWeight - 1; otherwise the scan runs from v
            // down to v - absorbWeight + 1, so zero movement searches downward. The first key hit
            // is the nearest edge in the drag direction: with v=100, a positive dir, and edges at
            // 108 and 112, the list at 108 is returned. The result is null when none of the 15
            // coordinates scanned holds an edge.
            if (dir > 0)
            {
                // 正
                for (int i = v; i < v + absorbWeight; ++i)
                {
                    if (ht.ContainsKey(i))
                        return ht[i] as List<BaseShape>;
                }
            }
            else
            {
                // 反
                for (int i = v; i > v - absorbWeight; --i)
                {
                    if (ht.ContainsKey(i))
                        return ht[i] as List<BaseShape>;
                }
            }
            return null;
        }

        private List<BaseShape> GetShapeX(int x, int dir, bool isright)
        {
            if (isright)
                return _GetShape(x, dir, rightEdges);
            else
                return _GetShape(x, dir, leftEdges);
        }

        private List<BaseShape> GetShapeY(int y, int dir, bool isbottom)
        {
            if (isbottom)
                return _GetShape(y, dir, bottomEdges);
            else
                return _GetShape(y, dir, topEdges);
        }

        private bool UpdateAlignState(Point pos, Point newpos, Point ofps, Point mshapeOffset)
        {
            // For each axis with a nonzero offset, records the mouse position and the shifted
            // position and sets that axis's flag. Axes with a zero offset keep their previous
            // state, and the result is always true.
            if (ofps.X != 0)
            {
                alignInfo.MousePos.X = newpos.X;
                alignInfo.AlignPos.X = pos.X + ofps.X;
                alignInfo.FlagX = true;
            }
            if (ofps.Y != 0)
            {
                alignInfo.MousePos.Y = newpos.Y;
                alignInfo.AlignPos.Y = pos.Y + ofps.Y;
                alignInfo.FlagY = true;
            }
            return true;
        }

        private int FindAlignX(int dir, int curx, bool isright)
        {
            // Returns -1 when no edge of that kind lies in the window. Otherwise it returns the
            // distance from curx to the matching edge of the first listed shape's Rect, where 0
            // means the edge is already flush.
            List<BaseShape> shapes = GetShapeX(curx, dir, isright);

            if (shapes == null || shapes.Count == 0)
                return -1;

            if (isright)
                return Math.Abs(shapes[0].Rect.Right - curx);
            else
                return Math.Abs(shapes[0].Rect.Left - curx);
        }

        private int FindAlignY(int dir, int cury, bool isbottom)
        {
            // Vertical counterpart of FindAlignX, using topEdges or bottomEdges.
            List<BaseShape> shapes = GetShapeY(cury, dir, isbottom);

            if (shapes == null || shapes.Count == 0)
                return -1;

            if (isbottom)
                return Math.Abs(shapes[0].Rect.Bottom - cury);
            else
                return Math.Abs(shapes[0].Rect.Top - cury);
        }

        public bool IsInInnerCanvas(Point p)
        {
            return IsInInnerCanvas(p.X, p.Y);
        }

        public bool IsInInnerCanvas(int x, int y)
        {
            // Bounds are inclusive: a point exactly at CtxLocation, or at CtxLocation plus the
            // width or height, counts as inside.
            if (x < cnf.CtxLocation.X || x
                > (cnf.CtxLocation.X + cnf.CtxWidth))
                return false;
            if (y < cnf.CtxLocation.Y || y
                > (cnf.CtxLocation.Y + cnf.CtxHeight))
                return false;
            return true;
        }

        /// <summary>
        ///     矫正图元(单图元)
        /// </summary>
        /// <param name="newpos"></param>
        /// <param name="mrect"></param>
        /// <returns></returns>
        public bool AutoAlignPairPos(Point newpos, Rectangle mrect, bool changeSize = false, int status = 0)
        {
            // result becomes true only when this call shifts the shape onto a newly found edge on
            // either axis.
            bool result = false;

            Point offsize = Point.Empty, offsize1 = Point.Empty;

            Point lp = lastPoint;

            int lx, lx1, ly, ly1;

            // lx and lx1 are the distances from mrect's left and right edges to the nearest left
            // and right edges of other shapes. Each search runs in the direction of horizontal
            // mouse movement since lastPoint, and ly and ly1 do the same vertically. Each value is
            // -1 when nothing lies within absorbWeight.
            lx = FindAlignX(newpos.X - lp.X, mrect.Left, false);
            lx1 = FindAlignX(newpos.X - lp.X, mrect.Right, true);
            ly = FindAlignY(newpos.Y - lp.Y, mrect.Top, false);
            ly1 = FindAlignY(newpos.Y - lp.Y, mrect.Bottom, true);

            // 清除上一次的线
            InvalidateLinesRect();
            // The old lines' area was invalidated above while they were still listed, so clearing
            // now leaves no stale red lines. On an axis with no edge in range, the offset is
            // MShape's current coordinate minus mrect's, so the shape keeps its present coordinate
            // on that axis.
            lines.Clear();

            //水平对齐

            if (lx < 0 && lx1 < 0)
                offsize.X = sel.MShape.Position.X - mrect.X;
            else if (lx == 0 || lx1 == 0) //命中范围内
            {
                // Some edge is exactly flush. While a snap is held, the shape stays put until the
                // mouse has moved more than absorbWeight from where the snap began. Example:
                // OffSize.X 8, snap at mouse x 200 and mouse now at 216 gives _dx 16, so offsize.X
                // becomes 16 - 8 = 8 and the snap is released. Within that distance, offsize.X
                // stays 0 and the shape sits at mrect.X.
                if (alignInfo.FlagX)
                {
                    var _dx = newpos.X - alignInfo.MousePos.X; //鼠标距离

                    if (Math.Abs(_dx) > absorbWeight) // 超过脱离范围
                    {
                        offsize.X = _dx - alignInfo.OffSize.X;
                        alignInfo.FlagX = false;
                    }
                    else
                         //已对齐
                        offsize.X = 0;
                }
                else
                {
                    // 先对齐，再移动
                    alignInfo.MousePos.X = newpos.X;
                    // First exact match without a held snap: the current mouse position becomes
                    // the reference for the release distance, and no shift is recorded.
                    alignInfo.AlignPos.X = mrect.X;
                    alignInfo.OffSize.X = 0;
                    alignInfo.FlagX = true;
                }
            }
            else
            {
                // An edge lies within range but is not flush. The nearer of the two distances is
                // used, or the only one found, and its sign follows the mouse movement. Example:
                // moving right with lx 8, lx1 -1 and mrect.X 92 gives offsize.X 8, which places
                // the shape at X 100.
                int x = 0;

                if (lx > 0 && lx1 > 0)
                    x = lx < lx1 ? lx : lx1; // 取靠近值
                else
                    x = lx < 0 ? lx1 : lx; // 取靠近值

                if (newpos.X - lp.X > 0)
                    offsize.X = x;
                else
                    offsize.X = -x;

                // The snap is held from this mouse position, so it releases only after more than
                // absorbWeight of further movement.
                alignInfo.MousePos.X = newpos.X;
                alignInfo.AlignPos.X = mrect.X + offsize.X;
                // X overwrites the stored offset, as Y does at the matching step.
                // The release distance is therefore computed the same way on both axes.
                alignInfo.OffSize.X = offsize.X;
                alignInfo.FlagX = true;
                result = true;
            }

            //垂直对齐

            if (ly < 0 && ly1 < 0)
                offsize.Y = sel.MShape.Position.Y - mrect.Y;
            else if (ly == 0 || ly1 == 0) //命中范围内
            {
                // Vertical counterpart of the horizontal flush case, measured with MousePos.Y and
                // OffSize.Y.
                if (alignInfo.FlagY)
                {
                    var _dy = newpos.Y - alignInfo.MousePos.Y; //鼠标距离

                    if (Math.Abs(_dy) > absorbWeight) // 超过脱离范围
                    {
                        offsize.Y = _dy - alignInfo.OffSize.Y;
                        alignInfo.FlagY = false;
                    }
                    else
                        offsize.Y = 0;
                }
                else
                {
                    // 先对齐，再移动
                    alignInfo.MousePos.Y = newpos.Y;
                    alignInfo.AlignPos.Y = mrect.Y;
                    alignInfo.OffSize.Y = 0;
                    alignInfo.FlagY = true;
                }
            }
            else
            {
                // Same nearer-distance rule as on X. Example: moving up with ly -1 and ly1 5 gives
                // offsize.Y -5.
                int y = 0;

                if (ly > 0 && ly1 > 0)
                    y = ly < ly1 ? ly : ly1;
                else
                    y = ly < 0 ? ly1 : ly;

                if (newpos.Y - lp.Y > 0)
                    offsize.Y = y;
                else
                    offsize.Y = -y;

                alignInfo.MousePos.Y = newpos.Y;
                alignInfo.AlignPos.Y = mrect.Y + offsize.Y;
                alignInfo.OffSize.Y = offsize.Y;
                alignInfo.FlagY = true;
                result = true;
            }

            // MShape is moved here, so FindPeek below measures its updated Rect.
            sel.MShape.Position = new Point(mrect.X + offsize.X, mrect.Y + offsize.Y);

            // 添加新的线             
            Point[] lp1;

            // Lines are rebuilt only on axes whose flag is set. FindPeek still needs another
            // shape's edge exactly at MShape's edge, so a set flag alone draws nothing.
            if (alignInfo.FlagX)
            {
                lp1 = FindPeek(sel.MShape.Rect, true, false);
                if (lp1 != null)
                    lines.Add(lp1);
                lp1 = FindPeek(sel.MShape.Rect, true, true);
                if (lp1 != null)
                    lines.Add(lp1);
            }

            if (alignInfo.FlagY)
            {
                lp1 = FindPeek(sel.MShape.Rect, false, false);
                if (lp1 != null)
                    lines.Add(lp1);
                lp1 = FindPeek(sel.MShape.Rect, false, true);
                if (lp1 != null)
                    lines.Add(lp1);
            }

            // Invalidating after the rebuild gets the new lines painted by Draw.
            InvalidateLinesRect();

            // Remembered for the next call's direction test.
            lastPoint = newpos;
            return result;
        }

        /// <summary>
        ///     查询到对齐的多个图元
        /// </summary>
        /// <param name="v"></param>
        /// <param name="isXCoord"></param>
        /// <param name="isrightorbottom"></param>
        /// <returns></returns>
        private List<BaseShape> FindShapes(int v, bool isXCoord, bool isrightorbottom)
        {
            // Exact key lookup, unlike the windowed _GetShape; the result is null when no shape
            // has that edge at v.
            Hashtable ht = isXCoord
                ? (isrightorbottom ? rightEdges : leftEdges)
                : (isrightorbottom ? bottomEdges : topEdges);

            if (ht.ContainsKey(v))
            {
                return ht[v] as List<BaseShape>;
            }
            return null;
        }

        /// <summary>
        ///     找出一条某个方向的直线，该直线端点为图元的顶点和图元矩形的交点
        /// </summary>
        /// <param name="rect">图元矩形</param>
        /// <param name="isXCoord">直线是否为水平线</param>
        /// <param name="isrightorbottom">指明为rect矩形参数的left/top或者right/bottom,true表示是right或者bottom</param>
        /// <returns>返回的直线拐点</returns>
        private Point[] FindPeek(Rectangle rect, bool isXCoord, bool isrightorbottom)
        {
            var result = new Point[2];
            List<BaseShape> shapes;
            int location = 0;

            if (isXCoord)
            {
                if (isrightorbottom)
                {
                    location = rect.Location.X + rect.Size.Width;
                }
                else
                {
                    location = rect.Location.X;
                }
            }
            else if (isrightorbottom)
                location = rect.Location.Y + rect.Size.Height;
            else
                location = rect.Location.Y;

            shapes = FindShapes(location, isXCoord, isrightorbottom);
            if (shapes == null)
                return null;

            // Capacity for two endpoints per matched shape plus two for rect.
            List<Point> lp = new List<Point>(shapes.Count * 2 + 2);

            foreach (var item in shapes)
            {
                // Endpoints of each matched shape's edge come from Position and Size, not from
                // Rect.
                if (isrightorbottom && isXCoord)
                {
                    lp.Add(new Point(item.Position.X + item.Size.Width, item.Position.Y));
                    lp.Add(new Point(item.Position.X + item.Size.Width, item.Position.Y + item.Size.Height));
                }
                else if (!isrightorbottom && isXCoord)
                {
                    lp.Add(new Point(item.Position.X, item.Position.Y));
                    lp.Add(new Point(item.Position.X, item.Position.Y + item.Size.Height));
                }
                else if (isrightorbottom && !isXCoord)
                {
                    lp.Add(new Point(item.Position.X, item.Position.Y + item.Size.Height));
                    lp.Add(new Point(item.Position.X + item.Size.Width, item.Position.Y + item.Size.Height));
                }
                else
                {
                    lp.Add(new Point(item.Position.X, item.Position.Y));
                    lp.Add(new Point(item.Position.X + item.Size.Width, item.Position.Y));
                }
            }
            // 加上图元
            if (isrightorbottom && isXCoord)
            {
                lp.Add(new Point(rect.X + rect.Width, rect.Y));
                lp.Add(new Point(rect.X + rect.Width, rect.Y + rect.Height));
            }
            else if (!isrightorbottom && isXCoord)
            {
                lp.Add(new Point(rect.X, rect.Y));
                lp.Add(new Point(rect.X, rect.Y + rect.Height));
            }
            else if (isrightorbottom && !isXCoord)
            {
                lp.Add(new Point(rect.X, rect.Y + rect.Height));
                lp.Add(new Point(rect.X + rect.Width, rect.Y + rect.Height));
            }
            else
            {
                lp.Add(new Point(rect.X, rect.Y));
                lp.Add(new Point(rect.X + rect.Width, rect.Y));
            }

            // Sorting along the line and keeping the extremes gives one segment across every
            // collinear edge and rect's own. Example: rect's top at y=50 from x 0 to 40 and a
            // shape's top from x 100 to 130 give (0,50) to (130,50).
            if (isXCoord)
                lp.Sort(
                    (left, right) =>
                        left.Y > right.Y ? 1 : left.Y == right.Y ? 0 : -1);
            else
                lp.Sort(
                    (top, bottom) =>
                        top.X > bottom.X ? 1 : top.X == bottom.X ? 0 : -1);

            result[0] = lp[0];
            result[1] = lp[lp.Count - 1];

            return result;
        }

        /// <summary>
        ///     clear the align flags
        /// </summary>
        private void ClearAlignFlags()
        {
            // Called from EndDraw; OffSize, AlignPos and MousePos keep their old values.
            alignInfo.FlagX = false;
            alignInfo.FlagY = false;
        }

        /// <summary>
        /// OffSize is the snap shift that was applied, MousePos is the mouse position when the snap
        /// was taken, and AlignPos is the shifted coordinate. FlagX and FlagY mark a held snap on
        /// each axis.
        /// </summary>
        private struct AlignInfo
        {
            public Point OffSize;
            public Point AlignPos;
            public Point MousePos;
            public bool FlagX;
            public bool FlagY;

            public void Clear()
            {
                FlagX = FlagY = false;
            }
        }
    }
}
