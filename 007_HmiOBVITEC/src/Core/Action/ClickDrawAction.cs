/*
 * Draws a polyline one click at a time. Init starts a temporary DotPolygonShape preview; each
 * mouse move redraws its rubber-band point, and each click adds a point. A double click ends the
 * preview and turns the collected points into the target shape. If the shape handles shape events,
 * it receives the points through SDoubleClick, then takes its size and position from their
 * bounding box before AddNewShape records it.
 */
using Hmi.OBVITEC.Core.Events;
using Hmi.OBVITEC.Core.Shape;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 单击画折线：每次单击加一个点，双击结束，点集交给图元的SDoubleClick
    /// </summary>
    public class ClickDrawAction : ShapeAction
    {
        /// <summary>
        /// The shape being created; it is only configured and added after a double click with
        /// enough points.
        /// </summary>
        protected BaseShape shape;

        protected DotPolygonShape polygonShape;

        public ClickDrawAction(BaseShape shape) : this(shape, new DotPolygonShape())
        {
        }

        protected ClickDrawAction(BaseShape shape, DotPolygonShape polygonShape)
        {
            this.shape = shape;
            this.polygonShape = polygonShape;
        }

        public override void Init(Selection sel)
        {
            base.Init(sel);
            polygonShape.BeginDraw(sel);
        }

        public override void OnMouseMove(Point location, Keys modifierKeys)
        {
            polygonShape.IsShiftDown = (modifierKeys & Keys.Shift) == Keys.Shift;
            // Refresh runs before and after UpdateCurPoint, so the old preview segment is painted
            // away and the new one is drawn.
            polygonShape.Refresh(Sel);
            polygonShape.UpdateCurPoint(location);
            polygonShape.Refresh(Sel);
        }

        public override void OnMouseClick(Point location, Keys modifierKeys)
        {
            polygonShape.IsShiftDown = (modifierKeys & Keys.Shift) == Keys.Shift;
            polygonShape.UpdateCurPoint(location);
            polygonShape.AddPoint(location);
            polygonShape.Refresh(Sel);
        }

        public override void OnMouseDBClick(Point location, Keys modifierKeys)
        {
            var points = polygonShape.GetPoints();
            polygonShape.EndDraw(Sel);
            // Fewer than two points cannot form a line, so the action ends without adding
            // anything.
            if (points.Count < 2)
            {
                Sel.ActionEnd();
                return;
            }
            (shape as IShapeEventHandler)?.SDoubleClick(shape, new ShapeEventArgs(points));
            var rect = RectTool.GetUnsignedRectangleByPoints(points);
            // A zero extent becomes 1, e.g. a horizontal line from (10,5) to (40,5) gets size 30x1
            // instead of an empty height.
            shape.Size = new Size(rect.Width == 0 ? 1 : rect.Width, rect.Height == 0 ? 1 : rect.Height);
            shape.Position = rect.Location;
            shape.InitAPPos(points, 3);
            AddNewShape(shape);
        }

        public override void AbortAction()
        {
            polygonShape.EndDraw(Sel);
            base.AbortAction();
        }
    }
}
