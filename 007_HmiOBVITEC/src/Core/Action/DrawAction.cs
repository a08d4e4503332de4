/*
 * Creates a control by dragging. Mouse down stores the start, moves update a guide outline bounded
 * by the canvas, and mouse up ends the guide, sets the shape's rectangle and hands the shape to
 * AddNewShape. GetDrawRect and the three guide methods are virtual, so subclasses can change the
 * rectangle rule and the preview.
 */
using Hmi.OBVITEC.Core.Shape;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 画控件：按下拖动出控件的矩形，松开后创建；几乎未拖动时按控件自身大小放在按下处
    /// </summary>
    public class DrawAction : ShapeAction
    {
        protected readonly BaseShape shape;

        private readonly RectShape rectShape = new RectShape(1, Color.Green);

        private Point startPoint;

        /// <summary>
        /// Guards move and release, so a release without a press in this action is ignored.
        /// </summary>
        private bool isDown;

        public DrawAction(BaseShape shape)
        {
            this.shape = shape;
        }

        public override void Init(Selection sel)
        {
            base.Init(sel);
            BeginGuide();
        }

        /// <summary>
        /// 按下点与当前点围成的矩形，限制在画布内
        /// </summary>
        protected virtual Rectangle GetDrawRect(Point start, Point location)
        {
            return RectTool.Reclaim(RectTool.GetUnsignedRectangle(start, location), Sel.Layer.Cnf.Rect, true);
        }

        protected virtual void BeginGuide()
        {
            rectShape.BeginDraw(Sel);
        }

        protected virtual void UpdateGuide(Rectangle rect)
        {
            // Refreshing before and after the update repaints the old outline area and then the
            // new one.
            rectShape.Refresh(Sel);
            rectShape.UpdateRect(rect);
            rectShape.Refresh(Sel);
        }

        protected virtual void EndGuide()
        {
            rectShape.EndDraw(Sel);
        }

        public override void OnMouseDown(Point location, Keys modifierKeys)
        {
            startPoint = location;
            isDown = true;
        }

        public override void OnMouseMove(Point location, Keys modifierKeys)
        {
            if (isDown)
            {
                UpdateGuide(GetDrawRect(startPoint, location));
            }
        }

        public override void OnMouseUp(Point location, Keys modifierKeys)
        {
            if (!isDown)
            {
                return;
            }
            isDown = false;
            EndGuide();
            Rectangle rect = GetDrawRect(startPoint, location);
            // A rect under 2 pixels wide or tall, such as a click with one pixel of jitter, counts
            // as no drag: the shape keeps its own size with its corner at the press point, pulled
            // inside the canvas.
            if (rect.Width < 2 || rect.Height < 2)
            {
                rect = RectTool.Reclaim(new Rectangle(startPoint, shape.Size), Sel.Layer.Cnf.Rect);
            }
            shape.Rect = rect;
            AddNewShape(shape);
        }

        public override void AbortAction()
        {
            EndGuide();
            base.AbortAction();
        }
    }
}
