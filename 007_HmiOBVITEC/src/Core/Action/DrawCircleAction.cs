/*
 * Reuses DrawAction's press, drag and release flow but squares the drag rectangle and previews it
 * with a CircleShape instead of the rectangle outline.
 */
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Drawing;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 画圆形：以按下点为一角拖出正方形，虚线圆预览
    /// </summary>
    public class DrawCircleAction : DrawAction
    {
        private readonly CircleShape circleShape = new CircleShape();

        public DrawCircleAction(BaseShape shape) : base(shape)
        {
        }

        protected override Rectangle GetDrawRect(Point start, Point location)
        {
            // The side is the larger drag distance, and the square grows toward the pointer: start
            // (100,100) and pointer (80,140) give side 40, corner (60,100) and a 40x40 square.
            int side = Math.Max(Math.Abs(location.X - start.X), Math.Abs(location.Y - start.Y));
            int x = location.X < start.X ? start.X - side : start.X;
            int y = location.Y < start.Y ? start.Y - side : start.Y;
            return RectTool.Reclaim(new Rectangle(x, y, side, side), Sel.Layer.Cnf.Rect);
        }

        protected override void BeginGuide()
        {
            circleShape.BeginDraw(Sel);
        }

        protected override void UpdateGuide(Rectangle rect)
        {
            circleShape.Refresh(Sel);
            circleShape.UpdateRect(rect);
            circleShape.Refresh(Sel);
        }

        protected override void EndGuide()
        {
            circleShape.EndDraw(Sel);
        }
    }
}
