/*
 * Drives a mouse rotation of a single selected shape. Mouse-down checks the selection and captures
 * its bounds. Mouse-move previews the angle on a RectShape outline and on the selection's move
 * shape. Mouse-up writes the final angle into a cloned property and applies it to the shape. All
 * three handlers pivot on the selection rectangle captured at mouse-down and share the rectShape
 * preview, which is only created when exactly one shape that can rotate or mirror is selected.
 * GetAngle measures the angle clockwise from straight up around that pivot, after the cursor is
 * reflected for mirrored shapes.
 */
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hmi.OBVITEC.Core.Action
{
    public class RoateAction : ShapeAction
    {
        private DefaultMarker marker;
        private Point initPos;
        /// <summary>
        /// Selection bounds captured at mouse-down; move and up never update it, so its centre is
        /// the pivot for every angle computed during one drag.
        /// </summary>
        private System.Drawing.Rectangle rect = Rectangle.Empty;
        /// <summary>
        /// Preview outline. It stays unset when the press did not qualify, which makes move and up
        /// end the action at once.
        /// </summary>
        protected RectShape rectShape;

        public RoateAction() { }

        /// <summary>
        /// Binds the marker and the selection; every mouse handler dereferences Sel, so this must
        /// run before them.
        /// </summary>
        public void Init(DefaultMarker marker, Selection sel)
        {
            this.marker = marker;
            this.Sel = sel;
        }

        public override void OnMouseDown(Point location, Keys modifierKeys)
        {
            if (Sel.SelShapeList != null)
            {
                var isFix = false;
                // Stops at the first fixed shape, so one fixed shape anywhere in the selection
                // cancels the rotation; an empty list leaves isFix false and falls through without
                // creating a preview.
                for (int i = 0; i < Sel.SelShapeList.Count; i++)
                {
                    isFix = Sel.SelShapeList[i].IsFix;
                    if (isFix)
                    {
                        break;
                    }
                }

                if (isFix)
                {
                    Sel.ActionEnd();
                    return;
                }
            }
            else
            {
                Sel.ActionEnd();
                return;
            }

            initPos = location;
            rect = this.Sel.SShape.Rect;
            // The move shape starts visible; the single-shape branch below hides it again.
            Sel.MShape.IsVisible = true;

            if (Sel.SelShapeList != null && Sel.SelShapeList.Count == 1)
            {
                if (Sel.SelShapeList[0].EnableRoate() || Sel.SelShapeList[0].EnableMirror())
                {
                    // The pivot is the centre of the shape's Rect: Rect (10,20,50,30) gives
                    // (35,35), and the int cast drops half pixels.
                    Sel.MShape.Property.RotateCenter = new SPoint
                    (
                        (int)(Sel.SelShapeList[0].Rect.X + Sel.SelShapeList[0].Rect.Width * 0.5),
                        (int)(Sel.SelShapeList[0].Rect.Y + Sel.SelShapeList[0].Rect.Height * 0.5)
                    );
                    Sel.MShape.IsVisible = false;
                    Sel.SetTmpMoveRect(Sel.SShape.Position, Sel.SShape.Size);
                    Sel.MShape.Property.RotateAngle = Sel.SelShapeList[0].Property.RotateAngle;
                    // The preview copies the shape's rect, current angle and mirror state, drawn 1
                    // pixel wide in dark orange, and is attached to the selection by BeginDraw.
                    rectShape = new RectShape(Sel.SelShapeList[0].Rect, 1, Color.DarkOrange,
                        Sel.SelShapeList[0].EnableRoate(), Sel.SelShapeList[0].Property.RotateAngle,
                        Sel.SelShapeList[0].EnableMirror(), Sel.SelShapeList[0].Property.MirrorState);
                    rectShape.BeginDraw(Sel);
                }
            }
        }

        public override void OnMouseMove(Point location, Keys modifierKeys)
        {
            if (rectShape == null)
            {
                Sel.ActionEnd();
                return;
            }

            // An empty selection removes the preview and ends the action.
            if (Sel.SelShapeList.Count <= 0)
            {
                rectShape.EndDraw(Sel);
                Sel.ActionEnd();
                return;
            }

            var p = location;
            //控件作镜像处理时。旋转按钮的原点必须对称。
            if (Sel.SelShapeList != null && Sel.SelShapeList.Count == 1 && Sel.SelShapeList[0].EnableMirror())
            {
                // Reflects the cursor through the centre of OutRect along each mirrored axis. p.X
                // becomes 2*mp.X - p.X, so with mp.X = 100 a cursor at 130 is treated as 70.
                // Unknown mirror states leave p untouched.
                var mp = new Point((int)(Sel.SelShapeList[0].OutRect.X + 0.5 * Sel.SelShapeList[0].OutRect.Width),
                     (int)(Sel.SelShapeList[0].OutRect.Y + 0.5 * Sel.SelShapeList[0].OutRect.Height));
                switch (Sel.SelShapeList[0].Property.MirrorState)
                {
                    case (int)MirrorTypeState.LRMirror:
                        p.X = p.X + (mp.X - p.X) * 2;
                        p.Y = p.Y;
                        break;
                    case (int)MirrorTypeState.LRUDMirror:
                        p.X = p.X + (mp.X - p.X) * 2;
                        p.Y = p.Y + (mp.Y - p.Y) * 2;
                        break;
                    case (int)MirrorTypeState.UDMirror:
                        p.X = p.X;
                        p.Y = p.Y + (mp.Y - p.Y) * 2;
                        break;
                    default:

                        break;
                }
            }

            // The reference point sits 30 pixels above the rect centre, so 0 degrees is straight
            // up. A cursor to the right gives 90, stored as 360 - 90 = 270; a cursor to the left
            // gives 270, stored as 90.
            var angle = GetAngle(new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2 - 30)
            , new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2), p);
            if (Sel.SelShapeList != null && Sel.SelShapeList.Count == 1 && Sel.SelShapeList[0].EnableRoate())
            {
                Sel.MShape.Property.RotateCenter = new SPoint
                (
                    (int)(Sel.SelShapeList[0].Rect.X + Sel.SelShapeList[0].Rect.Width * 0.5),
                    (int)(Sel.SelShapeList[0].Rect.Y + Sel.SelShapeList[0].Rect.Height * 0.5)
                );
                Sel.MShape.IsVisible = false;
                Sel.MShape.Property.RotateAngle = (float)(360 - (angle));
                rectShape.UpdateRoateAngle((float)(360 - (angle)));
            }

            //更新镜像按钮的状态，为了控件模板的那个prperty模块，将其专门设置为不可见。为了不影响mshape的状态。
            if (Sel.SelShapeList != null && Sel.SelShapeList.Count == 1 && Sel.SelShapeList[0].EnableMirror())
            {
                Sel.MShape.IsVisible = false;
                rectShape.UpdateMirrorStatus(Sel.SelShapeList[0].Property.MirrorState);
            }

            rectShape.Refresh(Sel);
            Sel.DrawTool.Invalidate(Sel.InvalidateTmpMoveRect);

            //主要是处理再控件旋转操作时，界面刷新的问题。
            int width = (int)Math.Ceiling(Math.Sqrt(Math.Pow(rect.Width, 2) + Math.Pow(rect.Height, 2)));
            int height = width;
            Rectangle rect2 = new Rectangle((int)(rect.X + 0.5 * rect.Width - 0.5 * width), (int)(rect.Y + 0.5 * rect.Height - 0.5 * height), width, height);
            rect2.Inflate(30, 30);
            // The selection rect is redrawn and recomputed before the enlarged area and then all
            // shapes are invalidated.
            Sel.RefreshSelRectWithShapesInvalid();

            Sel.UpdateSShapeRect();
            Sel.DrawTool.InvalidateShapes(rect2);
            Sel.DrawTool.InvalidateAllShapes();
        }

        public override void OnMouseUp(Point location, Keys modifierKeys)
        {
            if (rectShape == null)
            {
                Sel.ActionEnd();
                return;
            }

            if (Sel.SelShapeList.Count <= 0)
            {
                rectShape.EndDraw(Sel);
                Sel.ActionEnd();
                return;
            }

            // The preview is removed before the final angle is computed and applied.
            rectShape.EndDraw(Sel);
            var p = location;
            //控件作镜像处理时。旋转按钮的原点必须对称。
            if (Sel.SelShapeList != null && Sel.SelShapeList.Count == 1 && Sel.SelShapeList[0].EnableMirror())
            {
                var mp = new Point((int)(Sel.SelShapeList[0].OutRect.X + 0.5 * Sel.SelShapeList[0].OutRect.Width),
                    (int)(Sel.SelShapeList[0].OutRect.Y + 0.5 * Sel.SelShapeList[0].OutRect.Height));
                switch (Sel.SelShapeList[0].Property.MirrorState)
                {
                    case (int)MirrorTypeState.LRMirror:
                        p.X = p.X + (mp.X - p.X) * 2;
                        p.Y = p.Y;
                        break;
                    case (int)MirrorTypeState.LRUDMirror:
                        p.X = p.X + (mp.X - p.X) * 2;
                        p.Y = p.Y + (mp.Y - p.Y) * 2;
                        break;
                    case (int)MirrorTypeState.UDMirror:
                        p.X = p.X;
                        p.Y = p.Y + (mp.Y - p.Y) * 2;
                        break;
                    default:

                        break;
                }
            }

            var angle = GetAngle(new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2 - 30)
                , new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2), p);

            // The new angle goes onto a deep copy that is passed to UpdateRoate, not onto the live
            // property. When rotation is disabled the copy keeps the old angle, so mirror-only
            // shapes still go through UpdateRoate and OnRoate.
            var newProp = ObjectClone.DeepClone(Sel.SelShapeList[0].Property);
            Sel.MShape.IsVisible = false;
            if (Sel.SelShapeList[0].EnableRoate())
            {
                newProp.RotateAngle = (float)(360 - (angle));
            }
            Sel.SelShapeList[0].UpdateRoate(newProp);
            Sel.SelShapeList[0].OnRoate();

            //主要是处理再控件旋转操作时，界面刷新的问题。
            int width = (int)Math.Ceiling(Math.Sqrt(Math.Pow(rect.Width, 2) + Math.Pow(rect.Height, 2)));
            int height = width;
            Rectangle rect2 = new Rectangle((int)(rect.X + 0.5 * rect.Width - 0.5 * width), (int)(rect.Y + 0.5 * rect.Height - 0.5 * height), width, height);
            rect2.Inflate(30, 30);

            Sel.RefreshSelRectWithShapesInvalid();
            Sel.UpdateSShapeRect();
            Sel.DrawTool.InvalidateShapes(rect2);

            Sel.ActionEnd();
        }

        /// <summary>
        /// Returns the angle in degrees swept from first to second around cen. Acos of the
        /// normalised dot product gives 0 to 180, and a negative cross product (screen y grows
        /// downward) turns it into 360 minus that. If either vector has zero length, for example
        /// when the cursor sits on the centre, it returns -1, which the callers turn into 361.
        /// </summary>
        private double GetAngle(Point first, Point cen, Point second)
        {
            double x1 = (first.X - cen.X);
            double x2;
            double y1 = (first.Y - cen.Y);
            x2 = (second.X - cen.X);
            double y2 = (second.Y - cen.Y);
            double d1 = Math.Sqrt(x1 * x1 + y1 * y1);
            double d2 = Math.Sqrt(x2 * x2 + y2 * y2);
            double dot = x1 * x2 + y1 * y2;
            double d1d2 = d1 * d2;
            if (d1d2 == 0)
            {
                return -1;
            }
            else
            {
                var rv2 = (x1 * y2 - x2 * y1) < 0;
                double radians = Math.Acos(dot / d1d2);
                return rv2 ? (360 - (radians * 180 / Math.PI)) : (radians * 180 / Math.PI);
            }
        }

        /// <summary>
        /// Removes the preview and clears the move rectangle before ending; without a preview it
        /// only ends the action.
        /// </summary>
        public override void AbortAction()
        {
            if (rectShape == null)
            {
                Sel.ActionEnd();
                return;
            }

            rectShape.EndDraw(Sel);
            if (this.Sel != null)
            {
                this.Sel.ClearMoveRectWithInvalid();
                Sel.ActionEnd();
            }
        }
    }//end class RoateAction
}//end namespace
