/*
 * Reshapes a single selected shape by dragging one of its attach points. Mouse down finds the
 * attach point under the pointer, keeps a deep clone of the shape and moves the point with Create;
 * moves use Adjust. Mouse up hands the old and new shape to the undo manager. Abort puts the point
 * back at the marker position with Cancle and a copy of the cloned property.
 */
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 拖动单个图元的附着点(直线、折线的端点)改变其形状，松开后记入撤销历史
    /// </summary>
    public class GeometricChangeAction : ShapeAction
    {
        private DefaultMarker marker;

        private BaseShape shape;

        private BaseShape oldShape;

        /// <summary>
        /// Attach point index, -1 when no point is being moved; AbortAction checks it to know
        /// whether anything must be restored.
        /// </summary>
        private int index = -1;

        public void Init(DefaultMarker marker, Selection sel)
        {
            this.marker = marker;
            Init(sel);
        }

        public override void OnMouseDown(Point location, Keys modifierKeys)
        {
            shape = Sel.SelShapeList.Count == 1 ? Sel.SelShapeList[0] : null;
            // No single selection, a locked shape or no attach point under the pointer all give
            // -1, and the action ends at once.
            index = shape == null || shape.IsShapeFix() ? -1 : shape.MatchAttachPoint(location);
            if (index < 0)
            {
                Sel.ActionEnd();
                return;
            }
            // The clone is taken before the first move, so it holds the shape as it was.
            oldShape = ObjectClone.DeepClone(shape);
            shape.MoveAttachPoint(index, location, ShapeChangeType.Create);
        }

        public override void OnMouseMove(Point location, Keys modifierKeys)
        {
            // Invalidating the outer rect before and after the move clears the old outline and
            // paints the new one, even when the shape grows or shrinks.
            Sel.InvalidateRectWithShapes(shape.OutRect);
            shape.MoveAttachPoint(index, location, ShapeChangeType.Adjust);
            Sel.InvalidateRectWithShapes(shape.OutRect);
        }

        public override void OnMouseUp(Point location, Keys modifierKeys)
        {
            Sel.Layer.UndoMgr.ChangeGeometric(shape, oldShape, index, location);
            Sel.RefreshSelUpdateSSRefreshSel();
            Sel.InvalidateAllShapes();
            Sel.ActionEnd();
        }

        public override void AbortAction()
        {
            if (index >= 0)
            {
                shape.MoveAttachPoint(index, marker.Position, ShapeChangeType.Cancle, oldShape.Property.DeepClone<BaseProperty>());
                Sel.InvalidateAllShapes();
            }
            base.AbortAction();
        }
    }
}
