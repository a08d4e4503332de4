/*
 * Shows red guide lines while a selection is dragged. CreteShapeCoord indexes the four
 * outer-rectangle edges of every unselected master shape into four hashtables keyed by coordinate,
 * and it registers Draw with the selection's draw tool. Each AutoAlignPairPos call erases the
 * previous lines and rebuilds them from the unselected shapes whose edges lie exactly on an edge
 * of the given rectangle, without moving anything. It then invalidates the lines' area so Draw
 * paints them. EndDraw unregisters Draw, invalidates the area of the last lines and empties the
 * list. The lines list and lastPoint carry state between calls, so the expected order is
 * CreteShapeCoord, RecordStartPoint, repeated AutoAlignPairPos, then EndDraw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.DrawLayer;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.OBVITEC.Core.Extend
{
    public class AlignHandler
    {
        private readonly int absorbWeight = 15;
        /// <summary>
        /// Pen width of the guide lines, and also the thickness of the strip that each line adds to
        /// the invalidated area.
        /// </summary>
        private readonly int alignLineWidth = 2;
        private AlignInfo alignInfo;
        private CanvasConfig cnf;
        /// <summary>
        /// Mouse position from the previous AutoAlignPairPos call or from RecordStartPoint;
        /// comparing the new position with it gives the drag-direction flags.
        /// </summary>
        private Point lastPoint;
        private Point offpoint = Point.Empty;
        /// <summary>
        /// Current guide segments. FindPeek sorts each pair in ascending order along the segment,
        /// so item[1] minus item[0] gives a non-negative length in EndDraw and InvalidateLinesRect.
        /// </summary>
        private List<Point[]> Lines = new List<Point[]>();

        /// <summary>
        /// One edge index per DirectionEnum value, chosen by its integer value. Each maps an edge
        /// coordinate to the list of unselected shapes that have that edge there, and shapes
        /// sharing a coordinate share one list.
        /// </summary>
        private List<Hashtable> shapeCoord = new List<Hashtable>()
        {
            new Hashtable(), new Hashtable(), new Hashtable(), new Hashtable()
        };

        /// <summary>
        /// Supplies the layer and its shapes, the selected shapes, the assist-draw registration and
        /// the invalidation call.
        /// </summary>
        private Selection sel;

        public AlignHandler(Selection sel)
        {
            this.sel = sel;
            cnf = sel.Layer.Cnf;
        }

        /// <summary>
        /// Exposes the same list instance; assigning it replaces the list that every later call
        /// reads and clears.
        /// </summary>
        public List<Point[]> lines
        {
            get { return Lines; }
            set { Lines = value; }
        }

        /// <summary>
        ///     矫正图元(单图元)
        /// </summary>
        /// <param name="newpos"></param>
        /// <param name="mrect"></param>
        public void AutoAlignPairPos(Point newpos, Rectangle mrect, bool changeSize = false)
        {
            Point offsize = Point.Empty;
            Point lp = lastPoint;

            // Each lookup returns 0 when some unselected shape has that edge exactly at the given
            // coordinate and -1 otherwise. GetShapeRelateCoord matches keys exactly, and the
            // distance is then taken to that same edge. The bool says whether the mouse moved
            // toward larger coordinates since lastPoint.
            int leftLeftInterval = GetRelateDirectionInterval(mrect.Left, DirectionEnum.Left, newpos.X > lp.X);
            int rightLeftInterval = GetRelateDirectionInterval(mrect.Right, DirectionEnum.Right, newpos.X > lp.X);
            int topTopInterval = GetRelateDirectionInterval(mrect.Top, DirectionEnum.Top, newpos.Y > lp.Y);
            int bottomTopInterval = GetRelateDirectionInterval(mrect.Bottom, DirectionEnum.Bottom, newpos.Y > lp.Y);

            int leftRightInterval = GetRelateDirectionInterval(mrect.Left, DirectionEnum.Right, newpos.X > lp.X);
            int rightRightInterval = GetRelateDirectionInterval(mrect.Right, DirectionEnum.Left, newpos.X > lp.X);
            int topBottomInterval = GetRelateDirectionInterval(mrect.Top, DirectionEnum.Left, newpos.Y > lp.Y);
            int bottomBottomInterval = GetRelateDirectionInterval(mrect.Bottom, DirectionEnum.Top, newpos.Y > lp.Y);

            // clear the last line
            InvalidateLinesRect();
            // The invalidation above must run while the old segments are still listed; otherwise
            // their area would not be repainted and stale red lines would remain.
            lines.Clear();

            // draw peek route
            DrawLine(mrect);
            InvalidateLinesRect();

            // Stored so the next call compares against this position.
            lastPoint = newpos;
        }

        /// <summary>
        ///     create shapecoord field value ,
        ///     enclosure the shape quering instance to invove the query method
        /// </summary>
        public List<Hashtable> CreteShapeCoord()
        {
            // Returns null when alignment display is off or nothing is selected; in that case Draw
            // is not registered and the tables keep their previous contents.
            if (!ObvitecConfig.EnableAutoAlignShow || sel.SelShapeList.Count == 0) return null;

            // Registering Draw lets the assist layer paint the lines during the drag; EndDraw
            // removes it again.
            sel.DrawTool.AddAssistDraw(Draw);

            // Clearing drops edges from the previous drag, so shapes that have since moved are not
            // matched at stale coordinates.
            shapeCoord[0].Clear();
            shapeCoord[1].Clear();
            shapeCoord[2].Clear();
            shapeCoord[3].Clear();

            // Selected shapes are left out, so the moving selection is never matched against
            // itself.
            foreach (var item in sel.Layer.MasterShapes)
            {
                if (!sel.SelShapeList.Contains(item))
                    AddEachOrientationShape(item);
            }

            return shapeCoord;
        }

        /// <summary>
        /// Run by EndDraw so the next drag starts with both flags off.
        /// </summary>
        private void ClearAlignFlags()
        {
            alignInfo.FlagX = false;
            alignInfo.FlagY = false;
        }

        /// <summary>
        ///     record the eachshape relative direction collinear
        /// <para>
        ///         algorithm: begin from left direction, loop 4 diretions to set the needed value to this direction hashtable  <br />
        ///         this hashtable in below is to record the eachshape by the center direction(left,right,top,bottom)
        ///     </para>
        /// </summary>
        /// <param name="eachShape"></param>
        private void AddEachOrientationShape(BaseShape eachShape)
        {
            // Loops over every DirectionEnum value, and each value picks its own table through its
            // integer value, so the values must lie between 0 and 3 or the indexing throws.
            // Example: an OutRect of (10, 20, 30, 40) is stored under 10 in the left table, 40 in
            // the right, 20 in the top and 60 in the bottom.
            var result = Enum.GetValues(typeof (DirectionEnum));

            int oritationCoord = 0;
            Hashtable ht = null;
            foreach (var item in result)
            {
                if (item is DirectionEnum)
                {
                    switch ((DirectionEnum) item)
                    {
                        case DirectionEnum.Left:
                            oritationCoord = eachShape.OutRect.X;
                            break;
                        case DirectionEnum.Right:
                            oritationCoord = eachShape.OutRect.X + eachShape.OutRect.Width;
                            break;
                        case DirectionEnum.Top:
                            oritationCoord = eachShape.OutRect.Y;
                            break;
                        case DirectionEnum.Bottom:
                            oritationCoord = (eachShape.OutRect.Y + eachShape.OutRect.Height);
                            break;
                    }

                    ht = shapeCoord[(int) item];
                    AddEachPointRelateShape(oritationCoord, eachShape, ht);
                }
            }
        }

        private void AddEachPointRelateShape(int oritationCoord, BaseShape item, Hashtable ht)
        {
            // The first shape at a coordinate creates the list, and later shapes at the same
            // coordinate are appended, so one key can hold several shapes.
            if (!ht.ContainsKey(oritationCoord))
                ht.Add(oritationCoord, new List<BaseShape>());
            var shapes = ht[oritationCoord] as List<BaseShape>;
            shapes.Add(item);
        }

        /// <summary>
        ///     calculate the rect relative all shapes direction spam ,( sign :is left/top or right/bottom)
        /// </summary>
        /// <param name="oritationCoord"></param>
        /// <param name="oritationEnum"></param>
        /// <param name="plusSign"></param>
        /// <returns>
        ///     return the relative shapes direction minimum spam
        /// </returns>
        private int GetRelateDirectionInterval(int oritationCoord, DirectionEnum oritationEnum, bool plusSign)
        {
            List<BaseShape> shapes = null;
            shapes = GetShapeRelateCoord(oritationCoord, oritationEnum, plusSign);

            // A missing key gives null from the Hashtable indexer, which maps to -1 here.
            if (shapes == null || shapes.Count == 0)
                return -1;

            int interval = -1;
            switch (oritationEnum)
            {
                case DirectionEnum.Left:
                    // Only shapes[0] is measured; every shape in the list shares the same edge
                    // coordinate, so any of them would give the same distance.
                    interval = Math.Abs(shapes[0].OutRect.X - oritationCoord);
                    break;
                case DirectionEnum.Right:
                    interval = Math.Abs(shapes[0].OutRect.X + shapes[0].OutRect.Width - oritationCoord);
                    break;
                case DirectionEnum.Top:
                    interval = Math.Abs(shapes[0].OutRect.Y - oritationCoord);
                    break;
                case DirectionEnum.Bottom:
                    interval = Math.Abs(shapes[0].OutRect.Y + shapes[0].OutRect.Height - oritationCoord);
                    break;
            }

            return interval;
        }

        /// <summary>
        ///     get the relate shapes with the orientation
        /// </summary>
        /// <param name="oritationCoord"></param>
        /// <param name="oritationEnum"></param>
        /// <param name="plusSign"></param>
        /// <returns></returns>
        private List<BaseShape> GetShapeRelateCoord(int oritationCoord, DirectionEnum oritationEnum, bool plusSign)
        {
            Hashtable ht;

            // plusSign plays no part in the lookup; the match on oritationCoord is exact, with no
            // search window.
            ht = ht = shapeCoord[(int) oritationEnum];
            return ht[oritationCoord] as List<BaseShape>;
        }

        /// <summary>
        ///     collect the peek lines between mrect and the other shapes
        /// </summary>
        /// <param name="mrect"></param>
        private void DrawLine(Rectangle mrect)
        {
            // Eight pairings: each edge of mrect is tried against the opposite edge of the other
            // shapes (touching) and the same edge (flush). Each pairing stays on one axis, so
            // every segment found is purely vertical or purely horizontal.
            Point[] points = FindPeek(mrect, DirectionEnum.Left, DirectionEnum.Right);
            if (points != null)
                lines.Add(points);

            points = FindPeek(mrect, DirectionEnum.Left, DirectionEnum.Left);
            if (points != null)
                lines.Add(points);

            points = FindPeek(mrect, DirectionEnum.Right, DirectionEnum.Left);
            if (points != null)
                lines.Add(points);

            points = FindPeek(mrect, DirectionEnum.Right, DirectionEnum.Right);
            if (points != null)
                lines.Add(points);

            points = FindPeek(mrect, DirectionEnum.Top, DirectionEnum.Bottom);
            if (points != null)
                lines.Add(points);

            points = FindPeek(mrect, DirectionEnum.Top, DirectionEnum.Top);
            if (points != null)
                lines.Add(points);

            points = FindPeek(mrect, DirectionEnum.Bottom, DirectionEnum.Top);
            if (points != null)
                lines.Add(points);

            points = FindPeek(mrect, DirectionEnum.Bottom, DirectionEnum.Bottom);
            if (points != null)
                lines.Add(points);

            InvalidateLinesRect();
        }

        private Point[] FindPeek(Rectangle rect, DirectionEnum directionEnum, DirectionEnum shapeDirection)
        {
            var result = new Point[2]; /* topleft , bottomright*/
            var location = 0;

            switch (directionEnum)
            {
                case DirectionEnum.Left:
                    location = rect.Location.X;
                    break;
                case DirectionEnum.Right:
                    location = rect.Location.X + rect.Size.Width;
                    break;
                case DirectionEnum.Top:
                    location = rect.Location.Y;
                    break;
                case DirectionEnum.Bottom:
                    location = rect.Location.Y + rect.Size.Height;
                    break;
            }

            // Only shapes whose shapeDirection edge lies exactly at that coordinate are taken;
            // with no match, no segment is produced.
            List<BaseShape> shapes = FindShapes(location, shapeDirection);
            if (shapes == null)
                return null;

            // Room for two endpoints per shape plus the two endpoints of rect's own edge.
            List<Point> lp = new List<Point>(shapes.Count * 2 + 2);

            foreach (var item in shapes)
            {
                switch (shapeDirection)
                {
                    case DirectionEnum.Left:
                        lp.Add(new Point(item.OutRect.X, item.OutRect.Y));
                        lp.Add(new Point(item.OutRect.X, item.OutRect.Y + item.OutRect.Height));
                        break;
                    case DirectionEnum.Right:
                        lp.Add(new Point(item.OutRect.X + item.OutRect.Width, item.OutRect.Y));
                        lp.Add(new Point(item.OutRect.X + item.OutRect.Width,
                            item.OutRect.Y + item.OutRect.Height));
                        break;
                    case DirectionEnum.Top:
                        lp.Add(new Point(item.OutRect.X, item.OutRect.Y));
                        lp.Add(new Point(item.OutRect.X + item.OutRect.Width, item.OutRect.Y));
                        break;
                    case DirectionEnum.Bottom:
                        lp.Add(new Point(item.OutRect.X, item.OutRect.Y + item.OutRect.Height));
                        lp.Add(new Point(item.OutRect.X + item.OutRect.Width,
                            (item.OutRect.Y + item.OutRect.Height)));
                        break;
                }
            }
            // Adding rect's own edge makes the segment reach the dragged rectangle as well as the
            // matched shapes.
            switch (directionEnum)
            {
                    // draw line between primary shape
                case DirectionEnum.Left:
                    lp.Add(new Point(rect.X, rect.Y));
                    lp.Add(new Point(rect.X, (rect.Y + rect.Height)));
                    break;
                case DirectionEnum.Right:
                    lp.Add(new Point(rect.X + rect.Width, rect.Y));
                    lp.Add(new Point(rect.X + rect.Width, (rect.Y + rect.Height)));
                    break;
                case DirectionEnum.Top:
                    lp.Add(new Point(rect.X, rect.Y));
                    lp.Add(new Point(rect.X + rect.Width, rect.Y));
                    break;
                case DirectionEnum.Bottom:
                    lp.Add(new Point(rect.X, rect.Y + rect.Height));
                    lp.Add(new Point(rect.X + rect.Width, (rect.Y + rect.Height)));
                    break;
            }
            // Sorting along the edge axis and keeping the first and last point gives one segment
            // that spans all the collinear edges. Example: rect's left edge at x=100 from y=50 to
            // 80 and a shape's right edge at x=100 from y=10 to 30 sort to y 10, 30, 50, 80,
            // giving (100,10) to (100,80).
            switch (directionEnum)
            {
                case DirectionEnum.Left:
                case DirectionEnum.Right:
                    lp.Sort(
                        (left, right) =>
                            left.Y > right.Y ? 1 : left.Y == right.Y ? 0 : -1);
                    break;
                case DirectionEnum.Top:
                case DirectionEnum.Bottom:
                    lp.Sort(
                        (top, bottom) =>
                            top.X > bottom.X ? 1 : top.X == bottom.X ? 0 : -1);
                    break;
            }

            result[0] = lp[0];
            result[1] = lp[lp.Count - 1];

            return result;
        }

        /// <summary>
        ///     found the shape.
        /// </summary>
        /// <param name="oritationLocation">the shape property value</param>
        /// <param name="directionEnum"></param>
        /// <returns></returns>
        private List<BaseShape> FindShapes(int oritationLocation, DirectionEnum directionEnum)
        {
            Hashtable ht = null;

            // Exact key match in the table for directionEnum; the result is null when no shape has
            // that edge at oritationLocation.
            ht = shapeCoord[(int) directionEnum];

            if (ht != null && ht.ContainsKey(oritationLocation))
            {
                return ht[oritationLocation] as List<BaseShape>;
            }
            return null;
        }

        public void RecordStartPoint(Point pt)
        {
            // Seeds lastPoint so the first AutoAlignPairPos measures direction from this point.
            lastPoint = pt;
        }

        /// <summary>
        ///     调用InvalidateRectWithoutShapes使区域无效
        /// </summary>
        /// <remarks>
        ///     pair to the vice drawing,   when complete,  clear the vice draw line to the canvas,
        ///     to enclosure a complete operation(Draw)
        /// </remarks>
        public void EndDraw()
        {
            // With the display off, nothing is unregistered or invalidated, and lines keeps its
            // contents.
            if (!ObvitecConfig.EnableAutoAlignShow) return;
            sel.DrawTool.RemoveAssistDraw(Draw);
            var newrect = new Rectangle();
            var unionrect = Rectangle.Empty;

            // Each segment becomes a strip alignLineWidth thick along its length, and the strips
            // are unioned. Example: (10,0)-(10,50) gives (10,0,2,50) and (0,80)-(40,80) gives
            // (0,80,40,2); their union is (0,0,40,82).
            foreach (var item in lines)
            {
                newrect.Location = item[0];
                if (item[0].X == item[1].X)
                {
                    newrect.Height = item[1].Y - item[0].Y;
                    newrect.Width = alignLineWidth;
                }
                if (item[0].Y == item[1].Y)
                {
                    newrect.Width = item[1].X - item[0].X;
                    newrect.Height = alignLineWidth;
                }

                // The first strip seeds the union; without this check the union would include an
                // empty rectangle at the origin and stretch the area out to (0,0).
                if (unionrect == Rectangle.Empty)
                    unionrect = newrect;
                else
                    unionrect = Rectangle.Union(unionrect, newrect);
            }

            if (!unionrect.IsEmpty)
                sel.InvalidateRectWithoutShapes(RectTool.ExternalInflate(unionrect, alignLineWidth));

            // Flags and lines are reset only after invalidation, because the area above is
            // computed from lines.
            ClearAlignFlags();
            lines.Clear();
        }

        /// <summary>
        ///     reference : AssistAlignShow
        /// </summary>
        private void InvalidateLinesRect()
        {
            // Same strip-and-union computation as EndDraw, but with a margin two pixels larger
            // passed to RectTool.ExternalInflate. AutoAlignPairPos runs it before the lines are
            // cleared and again after they are rebuilt.
            var newrect = new Rectangle();
            var unionrect = Rectangle.Empty;

            foreach (var item in lines)
            {
                newrect.Location = item[0];
                if (item[0].X == item[1].X)
                {
                    newrect.Height = item[1].Y - item[0].Y;
                    newrect.Width = alignLineWidth;
                }
                if (item[0].Y == item[1].Y)
                {
                    newrect.Width = item[1].X - item[0].X;
                    newrect.Height = alignLineWidth;
                }

                if (unionrect == Rectangle.Empty)
                    unionrect = newrect;
                else
                    unionrect = Rectangle.Union(unionrect, newrect);
            }

            if (!unionrect.IsEmpty)
                sel.InvalidateRectWithoutShapes(RectTool.ExternalInflate(unionrect, alignLineWidth + 2));
        }

        public void Draw(Graphics g)
        {
            // Paints only when the canvas has alignment enabled and the global display switch is
            // on; each segment is drawn in red at alignLineWidth.
            if (cnf.IsAlignUsed)
            {
                if (!ObvitecConfig.EnableAutoAlignShow)
                    return;
                foreach (var item in lines)
                {
                    g.DrawLine(new Pen(Brushes.Red, alignLineWidth), item[0], item[1]);
                }
            }
        }

        /// <summary>
        /// Per-drag alignment state; within this class, only FlagX and FlagY are touched, through
        /// ClearAlignFlags.
        /// </summary>
        private struct  AlignInfo
        {
            public Point OffSize;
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
