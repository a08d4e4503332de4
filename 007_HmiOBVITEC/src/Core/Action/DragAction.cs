/*
 * Moves the selected shapes by dragging. Mouse down records the pointer and the selection
 * rectangle. Each move offsets a temporary move rectangle, keeps it inside the canvas and, when
 * alignment is on, lets the align helper snap it. Mouse up applies the final offset to all
 * selected shapes through the undo manager. The dimension display starts only on the first real
 * move, so a plain click shows and changes nothing, and any locked shape in the selection blocks
 * the drag.
 */
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Extend;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 拖动选中的图元：虚线框跟随鼠标，开启对齐时吸附到其他图元的边，松开后整体移动(可撤销)
    /// </summary>
    public class DragAction : BaseAction
    {
        private Point startPoint;

        private Rectangle startRect;

        /// <summary>
        /// Set on the first move away from the start; mouse up and abort use it to decide whether
        /// to end the dimension display and whether to apply a move.
        /// </summary>
        private bool isMoved;

        private readonly AssistAlignShow alignShow;

        private readonly AssistDimensionShow dimensionShow;

        public DragAction(Selection sel)
        {
            Sel = sel;
            alignShow = new AssistAlignShow(sel);
            dimensionShow = new AssistDimensionShow(sel);
        }

        /// <summary>
        /// 含有锁定的图元时不能拖动
        /// </summary>
        private bool IsFix
        {
            get { return Sel.SelShapeList.Any(t => t.IsShapeFix()); }
        }

        public override void OnMouseDown(Point location, Keys modifierKeys)
        {
            startPoint = location;
            startRect = Sel.SShape.Rect;
            isMoved = false;
            // Start point and rect are still recorded, so mouse up can end the action normally.
            if (IsFix)
            {
                return;
            }
            alignShow.BeginDraw();
            alignShow.RecordStartPoint(location);
        }

        public override void OnMouseMove(Point location, Keys modifierKeys)
        {
            // A move event at the start point before any real motion is ignored, so a click does
            // not start a drag.
            if (IsFix || location == startPoint && !isMoved)
            {
                return;
            }
            if (!isMoved)
            {
                isMoved = true;
                dimensionShow.BeginDraw();
            }
            Rectangle mrect = startRect;
            // Example: start rect (100,50), press at (110,60), pointer now at (130,55) gives
            // offset (20,-5) and rect (120,45) before it is pulled back inside the canvas.
            mrect.Offset(location.X - startPoint.X, location.Y - startPoint.Y);
            mrect = RectTool.Reclaim(mrect, Sel.Layer.Cnf.Rect);
            // The move rect is invalidated before and after it changes, clearing the previous
            // frame and painting the new one.
            Sel.RefreshMoveRectWithInvalid();
            Sel.MShape.IsVisible = true;
            Sel.SetTmpMoveRect(mrect.Location, mrect.Size);
            if (Sel.Layer.Cnf.IsAlignUsed)
            {
                alignShow.AutoAlignPairPos(location, mrect);
            }
            Sel.MShape.Property.RotateCenter = new SPoint(RectTool.GetCenter(Sel.MShape.Rect));
            Sel.RefreshMoveRectWithInvalid();
            dimensionShow.Refresh();
        }

        public override void OnMouseUp(Point location, Keys modifierKeys)
        {
            if (isMoved)
            {
                dimensionShow.EndDraw();
                // The offset comes from the move shape's final position rather than the pointer,
                // so snapping and canvas clamping are included.
                int offx = Sel.MShape.Position.X - startRect.X;
                int offy = Sel.MShape.Position.Y - startRect.Y;
                // A drag that ends where it began records no undo step.
                if (offx != 0 || offy != 0)
                {
                    Sel.RefreshSelRectWithShapesInvalid();
                    Sel.Layer.UndoMgr.MoveShapesPos(Sel.SelShapeList.ToList(), offx, offy);
                    Sel.RefreshSelUpdateSSRefreshSel();
                }
            }
            alignShow.EndDraw();
            Sel.ClearMoveRectWithInvalid();
            Sel.ActionEnd();
        }

        public override void AbortAction()
        {
            if (isMoved)
            {
                dimensionShow.EndDraw();
            }
            alignShow.EndDraw();
            Sel.ClearMoveRectWithInvalid();
            base.AbortAction();
        }
    }
}
