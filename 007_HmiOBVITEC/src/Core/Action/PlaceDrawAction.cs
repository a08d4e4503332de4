/*
 * Places a control at its own size. Init starts a green outline the size of the shape at the
 * origin. Each move shifts the outline so its top-left follows the pointer inside the canvas.
 * Release ends the outline and adds the shape at that position through AddNewShape.
 */
using Hmi.OBVITEC.Core.Shape;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 放置控件：虚线框跟随鼠标，单击处放下，控件保持自身大小
    /// </summary>
    public class PlaceDrawAction : ShapeAction
    {
        private readonly BaseShape shape;

        private readonly RectShape rectShape = new RectShape(1, Color.Green);

        /// <summary>
        /// Outline rectangle last shown; used only for the preview.
        /// </summary>
        private Rectangle rect;

        public PlaceDrawAction(BaseShape shape)
        {
            this.shape = shape;
        }

        public override void Init(Selection sel)
        {
            base.Init(sel);
            rect = new Rectangle(Point.Empty, shape.Size);
            rectShape.UpdateRect(rect);
            rectShape.BeginDraw(sel);
        }

        /// <summary>
        /// 控件左上角对准鼠标，且不超出画布
        /// </summary>
        private Rectangle PlaceRect(Point location)
        {
            return RectTool.Reclaim(new Rectangle(location, shape.Size), Sel.Layer.Cnf.Rect);
        }

        public override void OnMouseMove(Point location, Keys modifierKeys)
        {
            rectShape.Refresh(Sel);
            rect = PlaceRect(location);
            rectShape.UpdateRect(rect);
            rectShape.Refresh(Sel);
        }

        public override void OnMouseUp(Point location, Keys modifierKeys)
        {
            rectShape.EndDraw(Sel);
            // The position is recomputed from the release point rather than taken from the last
            // move, so it holds even with no move before the click.
            shape.Position = PlaceRect(location).Location;
            AddNewShape(shape);
        }

        public override void AbortAction()
        {
            rectShape.EndDraw(Sel);
            base.AbortAction();
        }
    }
}
