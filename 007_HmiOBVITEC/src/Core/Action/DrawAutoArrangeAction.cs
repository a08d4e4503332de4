/*
 * Arranges the current selection from a pointer gesture and leaves the placing to
 * CanvasKernel.Arrange. Drag methods use the rectangle between press and pointer and arrange once
 * on release. DotArrange calls Arrange on every click with a running index and ends once every
 * selected shape is placed. PolygonalLineArrange collects click points and arranges along them on
 * double click. The AutoArrangeShape also serves as the preview, started in Init and ended in End
 * or AbortAction.
 */
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 自动排列选中的图元：方形、方形线条、圆形线条、直线按拖出的范围排列；
    /// 点线每次单击放一个图元；多段线单击加点，双击后沿折线排列
    /// </summary>
    public class DrawAutoArrangeAction : ShapeAction
    {
        private readonly AutoArrangeShape shape;

        private readonly CanvasKernel kernel;

        private Point startPoint;

        private Rectangle rect;

        private bool isDown;

        /// <summary>
        /// Index of the next shape for DotArrange; each click passes it to Arrange and then
        /// increases it.
        /// </summary>
        private int clickCount;

        public DrawAutoArrangeAction(BaseShape shape, CanvasKernel kernel)
        {
            this.shape = (AutoArrangeShape)shape;
            this.kernel = kernel;
        }

        public override void Init(Selection sel)
        {
            base.Init(sel);
            shape.BeginDraw(sel);
        }

        /// <summary>
        /// True for every method except DotArrange and PolygonalLineArrange, which are click
        /// driven.
        /// </summary>
        private bool IsDragMethod
        {
            get { return shape.Method != AutoArrangeMethod.DotArrange && shape.Method != AutoArrangeMethod.PolygonalLineArrange; }
        }

        /// <summary>
        /// Shared finish: removes the preview, refreshes the selection frame and repaints every
        /// shape so the arranged positions show, then ends the action.
        /// </summary>
        private void End()
        {
            shape.EndDraw(Sel);
            Sel.RefreshSelUpdateSSRefreshSel();
            Sel.InvalidateAllShapes();
            Sel.ActionEnd();
        }

        public override void OnMouseDown(Point location, Keys modifierKeys)
        {
            startPoint = location;
            isDown = true;
        }

        public override void OnMouseMove(Point location, Keys modifierKeys)
        {
            shape.IsShiftDown = (modifierKeys & Keys.Shift) == Keys.Shift;
            // Refresh runs here and again after the update, to clear the previous preview and draw
            // the new one.
            shape.Refresh(Sel);
            if (IsDragMethod)
            {
                if (!isDown)
                {
                    return;
                }
                rect = RectTool.GetUnsignedRectangle(startPoint, location);
                if (shape.Method == AutoArrangeMethod.CircleLineArrange)
                {
                    // For circle arranging, the box is squared to its shorter side; e.g. a 120x80
                    // drag becomes 80x80 at the same top-left corner.
                    rect.Width = rect.Height = Math.Min(rect.Width, rect.Height);
                }
                shape.SetRectangleAndPoint(rect, startPoint, location);
            }
            else
            {
                shape.UpdateCurPoint(location);
            }
            shape.IsRealMove = true;
            shape.Refresh(Sel);
        }

        public override void OnMouseUp(Point location, Keys modifierKeys)
        {
            if (IsDragMethod && isDown)
            {
                isDown = false;
                // Uses the rectangle from the last mouse move together with the preview's raw and
                // final positions.
                kernel.Arrange(shape.Method, rect, shape.RawPos, shape.FinnalPos, 0, null);
                End();
            }
        }

        public override void OnMouseClick(Point location, Keys modifierKeys)
        {
            if (IsDragMethod)
            {
                return;
            }
            shape.UpdateCurPoint(location);
            shape.AddPoint(location);
            if (shape.Method == AutoArrangeMethod.DotArrange)
            {
                // Example: with three shapes selected, clicks pass index 0, 1 and 2, and the third
                // click ends the action.
                kernel.Arrange(shape.Method, rect, startPoint, location, clickCount, shape.GetPoints());
                clickCount++;
                if (clickCount >= Sel.SelShapeList.Count)
                {
                    End();
                    return;
                }
            }
            shape.Refresh(Sel);
        }

        public override void OnMouseDBClick(Point location, Keys modifierKeys)
        {
            // At least two points are needed to arrange along a line; otherwise the double click
            // only ends the action.
            if (shape.Method == AutoArrangeMethod.PolygonalLineArrange && shape.GetPoints().Count > 1)
            {
                kernel.Arrange(shape.Method, rect, startPoint, location, 0, shape.GetPoints());
            }
            End();
        }

        public override void AbortAction()
        {
            shape.EndDraw(Sel);
            base.AbortAction();
        }
    }
}
