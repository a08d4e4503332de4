/*
 * Forwards press, move and release to the selected shape's own inner-move handlers, so the shape
 * edits its internal layout while the selection only repaints. Moves invalidate the frame with its
 * shapes, and release refreshes the selection and ends the action. Abort lets the shape run its
 * own AbortAction before repainting.
 */
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Extend;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 图元内部的拖动(如表格的列宽)，交给实现IExInnerMoveAction的图元自己处理
    /// </summary>
    public class ExInnerMoveAction : BaseAction
    {
        private readonly IExInnerMoveAction shape;

        public ExInnerMoveAction(Selection sel)
        {
            Sel = sel;
            // Only the first selected shape receives the mouse events.
            shape = sel.SelShapeList[0] as IExInnerMoveAction;
        }

        public override void OnMouseDown(Point location, Keys modifierKeys)
        {
            shape.ExMouseDown(location, modifierKeys);
        }

        public override void OnMouseMove(Point location, Keys modifierKeys)
        {
            shape.ExMouseMove(location, modifierKeys);
            Sel.RefreshSelRectWithShapesInvalid();
        }

        public override void OnMouseUp(Point location, Keys modifierKeys)
        {
            shape.ExMouseUp(location, modifierKeys);
            Sel.RefreshSelUpdateSSRefreshSel();
            Sel.ActionEnd();
        }

        public override void AbortAction()
        {
            shape.AbortAction();
            Sel.RefreshSelRectWithShapesInvalid();
            base.AbortAction();
        }
    }
}
