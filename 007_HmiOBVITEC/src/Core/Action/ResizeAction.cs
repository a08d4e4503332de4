/*
 * Resizes the selection by dragging one of the markers on its frame. Mouse down records the
 * pointer and the selection rectangle. Each move builds the new rectangle from the marker type and
 * pointer offset, shows it as the temporary move rectangle and, with alignment on, lets the align
 * handler snap it. Mouse up scales each selected shape from the old frame to the new one and
 * records that through the undo manager. Init(marker, sel) must run first, because it creates the
 * align and dimension helpers.
 */
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Extend;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Action
{
    /// <summary>
    /// 拖动选中框上的缩放标志器：对边不动，选中的图元按比例缩放(可撤销)
    /// </summary>
    public class ResizeAction : ShapeAction
    {
        /// <summary>
        /// The dragged marker; its MarkerType picks which edges move.
        /// </summary>
        private DefaultMarker marker;

        private Point startPoint;

        private Rectangle startRect;

        private bool isMoved;

        private AlignHandler alignHandler;

        private AssistDimensionShow dimensionShow;

        public void Init(DefaultMarker marker, Selection sel)
        {
            this.marker = marker;
            Init(sel);
            alignHandler = new AlignHandler(sel);
            dimensionShow = new AssistDimensionShow(sel);
        }

        /// <summary>
        /// 旋转的单个图元在未旋转的坐标中计算
        /// </summary>
        private Point ToShapePoint(Point pt)
        {
            // For a shape that can rotate, rotating by 360 minus its angle around startRect
            // measures the pointer along the shape's own axes; otherwise the point is used as is.
            return Sel.SShape.EnableRoate() ? RectTool.GetRotatePoint(startRect, pt, 360f - Sel.SShape.Property.RotateAngle) : pt;
        }

        /// <summary>
        /// 按标志器的位置移动对应的边，最小1像素
        /// </summary>
        public static Rectangle GetResizedRect(Rectangle rect, MarkerTypeEM type, int dx, int dy)
        {
            int left = rect.Left, top = rect.Top, right = rect.Right, bottom = rect.Bottom;
            // Corner markers enter both a horizontal and a vertical branch; middle left and right
            // move only X, top and bottom center only Y, so the other offset is ignored.
            if (type == MarkerTypeEM.TopLeft || type == MarkerTypeEM.MiddleLeft || type == MarkerTypeEM.BottomLeft)
            {
                // Each moved edge stops one pixel short of the opposite edge, so the rect never
                // flips: left 100, right 150 and dx 80 give left min(180,149)=149 and width 1.
                left = Math.Min(left + dx, right - 1);
            }
            if (type == MarkerTypeEM.TopRight || type == MarkerTypeEM.MiddleRight || type == MarkerTypeEM.BottomRight)
            {
                right = Math.Max(right + dx, left + 1);
            }
            if (type == MarkerTypeEM.TopLeft || type == MarkerTypeEM.TopCenter || type == MarkerTypeEM.TopRight)
            {
                top = Math.Min(top + dy, bottom - 1);
            }
            if (type == MarkerTypeEM.BottomLeft || type == MarkerTypeEM.BottomCenter || type == MarkerTypeEM.BottomRight)
            {
                bottom = Math.Max(bottom + dy, top + 1);
            }
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        /// <summary>
        /// 每个图元在原选中框中的位置和大小按新选中框等比换算
        /// </summary>
        public static List<Rectangle> ScaleRects(IEnumerable<Rectangle> rects, Rectangle from, Rectangle to)
        {
            // A zero-size source frame keeps the scale at 1 instead of dividing by zero.
            double sx = from.Width == 0 ? 1 : (double)to.Width / from.Width;
            double sy = from.Height == 0 ? 1 : (double)to.Height / from.Height;
            // Example: frame (0,0,200,100) resized to (0,0,400,100) gives sx 2, so a shape at
            // (50,20,30,10) becomes (100,20,60,10); width and height stay at least 1.
            return rects.Select(r => new Rectangle(
                to.X + (int)Math.Round((r.X - from.X) * sx),
                to.Y + (int)Math.Round((r.Y - from.Y) * sy),
                Math.Max(1, (int)Math.Round(r.Width * sx)),
                Math.Max(1, (int)Math.Round(r.Height * sy)))).ToList();
        }

        private Rectangle NewRect(Point location)
        {
            // Both points go through the same rotation, so their difference is the offset in shape
            // coordinates.
            Point p0 = ToShapePoint(startPoint), p1 = ToShapePoint(location);
            return GetResizedRect(startRect, marker.MarkerType, p1.X - p0.X, p1.Y - p0.Y);
        }

        public override void OnMouseDown(Point location, Keys modifierKeys)
        {
            // An empty selection or any locked shape ends the action without resizing.
            if (Sel.SelShapeList.Count == 0 || Sel.SelShapeList.Any(t => t.IsShapeFix()))
            {
                Sel.ActionEnd();
                return;
            }
            startPoint = location;
            startRect = Sel.SShape.Rect;
            isMoved = false;
            alignHandler.CreteShapeCoord();
            alignHandler.RecordStartPoint(location);
        }

        public override void OnMouseMove(Point location, Keys modifierKeys)
        {
            if (!isMoved)
            {
                isMoved = true;
                dimensionShow.BeginDraw();
            }
            // Each move rebuilds the rect from startRect and the total offset, not from the
            // previous move, so rounding does not build up.
            Rectangle rect = NewRect(location);
            Sel.RefreshMoveRectWithInvalid();
            Sel.MShape.IsVisible = true;
            Sel.SetTmpMoveRect(rect.Location, rect.Size);
            Sel.MShape.Property.RotateCenter = new SPoint(RectTool.GetCenter(rect));
            if (Sel.Layer.Cnf.IsAlignUsed)
            {
                alignHandler.AutoAlignPairPos(location, rect, true);
            }
            Sel.RefreshMoveRectWithInvalid();
            dimensionShow.Refresh();
        }

        public override void OnMouseUp(Point location, Keys modifierKeys)
        {
            alignHandler.EndDraw();
            if (isMoved)
            {
                dimensionShow.EndDraw();
                // The final rect comes from NewRect for the release point alone, not from the move
                // shape.
                Rectangle rect = NewRect(location);
                // An unchanged rect records no undo step.
                if (rect != startRect)
                {
                    var shapes = Sel.SelShapeList.ToList();
                    var rects = ScaleRects(shapes.Select(t => t.Rect), startRect, rect);
                    Sel.RefreshSelRectWithShapesInvalid();
                    Sel.Layer.UndoMgr.ChangeShapesRect(shapes, rects);
                    Sel.RefreshSelUpdateSSRefreshSel();
                }
            }
            Sel.ClearMoveRectWithInvalid();
            Sel.ActionEnd();
        }

        public override void AbortAction()
        {
            alignHandler.EndDraw();
            if (isMoved)
            {
                dimensionShow.EndDraw();
            }
            Sel.ClearMoveRectWithInvalid();
            base.AbortAction();
        }
    }
}
