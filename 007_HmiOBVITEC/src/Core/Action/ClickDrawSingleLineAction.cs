/*
 * Completes a click-drawn straight segment. The base class collects the clicked points in
 * polygonShape. Once more than one point exists, the shape is notified and sized and placed from
 * the points' bounding rectangle. If the shape rejects creation, drawing just ends; otherwise the
 * shape is added to undo history, made the only selection, and the action ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.OBVITEC.Core.Events;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 单条直线，创建时不拐弯的线段
    /// </summary>
    internal class ClickDrawSingleLineAction : ClickDrawAction
    {
        public ClickDrawSingleLineAction(BaseShape shape) : base(shape)
        {
            this.shape = shape;
        }

        public override void OnMouseMove(Point location, Keys modifierKeys)
        {
            base.OnMouseMove(location, modifierKeys);
        }

        public override void OnMouseClick(Point location, Keys modifierKeys)
        {
            base.OnMouseClick(location, modifierKeys);
            // Only act once a second point exists, so the segment has no bends.
            if (polygonShape.GetPoints().Count > 1)
            {

                var args = new ShapeEventArgs(polygonShape.GetPoints());
                ((IShapeEventHandler)shape).SClick(shape, args);

                var rect = RectTool.GetUnsignedRectangleByPoints(polygonShape.GetPoints());
                // A horizontal or vertical line has a zero side, which is raised to 1; points
                // (10,5) and (40,5) give 30x1.
                shape.Size = new Size(rect.Size.Width == 0 ? 1 : rect.Size.Width,
                    rect.Size.Height == 0 ? 1 : rect.Size.Height);
                shape.Position = rect.Location;
                shape.InitAPPos(polygonShape.GetPoints(), 3);
                // When OnCreated returns false, drawing ends without an undo entry or a selection
                // change.
                if (!shape.OnCreated())
                {
                    polygonShape.EndDraw(Sel);
                    Sel.ActionEnd();
                    return;
                }
                polygonShape.EndDraw(Sel);

                Sel.ClearSelectWithInvalid();
                Sel.ClearMoveRectWithInvalid();

                Sel.Layer.UndoMgr.AddShape(shape, Sel.Layer.MasterShapes);
                Sel.AddSelect(shape);
                Sel.UpdateSShapeRect();
                Sel.RefreshSelRectWithShapesInvalid();

                Sel.ActionEnd();
            }
        }
    }
}
