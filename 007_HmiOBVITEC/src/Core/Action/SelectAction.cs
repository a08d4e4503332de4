/*
 * Handles the default pointer mode on the canvas. A press on a selectable shape or inside the
 * current selection hands off to a new DragAction and replays the press into it. Any other press
 * starts a rubber band from startPoint. While rubber-banding, moves redraw the selection's move
 * shape clipped to the layer's configured rect. Release replaces the selection with every visible
 * shape inside the dragged rectangle.
 */
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Hmi.OBVITEC.Core.Action
{
    public class SelectAction : BaseAction
    {
        private GraphicsPath gp;
        /// <summary>
        /// Corner where the rubber band began; it is only set by presses that start a band, and
        /// move and up read it.
        /// </summary>
        private Point startPoint;

        public SelectAction(Selection sel)
        {
            Sel = sel;
            gp = new GraphicsPath();
        }

        public override void OnMouseDown(Point location, Keys modifierKeys)
        {
            // The hit test walks MasterShapes from the end backwards, so the last matching shape
            // in the list wins; idx ends at -1 when no shape contains the point.
            var idx = Sel.Layer.MasterShapes.Count - 1;
            for (; idx >= 0; idx--)
            {
                var shape = Sel.Layer.MasterShapes[idx];
                if (shape.IsContain(location))
                {
                    break;
                }
            }

            // 鼠标落点在画布空白处
            if (idx < 0)
            {
                if (Sel.SelShapeList.Count == 0)//-------- 无选中元件 -----------
                {
                    startPoint = location;
                    Sel.MShape.IsVisible = true;
                    Sel.SetTmpMoveRect(location, Size.Empty);
                    Sel.MShape.Property.RotateCenter = new SPoint(location.X, location.Y);
                    Sel.MShape.isEmptyDrag = false;
                    return;
                }
                else//-------- 有选中元件 -----------
                {
                    bool isContain = Sel.SShape.IsContain(location);
                    // For a single non-union shape whose CtrlName, with digits removed and
                    // trimmed, is "L" (for example "L12"), the press is tested against that shape
                    // itself instead of the selection bounds.
                    if (Sel.SelShapeList.Count == 1 && !(Sel.SelShapeList[0] is UnionShape) && Regex.Replace(Sel.SelShapeList[0].CtrlName, @"\d", "").Trim() == "L")
                    {
                        isContain = Sel.SelShapeList[0].IsContain(location);
                    }
                    if (isContain)
                    {
                        Sel.CurAction = new DragAction(Sel);
                        Sel.CurAction.OnMouseDown(location, modifierKeys);
                        Sel.MShape.isEmptyDrag = false;
                        return;
                    }
                    else
                    {
                        // isEmptyDrag is set only when exactly one shape is selected and the press
                        // misses it.
                        if (Sel.SelShapeList.Count == 1)
                        {
                            Sel.MShape.isEmptyDrag = true;
                        }
                        startPoint = location;
                        Sel.MShape.IsVisible = true;
                        Sel.SetTmpMoveRect(location, Size.Empty);
                        Sel.MShape.Property.RotateCenter = new SPoint(location.X, location.Y);
                        return;
                    }
                }
            }

            // 鼠标落点在控件上
            if (Sel.SelShapeList.Count == 0 && !Sel.Layer.MasterShapes[idx].IsHide)
            {
                // Reads the live keyboard state rather than modifierKeys and requires exactly
                // Ctrl. Ctrl alone skips adding the shape, while Ctrl+Shift still adds it.
                if (Control.ModifierKeys != Keys.Control)
                {
                    Sel.AddSelect(Sel.Layer.MasterShapes[idx]);
                }

                Sel.UpdateSShapeRect();
                Sel.RefreshSelRectWithInvalid();
                Sel.CurAction = new DragAction(Sel);
                Sel.CurAction.OnMouseDown(location, modifierKeys);
                Sel.MShape.isEmptyDrag = false;
            }
            else
            {
                // Hidden shapes cannot be picked; the press starts a rubber band instead, without
                // moving RotateCenter.
                if (Sel.Layer.MasterShapes[idx].IsHide)
                {
                    startPoint = location;
                    Sel.MShape.IsVisible = true;
                    Sel.SetTmpMoveRect(location, Size.Empty);
                    Sel.MShape.isEmptyDrag = false;
                    return;
                }

                // Pressing on a shape already in the selection drags the whole selection
                // unchanged.
                if (Sel.SelShapeList.Contains(Sel.Layer.MasterShapes[idx]))
                {
                    Sel.CurAction = new DragAction(Sel);
                    Sel.CurAction.OnMouseDown(location, modifierKeys);
                    Sel.MShape.isEmptyDrag = false;
                }
                else
                {
                    Sel.MShape.isEmptyDrag = false;
                    if (Control.ModifierKeys != Keys.Control)
                    {
                        // Without Ctrl the old selection is replaced by the clicked shape.
                        Sel.ClearSelectWithInvalid();
                        Sel.AddSelect(Sel.Layer.MasterShapes[idx]);
                    }

                    Sel.UpdateSShapeRect();
                    Sel.RefreshSelRectWithInvalid();
                    Sel.CurAction = new DragAction(Sel);
                    Sel.CurAction.OnMouseDown(location, modifierKeys);

                }
            }
        }

        public override void OnMouseMove(Point location, Keys modifierKeys)
        {
            //镜像后也不让鼠标移出画框
            //要计算裁剪矩形时，就与画框相交求交集
            Rectangle newRect = RectTool.GetUnsignedRectangle(location, startPoint);
            newRect = RectTool.Reclaim(newRect, Sel.Layer.Cnf.Rect, true);

            // Invalidating before and after the update repaints both the old and the new band
            // area.
            Sel.RefreshMoveRectWithInvalid();
            Sel.MShape.IsVisible = true;
            Sel.SetTmpMoveRect(newRect.Location, newRect.Size);
            Sel.MShape.Property.RotateCenter = new SPoint((int)(newRect.Location.X + newRect.Size.Width * 0.5), (int)(newRect.Location.Y + newRect.Size.Height * 0.5));
            Sel.RefreshMoveRectWithInvalid();
        }

        public override void OnMouseUp(Point location, Keys modifierKeys)
        {
            Rectangle newRect = Rectangle.Empty;
            // The selection test uses this unclipped rectangle, unlike the preview drawn during
            // moves.
            Rectangle moveRect = RectTool.GetUnsignedRectangle(location, startPoint);

            Sel.RefreshMoveRectWithInvalid();

            // The selection is rebuilt from scratch, and hidden shapes are skipped.
            Sel.ClearSelectWithInvalid();
            foreach (var s in Sel.Layer.MasterShapes)
            {
                if (s.IsInRect(moveRect) && !s.IsHide)
                {
                    Sel.AddSelect(s);
                }
            }

            Sel.UpdateSShapeRect();
            Sel.ActionEnd();

            // After ActionEnd the band rectangle is set once more before the selection rect is
            // redrawn and the move rect cleared.
            newRect = RectTool.GetUnsignedRectangle(location, startPoint);
            Sel.MShape.IsVisible = true;
            Sel.SetTmpMoveRect(newRect.Location, newRect.Size);
            Sel.MShape.Property.RotateCenter = new SPoint((int)(newRect.Location.X + newRect.Size.Width * 0.5), (int)(newRect.Location.Y + newRect.Size.Height * 0.5));

            Sel.RefreshSelRectWithInvalid();
            Sel.ClearMoveRectWithInvalid();
        }

        public override void AbortAction()
        {
            // Repaints the band area and clears the move rect before the base abort runs.
            Sel.RefreshMoveRectWithInvalid();
            Sel.ClearMoveRectWithInvalid();
            base.AbortAction();
        }
    }//end class SelectAction
}//end namespace
