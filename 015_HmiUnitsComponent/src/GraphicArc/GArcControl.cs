/*
 * Implements the editor control for an elliptical arc or sector shape. A GArc model holds the
 * centre, the semi-axes LengthA and LengthB, a start angle, an end angle stored in SweepAngle, and
 * the two endpoints PtSE[0] and PtSE[1]. The endpoints are kept in step with the first and last
 * attach points, and relationAP decides which endpoint is attach point 0. A handle drag goes
 * through MoveAttachPoint in stages: status 0 deep-clones the model, status 1 edits only that
 * clone (drawn as a dashed preview), and other statuses write to the real model and re-sync the
 * attach points. Resize, move and group handlers shift or scale the centre and endpoints and then
 * push them back into the attach points; isUpdateProperty turns those adjustments off while a
 * property dialog result or a size change marked by SizeChangeStart is being applied.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Graphic;
using Hmi.UI;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Events;
using Hmi.OBVITEC.Core.Extend;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Tool;
using DotNet.Utilities;

namespace Hmi.Units.Component.GraphicArc
{
    /// <summary>
    /// Registered under the "GArcControl" key with UnitDefCtrlConfig as its default-config type,
    /// and marked serializable so the control can be stored with a project.
    /// </summary>
    [Serializable]
    [ControlDefConfigAttribute("GArcControl", typeof(GArcControl), typeof(UnitDefCtrlConfig))]
    public class GArcControl : BaseSelectedControl, IShapeEventHandler, IPointsNeedToHandle
    {
        /// <summary>
        /// Static, so every arc control shares one default config; the size constructor reads its
        /// Size when it gets an empty size, and GetConfig returns it.
        /// </summary>
        public static UnitDefCtrlConfig Config;

        /// <summary>
        /// Working copy of the model during a handle drag. It is created at status 0, edited at
        /// status 1, drawn as the dashed preview in Draw(IntPtr), and cleared when a drag is
        /// committed or RefreshAndSetCloneNull runs. Drawing and refresh-area logic treat null as
        /// "no drag in progress".
        /// </summary>
        private GArc unitClone;

        /// <summary>
        /// Returns the same GArc instance that Property exposes, so the display-property path and
        /// the property path edit one object.
        /// </summary>
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        /// <summary>
        /// The base class reads and writes geometry through this property; it is backed directly by
        /// uintConfig.
        /// </summary>
        public override BaseProperty Property
        {
            get
            {
                return uintConfig;
            }
            set
            {
                // The "as" cast means that assigning any BaseProperty that is not a GArc leaves
                // uintConfig null.
                uintConfig = value as GArc;
            }
        }

        #region overried method
        /// <summary>
        /// Hands back the static per-type default config instead of any per-instance data.
        /// </summary>
        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }
        /// <summary>
        /// Lets HmiRenderHelper draw the shape, then lets the base class draw its own overlays on
        /// top.
        /// </summary>
        public override void Draw(Graphics g)
        {
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        /// <summary>
        /// Besides the normal render, draws the in-progress drag preview straight onto the device
        /// context, using the same rotation and mirror transform the shape has.
        /// </summary>
        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            if (!IsHide)
            {
                // A temporary Graphics wraps the device context. It is disposed at the end of this
                // block, after its state has been restored.
                Graphics graphics = Graphics.FromHdc(hdc);

                // The state is saved so the rotate and mirror transform set below does not leak
                // into later drawing on the same context.
                GraphicsState state = graphics.Save();
                Matrix matrix = graphics.Transform;

                // Rotation applies only when rotation is enabled for this control and the angle is
                // strictly between 0 and 360. Both 0 and 360 mean no rotation.
                if (this.EnableRoate())
                {
                    if (this.Property.RotateAngle > 0 && this.Property.RotateAngle < 360)
                    {
                        // The rotation is 360 minus the stored angle, which turns the stored angle
                        // the other way in screen coordinates. The pivot is the centre of Position
                        // and Size; for example, Position (100,40) with Size 60x20 rotates about
                        // (130,50).
                        matrix.RotateAt(
                            360 - this.Property.RotateAngle,
                            new PointF(this.Property.Position.X + this.Property.Size.Width / 2, this.Property.Position.Y + this.Property.Size.Height / 2));
                    }
                }

                // MirrorState 0 leaves the matrix unchanged. States 1 to 3 reflect the drawing
                // about the centre of Rect horizontally, both ways, or vertically.
                if (this.EnableMirror())
                {
                    switch (this.uintConfig.MirrorState)
                    {
                        case 0:
                            break;
                        case 1:
                            // Scaling by -1 and then translating by 2*X+W maps x to 2*X+W-x. With
                            // Rect.X=100 and Width=50, x=100 lands at 150 and x=150 lands at 100,
                            // so the shape stays inside its own rectangle.
                            matrix.Scale(-1f, 1f, MatrixOrder.Append);
                            matrix.Translate(2 * this.Rect.X + this.Rect.Width, 1f, MatrixOrder.Append);
                            break;
                        case 2:
                            // Flips both axes. The translation 2*X+W, 2*Y+H keeps each reflected
                            // point inside Rect, the same way as in the one-axis cases.
                            matrix.Scale(-1f, -1f, MatrixOrder.Append);
                            matrix.Translate(2 * this.Rect.X + this.Rect.Width, (2 * this.Rect.Y + this.Rect.Height), MatrixOrder.Append);
                            break;
                        case 3:
                            // Vertical reflection only: y becomes 2*Y+H-y, and x keeps its sign.
                            matrix.Scale(1f, -1f, MatrixOrder.Append);
                            matrix.Translate(1f, 2 * this.Rect.Y + this.Rect.Height, MatrixOrder.Append);
                            break;
                    }
                }

                graphics.Transform = matrix;

                // The dashed preview is drawn only while a drag is in progress, meaning the last
                // MoveAttachPoint call used status 1 and a clone exists.
                if (status == 1 && unitClone != null)
                {
                    // A 1-pixel black pen with a 2-on, 2-off dash pattern makes the preview look
                    // different from the committed shape.
                    Pen pen = new Pen(Color.Black, 1);
                    pen.DashStyle = DashStyle.Custom;
                    pen.DashPattern = new float[] { 2, 2 };

                    double sA = unitClone.StartAngle;
                    double sW = unitClone.SweepAngle;

                    Point p = new Point(unitClone.CenterPoint.X, unitClone.CenterPoint.Y);

                    int startA = 0;
                    int sweepA = 0;
                    // The model measures angles counter-clockwise, while GDI+ sweeps clockwise, so
                    // the arc is drawn from the end angle back to the start. With start 0 and end
                    // 90, startA=270 and sweepA=90. In the else branch, start 300 and end 30 give
                    // startA=330 and sweepA=|360-270|=90, which is the 90 degrees that wrap past
                    // zero.
                    if (sA < sW)
                    {
                        startA = (int)(360 - sW);
                        sweepA = (int)Math.Abs(sW - sA);
                    }
                    else
                    {
                        // Same start as the branch above; only the sweep changes, to cover the
                        // wrap through 0 degrees.
                        startA = (int)(360 - sW);
                        sweepA = (int)Math.Abs(360 - Math.Abs(sW - sA));
                    }
                    // Both shapes share one bounding box: the full ellipse centred on CenterPoint,
                    // with half-width LengthA and half-height LengthB. IsSector only chooses
                    // between a pie with radii and a plain arc.
                    if (unitClone.IsSector)
                    {
                        graphics.DrawPie(pen, new Rectangle(p.X - unitClone.LengthA, p.Y - unitClone.LengthB, unitClone.LengthA * 2, unitClone.LengthB * 2), startA, sweepA);
                    }
                    else
                    {
                        graphics.DrawArc(pen, new Rectangle(p.X - unitClone.LengthA, p.Y - unitClone.LengthB, unitClone.LengthA * 2, unitClone.LengthB * 2), startA, sweepA);
                    }
                }

                // Restoring before Dispose brings back the saved transform. After that the base
                // class draws using the device context alone.
                graphics.Restore(state);
                graphics.Dispose();
            }
            base.Draw(hdc);
        }

        /// <summary>
        /// Handle markers. Each endpoint in PtSE gets a red 6x6 dot centred on it, and each attach
        /// point gets a smaller yellow 4x4 dot.
        /// </summary>
        public void DrawAttachDot(Graphics g)
        {
            foreach (var point in uintConfig.PtSE)
            {
                g.FillEllipse(new SolidBrush(Color.Red), new Rectangle((int)(point.X - 3), (int)(point.Y - 3), 6, 6));
            }

            // Attach points are read through Property, which is the same GArc as uintConfig, so
            // their dots match the endpoint dots when the two are in sync.
            foreach (var item in Property.AttachPointList)
            {
                g.FillEllipse(new SolidBrush(Color.Yellow), new Rectangle(item.Position.X - 2, item.Position.Y - 2, 4, 4));
            }
        }

        #endregion

        /// <summary>
        /// The live model of this control. Every geometry handler changes it in place, and
        /// ShowPropertyDialog hands a deep clone of it to the dialog.
        /// </summary>
        private GArc uintConfig = new GArc();
        /// <summary>
        /// Only 0 and 1 are used. With 0, PtSE[0] (start angle) is attach point 0 and PtSE[1] (end
        /// angle) is the last attach point. With 1 the pairing is swapped.
        /// InitCirclePartByStartAndSweepPoints sets it from the drawing direction.
        /// </summary>
        public int relationAP = 0;
        /// <summary>
        /// Holds the status of the most recent MoveAttachPoint call. Draw(IntPtr) reads it to
        /// decide whether to show the drag preview, and it starts at 2, the commit status.
        /// </summary>
        private int status = 2;

        /// <summary>
        /// While true, OnResized and OnPositionChanged skip their endpoint, centre and attach-point
        /// adjustments. The caller is expected to set the geometry itself, as ShowPropertyDialog
        /// does.
        /// </summary>
        public bool isUpdateProperty = false;

        public GArcControl()
        { }

        /// <summary>
        /// An empty size falls back to the shared Config size, but only when Config has been set.
        /// The resulting control size is then copied into the model's Width and Height.
        /// </summary>
        public GArcControl(Size size)
            : base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty)
                {
                    Size = Config.Size;
                }
            }

            uintConfig.Width = Size.Width;
            uintConfig.Height = Size.Height;
        }

        #region Draging
        /// <summary>
        /// Ends the suppression started by SizeChangeStart, so later resizes recompute the arc
        /// again.
        /// </summary>
        public override void SizeChangeEnd(int flag = 0)
        {
            isUpdateProperty = false;
        }
        /// <summary>
        /// Only flag 0 suppresses geometry recomputation for the coming size change; any other flag
        /// leaves it active.
        /// </summary>
        public override void SizeChangeStart(int flag = 0)
        {
            isUpdateProperty = flag == 0;
        }
        #endregion


        /// <summary>
        /// Overload that receives the property as it was before the drag. On status 4 it copies the
        /// old size, position, attach points, endpoints, centre, semi-axes and both angles back,
        /// which undoes the drag. It always returns false.
        /// </summary>
        public override bool MoveAttachPoint(int index, Point newPt, int status, BaseProperty old)
        {
            PartHelper.LimitRange(ref newPt, 0);
            // Both the base attach-point lists and the arc-specific fields must be copied back;
            // restoring only one set would leave the endpoints and attach points out of step.
            if (status == 4)
            {
                this.Property.Size = old.Size;
                this.Property.Position = old.Position;
                this.Property.AttachPointList = old.AttachPointList;
                this.Property.ApCalculatorList = old.ApCalculatorList;

                (this.Property as GArc).PtSE = (old as GArc).PtSE;
                (this.Property as GArc).CenterPoint = (old as GArc).CenterPoint;
                (this.Property as GArc).LengthA = (old as GArc).LengthA;
                (this.Property as GArc).LengthB = (old as GArc).LengthB;
                (this.Property as GArc).StartAngle = (old as GArc).StartAngle;
                (this.Property as GArc).SweepAngle = (old as GArc).SweepAngle;
            }
            // The rotation pivot is kept at the centre of the model's X, Y, Width and Height after
            // any change. For example, X=10, Y=20, 40x30 gives (30,35).
            uintConfig.RotateCenter = new SPoint((int)(uintConfig.X + uintConfig.Width * 0.5), (int)(uintConfig.Y + uintConfig.Height * 0.5));
            return false;
        }
        /// <summary>
        /// Main handle-drag entry. It maps the pointer from screen space back into unrotated,
        /// unmirrored shape space, then acts on status: 4 re-renders, 3 re-syncs the attach points,
        /// 0 starts a preview clone, 1 edits the clone, and any other value commits to the real
        /// model. It returns true only when a commit succeeds.
        /// </summary>
        public override bool MoveAttachPoint(int index, Point newPt, int status = 2)
        {
            // Without two endpoints there is nothing to drag, for example before SClick has built
            // the arc.
            if (uintConfig.PtSE == null || uintConfig.PtSE.Length == 0)
                return false;
            PartHelper.LimitRange(ref newPt, 0);
            // Stored before any branch runs, so a status of 1 turns on the dashed preview in
            // Draw(IntPtr) even when the clone is not updated in this call.
            this.status = status;

            // The mirror is undone first, by reflecting the pointer about the centre of OutRect
            // with the same axis choice as the draw transform. The angle math below then works in
            // unmirrored coordinates.
            if (this.EnableMirror())
            {
                Point oriRectPoint = new Point(
                    (int)(OutRect.X + 0.5 * OutRect.Width),
                    (int)(OutRect.Y + 0.5 * OutRect.Height));

                switch (this.Property.MirrorState)
                {
                    case 0:
                        break;
                    case 1:
                        // x becomes 2*cx - x. With a centre x of 125, a pointer at 140 maps to 140
                        // + (125-140)*2 = 110.
                        newPt.X = newPt.X + (oriRectPoint.X - newPt.X) * 2;
                        newPt.Y = newPt.Y;
                        break;
                    case 2:
                        newPt.X = newPt.X + (oriRectPoint.X - newPt.X) * 2;
                        newPt.Y = newPt.Y + (oriRectPoint.Y - newPt.Y) * 2;
                        break;
                    case 3:
                        newPt.X = newPt.X;
                        newPt.Y = newPt.Y + (oriRectPoint.Y - newPt.Y) * 2;
                        break;
                }
            }

            // The rotation is then undone by turning the point by 360 minus the angle about
            // OutRect. Only angles strictly between 0 and 360 are handled.
            if (this.EnableRoate())
            {
                if (this.Property.RotateAngle > 0 && this.Property.RotateAngle < 360)
                {
                    newPt = RectTool.GetRotatePoint(OutRect, newPt, 360 - this.Property.RotateAngle);
                }
            }

            // Status 4 only re-renders and resets the pivot; the geometry is left as it is and the
            // result is false.
            if (status == 4)
            {
                this.UpdateRender();
                uintConfig.RotateCenter = new SPoint((int)(uintConfig.X + uintConfig.Width * 0.5), (int)(uintConfig.Y + uintConfig.Height * 0.5));
                return false;
            }
            else if (status == 3)
            {
                // Status 3 pushes the current endpoints into the attach points, following
                // relationAP, without changing any angle.
                this.MoveAttachPoint(relationAP == 0 ? 0 : 1, uintConfig.PtSE[0].X, uintConfig.PtSE[0].Y, 2);
                this.MoveAttachPoint(relationAP == 1 ? 0 : 1, uintConfig.PtSE[1].X, uintConfig.PtSE[1].Y, 2);
                this.RefreshAPPos(3);
                uintConfig.RotateCenter = new SPoint((int)(uintConfig.X + uintConfig.Width * 0.5), (int)(uintConfig.Y + uintConfig.Height * 0.5));
                return false;
            }
            else
            {
                // Drag start: the deep clone gives status 1 a copy to edit, so the committed model
                // does not change until a later commit call.
                if (status == 0)
                {
                    unitClone = ObjectClone.DeepClone<GArc>(uintConfig);
                }
                else if (status == 1)
                {
                    // Preview update. Only the clone changes; if no clone exists, for example
                    // because status 0 was skipped, the call does nothing and still returns true.
                    if (unitClone != null)
                    {
                        // The pointer angle around the clone's centre is in radians. Dividing by
                        // the radians-per-degree factor below turns it into the whole degrees
                        // stored on the model.
                        double angleFromCenter = APTranslate.CalculateAngleOfPointByCenterPoint(newPt, unitClone.CenterPoint.X, unitClone.CenterPoint.Y);
                        // The last attach point is PtSE[1] (end angle) when relationAP is 0, and
                        // PtSE[0] (start angle) when relationAP is 1. The endpoint is snapped onto
                        // the ellipse at the pointer's angle.
                        if (index == GetAttachPointCount() - 1)
                        {
                            double lastPtX = APTranslate.CalculatePointOfByArcX(unitClone.CenterPoint.X, unitClone.CenterPoint.Y, unitClone.LengthA, unitClone.LengthB, angleFromCenter, true);
                            double lastPtY = APTranslate.CalculatePointOfByArcY(unitClone.CenterPoint.X, unitClone.CenterPoint.Y, unitClone.LengthA, unitClone.LengthB, angleFromCenter, true);

                            switch (relationAP)
                            {
                                case 0:
                                    // Conversion example: an angle of 1.5708 radians gives 90
                                    // degrees, and the int cast truncates 89.9 to 89.
                                    unitClone.SweepAngle = (int)(angleFromCenter * 1 / (0.017453292519943295));
                                    unitClone.PtSE[1] = new SinglePointD(lastPtX, lastPtY);
                                    unitClone.PtSE[0] = unitClone.PtSE[0];
                                    break;
                                case 1:
                                    unitClone.StartAngle = (int)(angleFromCenter * 1 / (0.017453292519943295));
                                    unitClone.PtSE[0] = new SinglePointD(lastPtX, lastPtY);
                                    unitClone.PtSE[1] = unitClone.PtSE[1];
                                    break;
                                default:
                                    return false;
                            }

                        }
                        else if (index == 0)
                        {
                            // For attach point 0 the snapped position is computed on the committed
                            // model's ellipse, while the angle comes from the clone's centre.
                            double lastPtX = APTranslate.CalculatePointOfByArcX(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, angleFromCenter, true);
                            double lastPtY = APTranslate.CalculatePointOfByArcY(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, angleFromCenter, true);

                            switch (relationAP)
                            {
                                case 0:
                                    unitClone.StartAngle = (int)(angleFromCenter / (0.017453292519943295));
                                    unitClone.PtSE[0] = new SinglePointD(lastPtX, lastPtY);
                                    unitClone.PtSE[1] = unitClone.PtSE[1];
                                    break;
                                case 1:
                                    unitClone.SweepAngle = (int)(angleFromCenter / (0.017453292519943295));
                                    unitClone.PtSE[1] = new SinglePointD(lastPtX, lastPtY);
                                    unitClone.PtSE[0] = unitClone.PtSE[0];
                                    break;
                                default:
                                    return false;
                            }
                        }
                    }
                }
                else
                {
                    // Commit path. The clone is dropped first, which stops the preview, and the
                    // real model is edited directly.
                    unitClone = null;
                    // Same angle computation as the preview, but around the committed centre.
                    double angleFromCenter = APTranslate.CalculateAngleOfPointByCenterPoint(newPt, uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y);
                    if (index == GetAttachPointCount() - 1)
                    {
                        double lastPtX = APTranslate.CalculatePointOfByArcX(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, angleFromCenter, true);
                        double lastPtY = APTranslate.CalculatePointOfByArcY(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, angleFromCenter, true);

                        switch (relationAP)
                        {
                            case 0:
                                uintConfig.SweepAngle = (angleFromCenter * 1 / (0.017453292519943295));
                                uintConfig.PtSE[1] = new SinglePointD(lastPtX, lastPtY);
                                uintConfig.PtSE[0] = uintConfig.PtSE[0];

                                // The start and end angles must not coincide, and a start of 360
                                // with an end of 0 counts as coinciding, because either would
                                // leave an empty or ambiguous arc. The end angle moves forward one
                                // degree and the endpoint is recomputed from degrees, which is why
                                // the last argument is false.
                                if (uintConfig.SweepAngle == uintConfig.StartAngle || (uintConfig.StartAngle == 360 && uintConfig.SweepAngle == 0))
                                {
                                    // Wraps past 360. An end of 360 with a start of 360 becomes
                                    // 361-360 = 1, while an end of 90 becomes 91.
                                    uintConfig.SweepAngle = uintConfig.SweepAngle + 1 <= 360 ? uintConfig.SweepAngle + 1 : uintConfig.SweepAngle + 1 - 360;
                                    lastPtX = APTranslate.CalculatePointOfByArcX(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, uintConfig.SweepAngle, false);
                                    lastPtY = APTranslate.CalculatePointOfByArcY(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, uintConfig.SweepAngle, false);
                                    uintConfig.PtSE[1] = new SinglePointD(lastPtX, lastPtY);
                                    uintConfig.PtSE[0] = uintConfig.PtSE[0];
                                }
                                // The bounds are recomputed before syncing the attach points,
                                // because RefreshRect can move the endpoints to keep the shape
                                // inside the canvas.
                                RefreshRect(uintConfig);

                                // With relationAP 0, attach point 0 follows the start endpoint and
                                // attach point 1 follows the end endpoint.
                                this.MoveAttachPoint(0, uintConfig.PtSE[0].X, uintConfig.PtSE[0].Y, 2);
                                this.MoveAttachPoint(1, uintConfig.PtSE[1].X, uintConfig.PtSE[1].Y, 2);
                                break;
                            case 1:
                                // With relationAP 1, the last attach point drives the start angle,
                                // and the end angle is left as it is.
                                uintConfig.StartAngle = (angleFromCenter * 1 / (0.017453292519943295));
                                uintConfig.PtSE[0] = new SinglePointD(lastPtX, lastPtY);
                                uintConfig.PtSE[1] = uintConfig.PtSE[1];

                                if (uintConfig.SweepAngle == uintConfig.StartAngle || (uintConfig.StartAngle == 360 && uintConfig.SweepAngle == 0))
                                {
                                    uintConfig.StartAngle = uintConfig.StartAngle + 1 <= 360 ? uintConfig.StartAngle + 1 : uintConfig.StartAngle + 1 - 360;
                                    lastPtX = APTranslate.CalculatePointOfByArcX(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, uintConfig.StartAngle, false);
                                    lastPtY = APTranslate.CalculatePointOfByArcY(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, uintConfig.StartAngle, false);
                                    uintConfig.PtSE[0] = new SinglePointD(lastPtX, lastPtY);
                                    uintConfig.PtSE[1] = uintConfig.PtSE[1];
                                }
                                RefreshRect(uintConfig);

                                // Attach point 0 follows PtSE[1] and attach point 1 follows
                                // PtSE[0], matching relationAP 1.
                                this.MoveAttachPoint(0, uintConfig.PtSE[1].X, uintConfig.PtSE[1].Y, 2);
                                this.MoveAttachPoint(1, uintConfig.PtSE[0].X, uintConfig.PtSE[0].Y, 2);
                                break;
                            default:
                                uintConfig.RotateCenter = new SPoint((int)(uintConfig.X + uintConfig.Width * 0.5), (int)(uintConfig.Y + uintConfig.Height * 0.5));
                                return false;
                        }
                    }
                    else if (index == 0)
                    {
                        double lastPtX = APTranslate.CalculatePointOfByArcX(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, angleFromCenter, true);
                        double lastPtY = APTranslate.CalculatePointOfByArcY(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, angleFromCenter, true);

                        switch (relationAP)
                        {
                            case 0:
                                // Dragging attach point 0 with relationAP 0 moves the start angle,
                                // truncated to whole degrees.
                                uintConfig.StartAngle = (int)(angleFromCenter * 1 / (0.017453292519943295));
                                uintConfig.PtSE[0] = new SinglePointD(lastPtX, lastPtY);
                                uintConfig.PtSE[1] = uintConfig.PtSE[1];

                                if (uintConfig.SweepAngle == uintConfig.StartAngle || (uintConfig.StartAngle == 360 && uintConfig.SweepAngle == 0))
                                {
                                    uintConfig.StartAngle = uintConfig.StartAngle + 1 <= 360 ? uintConfig.StartAngle + 1 : uintConfig.StartAngle + 1 - 360;
                                    lastPtX = APTranslate.CalculatePointOfByArcX(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, uintConfig.StartAngle, false);
                                    lastPtY = APTranslate.CalculatePointOfByArcY(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, uintConfig.StartAngle, false);
                                    uintConfig.PtSE[0] = new SinglePointD(lastPtX, lastPtY);
                                    uintConfig.PtSE[0] = new SinglePointD(lastPtX, lastPtY);
                                    uintConfig.PtSE[1] = uintConfig.PtSE[1];
                                }
                                RefreshRect(uintConfig);

                                // Attach point 1 is set before attach point 0, but each receives
                                // the same endpoint as in the other relationAP 0 branches.
                                this.MoveAttachPoint(1, uintConfig.PtSE[1].X, uintConfig.PtSE[1].Y, 2);
                                this.MoveAttachPoint(0, uintConfig.PtSE[0].X, uintConfig.PtSE[0].Y, 2);
                                break;
                            case 1:
                                uintConfig.SweepAngle = (int)(angleFromCenter * 1 / (0.017453292519943295));
                                uintConfig.PtSE[1] = new SinglePointD(lastPtX, lastPtY);
                                uintConfig.PtSE[0] = uintConfig.PtSE[0];

                                if (uintConfig.SweepAngle == uintConfig.StartAngle || (uintConfig.StartAngle == 360 && uintConfig.SweepAngle == 0))
                                {
                                    uintConfig.SweepAngle = uintConfig.SweepAngle + 1 <= 360 ? uintConfig.SweepAngle + 1 : uintConfig.SweepAngle + 1 - 360;
                                    lastPtX = APTranslate.CalculatePointOfByArcX(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, uintConfig.SweepAngle, false);
                                    lastPtY = APTranslate.CalculatePointOfByArcY(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, uintConfig.SweepAngle, false);
                                    uintConfig.PtSE[1] = new SinglePointD(lastPtX, lastPtY);
                                    uintConfig.PtSE[0] = uintConfig.PtSE[0];
                                }
                                RefreshRect(uintConfig);

                                // relationAP 1 with attach point 0: PtSE[0] goes to attach point 1
                                // and PtSE[1] goes to attach point 0.
                                this.MoveAttachPoint(1, uintConfig.PtSE[0].X, uintConfig.PtSE[0].Y, 2);
                                this.MoveAttachPoint(0, uintConfig.PtSE[1].X, uintConfig.PtSE[1].Y, 2);
                                break;
                            default:
                                uintConfig.RotateCenter = new SPoint((int)(uintConfig.X + uintConfig.Width * 0.5), (int)(uintConfig.Y + uintConfig.Height * 0.5));
                                return false;
                        }
                    }
                    else
                    {
                        // Attach points that are neither first nor last do not change the arc;
                        // only the pivot is refreshed, and the result is false.
                        uintConfig.RotateCenter = new SPoint((int)(uintConfig.X + uintConfig.Width * 0.5), (int)(uintConfig.Y + uintConfig.Height * 0.5));
                        return false;
                    }
                    // After a commit, attach-point positions are refreshed, the shape re-renders,
                    // and the pivot is moved to the new bounds centre.
                    this.RefreshAPPos(3);
                    this.UpdateRender();
                    uintConfig.RotateCenter = new SPoint((int)(uintConfig.X + uintConfig.Width * 0.5), (int)(uintConfig.Y + uintConfig.Height * 0.5));
                }

                // True tells the caller a commit actually changed the arc. The status 0 and 1
                // paths also reach this point.
                return true;
            }
        }

        /// <summary>
        /// Area to repaint during or after a drag. With no clone it is the full ellipse box of the
        /// live model. With a clone it also covers the preview, inflated by 10 pixels so the dashed
        /// outline and handles are fully erased.
        /// </summary>
        public override Rectangle CaculateRectToRefreshForAttach()
        {
            // The box of the whole ellipse, not just the arc, so it contains every point the arc
            // can pass through. For example, centre (100,100) with semi-axes 40 and 20 gives
            // (60,80,80,40).
            Rectangle rectCur = new Rectangle(
                    uintConfig.CenterPoint.X - uintConfig.LengthA,
                    uintConfig.CenterPoint.Y - uintConfig.LengthB,
                    uintConfig.LengthA * 2,
                    uintConfig.LengthB * 2);
            if (unitClone != null)
            {
                // The tight bounds of the preview arc alone, taking into account its angles,
                // endpoints and whether it is a sector.
                var newRect = APTranslate.GetArcRect(
                    unitClone.LengthA,
                    unitClone.LengthB,
                    unitClone.StartAngle,
                    unitClone.SweepAngle,
                    unitClone.IsSector,
                    new Point(unitClone.CenterPoint.X, unitClone.CenterPoint.Y),
                    new Point((int)unitClone.PtSE[0].X, (int)unitClone.PtSE[0].Y),
                    new Point((int)unitClone.PtSE[1].X, (int)unitClone.PtSE[1].Y)
                    );
                // When rotated, the preview's real screen position has to be rebuilt, because the
                // clone stores unrotated coordinates.
                if (this.EnableRoate() &&
                    uintConfig.RotateAngle > 0 && uintConfig.RotateAngle < 360)
                {
                    Rectangle resRect = RectTool.GetRoateResultRect(newRect, Rect, uintConfig.RotateAngle);
                    resRect = RectTool.GetMirrorResultRect(resRect, Rect, this.Property.MirrorState);

                    // The offset between the transformed bounds and the raw bounds is applied to
                    // the clone's centre, so the ellipse box below sits where the preview is
                    // actually drawn.
                    int offx = resRect.X - newRect.X;
                    int offy = resRect.Y - newRect.Y;
                    Point ptCenter = unitClone.CenterPoint.GetPoint();
                    ptCenter.X += offx;
                    ptCenter.Y += offy;

                    Rectangle outrect = new Rectangle(
                        ptCenter.X - unitClone.LengthA,
                        ptCenter.Y - unitClone.LengthB,
                        unitClone.LengthA * 2,
                        unitClone.LengthB * 2);
                    // Taking the smallest upright box around the rotated ellipse, and uniting it
                    // with the control's Rect, covers both the old and the previewed areas.
                    Rectangle resOutrect = RectTool.GetRotateRectOuterMinRect(outrect, 360 - unitClone.RotateAngle);
                    resOutrect.Inflate(10, 10);

                    return Rectangle.Union(resOutrect, this.Rect);
                }
                else
                {
                    // Unrotated case: the union of the live ellipse box and the preview arc
                    // bounds, inflated by 10.
                    Rectangle minRect = Rectangle.Union(rectCur, newRect);
                    minRect.Inflate(10, 10);
                    return minRect;
                }
            }
            else
                return rectCur;
        }
        #region IEventHandler 成员

        /// <summary>
        /// Shape-creation event. The first two points in the arguments become the drag start and
        /// end, which set up the initial quarter arc.
        /// </summary>
        public void SClick(object sender, ShapeEventArgs args)
        {
            InitCirclePartByStartAndSweepPoints(args.points[0], args.points[1]);
        }

        public void SDoubleClick(object sender, ShapeEventArgs args)
        {
        }

        #endregion

        /// <summary>
        /// 根据鼠标起始点和终点确定圆形扇面的信息
        /// </summary>
        /// <param name="pStart">起始点</param>
        /// <param name="pSweep">终点</param>
        private void InitCirclePartByStartAndSweepPoints(Point pStart, Point pSweep)
        {
            // A fresh two-element endpoint array replaces any earlier one. Each drawing direction
            // yields a quarter ellipse centred at (pStart.X, pSweep.Y), with counter-clockwise
            // angles in a y-up sense.
            uintConfig.PtSE = new SinglePointD[2];

            // Example: start (100,100) and end (150,160) go down and right. The centre is
            // (100,160), PtSE[0]=(150,160) sits at 0 degrees, PtSE[1]=(100,100) sits at 90
            // degrees, and the semi-axes are 50 and 60. Because PtSE[0] came from pSweep,
            // relationAP is 1.
            if (pSweep.X > pStart.X)
            {
                if (pSweep.Y > pStart.Y)
                {
                    relationAP = 1;
                    uintConfig.StartAngle = 0;
                    uintConfig.SweepAngle = 90;
                    uintConfig.X = pStart.X;
                    uintConfig.Y = pStart.Y;
                    uintConfig.PtSE[0] = new SinglePointD(pSweep);
                    uintConfig.PtSE[1] = new SinglePointD(pStart);
                    uintConfig.CenterPoint.X = pStart.X;
                    uintConfig.CenterPoint.Y = pSweep.Y;
                }
                else
                {
                    // Up and right: pStart lies directly below the centre at 270 degrees and
                    // pSweep lies to its right at 360, so the quarter runs from 270 to 360 with
                    // pStart as PtSE[0].
                    relationAP = 0;
                    uintConfig.StartAngle = 270;
                    uintConfig.SweepAngle = 360;
                    uintConfig.X = pStart.X;
                    uintConfig.Y = pSweep.Y;
                    uintConfig.PtSE[0] = new SinglePointD(pStart);
                    uintConfig.PtSE[1] = new SinglePointD(pSweep);
                    uintConfig.CenterPoint.X = pStart.X;
                    uintConfig.CenterPoint.Y = pSweep.Y;
                }
            }
            else
            {
                // Includes pSweep.X equal to pStart.X. Down and left puts pStart above the centre
                // at 90 degrees and pSweep to its left at 180.
                if (pSweep.Y > pStart.Y)
                {
                    relationAP = 0;
                    uintConfig.StartAngle = 90;
                    uintConfig.SweepAngle = 180;
                    uintConfig.X = pSweep.X;
                    uintConfig.Y = pStart.Y;
                    uintConfig.PtSE[0] = new SinglePointD(pStart);
                    uintConfig.PtSE[1] = new SinglePointD(pSweep);
                    uintConfig.CenterPoint.X = pStart.X;
                    uintConfig.CenterPoint.Y = pSweep.Y;
                }
                else
                {
                    // Up and left: pSweep lies left of the centre at 180 and pStart below it at
                    // 270, so pSweep becomes PtSE[0] and relationAP is 1.
                    relationAP = 1;
                    uintConfig.StartAngle = 180;
                    uintConfig.SweepAngle = 270;
                    uintConfig.X = pSweep.X;
                    uintConfig.Y = pSweep.Y;
                    uintConfig.PtSE[0] = new SinglePointD(pSweep);
                    uintConfig.PtSE[1] = new SinglePointD(pStart);
                    uintConfig.CenterPoint.X = pStart.X;
                    uintConfig.CenterPoint.Y = pSweep.Y;
                }
            }
            // The semi-axes are the absolute drag extents, so either can be 0 when the two points
            // share an X or a Y.
            uintConfig.LengthA = Math.Abs(pSweep.X - pStart.X);
            uintConfig.LengthB = Math.Abs(pSweep.Y - pStart.Y);
        }

        /// <summary>
        /// Re-derives both endpoints and both angles from the current attach-point positions.
        /// OnResized uses it after the attach points have been scaled. Angles are truncated to
        /// whole degrees.
        /// </summary>
        private void RefreshAngle()
        {
            int lastApIndex = Property.AttachPointList.Length - 1;
            // With no attach points there is nothing to read, and the model is left unchanged.
            if (lastApIndex < 0)
                return;
            // With relationAP 0, the last attach point gives the end angle and attach point 0
            // gives the start angle. The else branch swaps them.
            if (relationAP == 0)
            {
                uintConfig.PtSE[1].X = Property.AttachPointList[lastApIndex].Property.Position.X;
                uintConfig.PtSE[1].Y = Property.AttachPointList[lastApIndex].Property.Position.Y;
                double sA = uintConfig.SweepAngle;
                int sAFromCenter = (int)(APTranslate.CalculateAngleOfPointByCenterPoint(Property.AttachPointList[lastApIndex].Property.Position, uintConfig.CenterPoint.X,
                    uintConfig.CenterPoint.Y) / (0.017453292519943295));
                // If the stored angle is 0 and the point measures as 360, the 0 is kept, so the
                // same direction does not switch between 0 and 360 and upset the coincidence
                // checks elsewhere.
                if (sA == 0 && sAFromCenter == 360)
                {
                    uintConfig.SweepAngle = 0;
                }
                else
                {
                    uintConfig.SweepAngle = sAFromCenter;
                }

                // The start endpoint is read from attach point 0 and its angle is measured around
                // the current centre.
                uintConfig.PtSE[0].X = Property.AttachPointList[0].Property.Position.X;
                uintConfig.PtSE[0].Y = Property.AttachPointList[0].Property.Position.Y;

                double sA1 = uintConfig.StartAngle;
                sAFromCenter = (int)(APTranslate.CalculateAngleOfPointByCenterPoint(Property.AttachPointList[0].Property.Position, uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y) / (0.017453292519943295));
                if (sA1 == 0 && sAFromCenter == 360)
                {
                    uintConfig.StartAngle = 0;
                }
                else
                {
                    uintConfig.StartAngle = sAFromCenter;
                }
            }
            else
            {
                // relationAP 1: the last attach point drives the start angle, and attach point 0
                // drives the end angle further down.
                uintConfig.PtSE[0].X = Property.AttachPointList[lastApIndex].Property.Position.X;
                uintConfig.PtSE[0].Y = Property.AttachPointList[lastApIndex].Property.Position.Y;
                double sA = uintConfig.StartAngle;
                int sAFromCenter = (int)(APTranslate.CalculateAngleOfPointByCenterPoint(Property.AttachPointList[lastApIndex].Property.Position,
                    uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y) / (0.017453292519943295));
                if (sA == 0 && sAFromCenter == 360)
                {
                    uintConfig.StartAngle = 0;
                }
                else
                {
                    uintConfig.StartAngle = sAFromCenter;
                }
                uintConfig.PtSE[1].X = Property.AttachPointList[0].Property.Position.X;
                uintConfig.PtSE[1].Y = Property.AttachPointList[0].Property.Position.Y;
                double sW = uintConfig.SweepAngle;
                sAFromCenter = (int)(APTranslate.CalculateAngleOfPointByCenterPoint(Property.AttachPointList[0].Property.Position,
                    uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y) / (0.017453292519943295));

                if (sW == 0 && sAFromCenter == 360)
                {
                    uintConfig.SweepAngle = 0;
                }
                else
                {
                    uintConfig.SweepAngle = sAFromCenter;
                }
            }
        }

        /// <summary>
        /// Moves the model's top-left corner to (x,y) and shifts the centre by the same offset, so
        /// the arc keeps its place relative to its bounds.
        /// </summary>
        private void RefreshMove(int x, int y)
        {
            int offx = x - uintConfig.X;
            int offy = y - uintConfig.Y;
            uintConfig.CenterPoint.X += offx;
            uintConfig.CenterPoint.Y += offy;
            uintConfig.X = x;
            uintConfig.Y = y;
        }

        /// <summary>
        /// Recomputes the model's position and size from the arc's tight bounds, and keeps the
        /// shape on the canvas. When the bounds have to move, the endpoints and centre are shifted
        /// by the same offset so the geometry stays consistent. The parameter shares its name with
        /// the field, so the body edits whatever instance is passed in.
        /// </summary>
        private void RefreshRect(GArc uintConfig)
        {
            Rectangle newRect = APTranslate.GetArcRect(
                    uintConfig.LengthA,
                    uintConfig.LengthB,
                    uintConfig.StartAngle,
                    uintConfig.SweepAngle,
                    uintConfig.IsSector,
                    new Point(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y),
                    new Point((int)uintConfig.PtSE[0].X, (int)uintConfig.PtSE[0].Y),
                    new Point((int)uintConfig.PtSE[1].X, (int)uintConfig.PtSE[1].Y)
                    );

            // Rotation or mirroring means the stored unrotated bounds differ from where the shape
            // appears, so the transformed bounds are worked out before clamping.
            if ((this.EnableRoate() && uintConfig.RotateAngle > 0 && uintConfig.RotateAngle < 360) ||
                (this.EnableMirror() && this.Property.MirrorState != 0))
            {
                // The mirror check comes first. Its branch applies the rotation result followed by
                // the mirror, both relative to this control's Rect, and then clamps.
                if (this.EnableMirror() && this.Property.MirrorState != 0)
                {
                    Rectangle mirrorRes = RectTool.GetRoateResultRect(newRect, this.Rect, uintConfig.RotateAngle);
                    mirrorRes = RectTool.GetMirrorResultRect(mirrorRes, this.Rect, this.Property.MirrorState);
                    mirrorRes = PartHelper.LimitRectangle(mirrorRes);

                    // The difference between the transformed, clamped bounds and the raw bounds
                    // moves every endpoint and the centre, so they follow the new position.
                    int offx = mirrorRes.X - newRect.X;
                    int offy = mirrorRes.Y - newRect.Y;

                    uintConfig.X = mirrorRes.X;
                    uintConfig.Y = mirrorRes.Y;
                    uintConfig.Position = new Point(mirrorRes.X, mirrorRes.Y);
                    uintConfig.Size.Width = mirrorRes.Width;
                    uintConfig.Size.Height = mirrorRes.Height;

                    for (int i = 0; i < uintConfig.PtSE.Length; i++)
                    {
                        uintConfig.PtSE[i].X += offx;
                        uintConfig.PtSE[i].Y += offy;
                    }

                    uintConfig.CenterPoint.X += offx;
                    uintConfig.CenterPoint.Y += offy;
                }
                else
                    if (this.EnableRoate() && this.Property.RotateAngle > 0 && this.Property.RotateAngle < 360)
                    {
                        Rectangle resRect = RectTool.GetRoateResultRect(newRect, this.Rect, uintConfig.RotateAngle);

                        resRect = PartHelper.LimitRectangle(resRect);

                        int offx = resRect.X - newRect.X;
                        int offy = resRect.Y - newRect.Y;

                        uintConfig.X = resRect.X;
                        uintConfig.Y = resRect.Y;
                        uintConfig.Position = new Point(resRect.X, resRect.Y);
                        uintConfig.Size.Width = resRect.Width;
                        uintConfig.Size.Height = resRect.Height;

                        for (int i = 0; i < uintConfig.PtSE.Length; i++)
                        {
                            uintConfig.PtSE[i].X += offx;
                            uintConfig.PtSE[i].Y += offy;
                        }

                        uintConfig.CenterPoint.X += offx;
                        uintConfig.CenterPoint.Y += offy;
                    }
            }
            else
            {
                // Plain case: the bounds are clamped to the allowed area, and the points are
                // shifted only when clamping actually moved the rectangle.
                Rectangle newRectLimit = PartHelper.LimitRectangle(newRect);
                // Example: raw bounds at x=-5 clamped to x=0 give offx=5, so both endpoints and
                // the centre move 5 pixels right.
                if (!RectTool.IsEqual(newRectLimit, newRect))
                {
                    int offx = newRectLimit.X - newRect.X;
                    int offy = newRectLimit.Y - newRect.Y;

                    for (int i = 0; i < uintConfig.PtSE.Length; i++)
                    {
                        uintConfig.PtSE[i].X += offx;
                        uintConfig.PtSE[i].Y += offy;
                    }

                    uintConfig.CenterPoint.X += offx;
                    uintConfig.CenterPoint.Y += offy;

                    uintConfig.X = newRectLimit.Location.X;
                    uintConfig.Y = newRectLimit.Location.Y;
                    uintConfig.Position = newRectLimit.Location;
                    uintConfig.Size = newRectLimit.Size;
                }
                else
                {
                    uintConfig.X = newRect.Location.X;
                    uintConfig.Y = newRect.Location.Y;
                    uintConfig.Position = newRect.Location;
                    uintConfig.Size = newRect.Size;
                }
            }
        }

        /// <summary>
        /// Passes straight to the base handler; the arc adds no double-click behaviour of its own.
        /// </summary>
        public override void OnDoubleClick(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnDoubleClick(sender, e);
        }

        /// <summary>
        /// 弹出属性窗口，并更新属性
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The dialog edits a deep clone, so cancelling leaves the live model untouched.
            GArc newConfigs = ObjectClone.DeepClone(uintConfig);
            UpdatePropertyDel dDel = DoUpdateProperty;
            using (ArcForm arcForm = new ArcForm(newConfigs, dDel, isOnCreat))
            {
                arcForm.SetRelationAP(relationAP);
                arcForm.SetCtrl(this);
                // Any drag preview is cleared and repainted away before the modal dialog opens.
                this.RefreshAndSetCloneNull();

                if (arcForm.ShowDialog() == DialogResult.OK)
                {
                    // The flag is raised around the apply step, so OnResized and OnPositionChanged
                    // do not scale or shift the endpoints a second time while the new properties
                    // are being set.
                    isUpdateProperty = true;
                    newConfigs.RotateCenter = new SPoint((int)(newConfigs.X + newConfigs.Width * 0.5), (int)(newConfigs.Y + newConfigs.Height * 0.5));
                    DoUpdateProperty(arcForm.Arc, 0);
                    this.SaveAndRefresh(newConfigs);
                    isUpdateProperty = false;
                }
                else
                {
                    // On cancel the method returns false without calling the base dialog logic.
                    newConfigs = null;
                    return false;
                }
            }

            // The base implementation runs only after the arc's own dialog was confirmed.
            return base.ShowPropertyDialog(isOnCreat);
        }

        /// <summary>
        /// The old outline area, grown by 30 pixels, is invalidated before the update and the new
        /// area after it, so both where the shape was and where it now is get repainted.
        /// </summary>
        protected override void UpdateProperty(BaseDisplayUnit newunit, int flag = 0)
        {
            Rectangle rect = uintConfig.OutRect;
            rect.Inflate(30, 30);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithoutShapes(rect);
            base.UpdateProperty(newunit, flag);
            rect = uintConfig.OutRect;
            rect.Inflate(30, 30);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithoutShapes(rect);
        }

        /// <summary>
        /// The refresh area has to be computed before the clone is cleared, because
        /// CaculateRectToRefreshForAttach uses the clone to include the preview outline.
        /// </summary>
        public override void RefreshAndSetCloneNull()
        {
            if (unitClone != null)
            {
                Rectangle rect = CaculateRectToRefreshForAttach();
                HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
                unitClone = null;
            }
        }

        /// <summary>
        /// 保存并刷新
        /// </summary>
        public void SaveAndRefresh(GArc newConfigs)
        {
            // Pushes the given endpoints into the attach points using the control's relationAP,
            // then refreshes attach-point positions. newConfigs needs at least two entries in
            // PtSE.
            MoveAttachPoint(relationAP == 0 ? 0 : 1, newConfigs.PtSE[0].X, newConfigs.PtSE[0].Y, 2);
            MoveAttachPoint(relationAP == 1 ? 0 : 1, newConfigs.PtSE[1].X, newConfigs.PtSE[1].Y, 2);
            RefreshAPPos(3);
        }

        #region resize and move serials

        /// <summary>
        /// Scales the arc from the old bounds to the new ones, caps each semi-axis at half the
        /// canvas, and then rebuilds the endpoints, angles, bounds and attach points in a fixed
        /// order. When isUpdateProperty is set, only rendering and the base handler run.
        /// </summary>
        public override void OnResized(Rectangle oldRect, Rectangle newRect)
        {
            if (!isUpdateProperty)
            {

                // Scale ratios per axis. Doubling a width of 50 to 100 gives pw = 2.
                double pw = (double)newRect.Width / oldRect.Width;
                double ph = (double)newRect.Height / oldRect.Height;

                // The offset makes x' = x*pw + offx map oldRect onto newRect. With old X=100, pw=2
                // and new X=120, offx = 120-200 = -80, so x=100 maps to 120 and x=150 maps to 220,
                // which is the new right edge.
                double offx = newRect.X - oldRect.X * pw;
                double offy = newRect.Y - oldRect.Y * ph;

                double with = pw * uintConfig.LengthA;
                double height = ph * uintConfig.LengthB;

                System.Diagnostics.Debug.WriteLine("pw * (double)this.uintConfig.LengthA):" + pw + "*" + uintConfig.LengthA + "=" + (pw * uintConfig.LengthA));

                // A semi-axis may not exceed half the canvas width; a canvas width of 800 caps
                // LengthA at 400. When capped, pw is recomputed from the capped value and the
                // offset follows, so the endpoints scale consistently.
                if (with > CacuMaxSize().Width / 2)
                {
                    with = CacuMaxSize().Width / 2;
                    pw = (with * 1d / uintConfig.LengthA);
                    offx = newRect.X - oldRect.X * pw;

                    // The tip is localised through LanguageHelper. If showing it throws, the
                    // exception message appears in a message box instead.
                    try
                    {
                        MessageTip.Show(BaseTool.LanguageHelper.Ins.GetValueFromText(@"长轴不能超过画面宽的一半"), null, false, 800);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                if (height > CacuMaxSize().Height / 2)
                {
                    height = CacuMaxSize().Height / 2;
                    ph = (height * 1d / uintConfig.LengthB);
                    offy = newRect.Y - oldRect.Y * ph;

                    try
                    {
                        MessageTip.Show(BaseTool.LanguageHelper.Ins.GetValueFromText(@"短轴不能超过画面宽的一半"), null, false, 800);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

                // Both semi-axes are at least 1, so the ellipse never collapses to zero size.
                uintConfig.LengthA = (int)with > 1 ? (int)with : 1;
                uintConfig.LengthB = (int)height > 1 ? (int)height : 1;

                // Endpoints and centre are scaled with the same mapping and rounded to whole
                // pixels.
                uintConfig.PtSE[0].X = (int)Math.Round(uintConfig.PtSE[0].X * 1d * pw + offx);
                uintConfig.PtSE[0].Y = (int)Math.Round(uintConfig.PtSE[0].Y * 1d * ph + offy);

                uintConfig.PtSE[1].X = (int)Math.Round(uintConfig.PtSE[1].X * 1d * pw + offx);
                uintConfig.PtSE[1].Y = (int)Math.Round(uintConfig.PtSE[1].Y * 1d * ph + offy);

                // Scales attach-point offsets inside the base class, so RefreshAPPos below places
                // them at the resized positions.
                ScaleAttachPointOffsetSize(pw, ph);
                uintConfig.CenterPoint.X = (int)Math.Round(uintConfig.CenterPoint.X * 1d * pw + offx);
                uintConfig.CenterPoint.Y = (int)Math.Round(uintConfig.CenterPoint.Y * 1d * ph + offy);

                // The order matters. Attach points are refreshed, angles are re-read from them,
                // FixPoint snaps the endpoints back onto the scaled ellipse, FixRect recomputes
                // the bounds, and the endpoints are pushed back into the attach points.
                RefreshAPPos(3);
                RefreshAngle();
                FixPoint();
                FixRect();
                this.MoveAttachPoint(relationAP == 0 ? 0 : 1, uintConfig.PtSE[0].X, uintConfig.PtSE[0].Y, 2);
                this.MoveAttachPoint(relationAP == 1 ? 0 : 1, uintConfig.PtSE[1].X, uintConfig.PtSE[1].Y, 2);
                this.RefreshAPPos(3);

                // A missing pivot is created, and the pivot is set to the centre of the new
                // bounds.
                if (uintConfig.RotateCenter == null) uintConfig.RotateCenter = new SPoint();
                uintConfig.RotateCenter.X = (int)(newRect.X + 0.5 * newRect.Width);
                uintConfig.RotateCenter.Y = (int)(newRect.Y + 0.5 * newRect.Height);
            }
            // Rendering and the base resize handling run whether or not the geometry was
            // recomputed.
            UpdateRender();
            base.OnResized(oldRect, newRect);
        }

        /// <summary>
        /// Places both endpoints exactly on the ellipse at the stored angles, after making sure the
        /// angles differ. It then recomputes the clamped bounds and syncs the attach points
        /// according to relationAP.
        /// </summary>
        private void FixPoint()
        {
            // If the start and end angles coincide, or the start is 360 with an end of 0, the end
            // angle moves forward by one degree, wrapping 361 to 1.
            if (uintConfig.SweepAngle == uintConfig.StartAngle || (uintConfig.StartAngle == 360 && uintConfig.SweepAngle == 0))
            {
                uintConfig.SweepAngle = uintConfig.SweepAngle + 1 <= 360 ? uintConfig.SweepAngle + 1 : uintConfig.SweepAngle + 1 - 360;
            }

            // Angles are passed in degrees here, with the last argument false, unlike the radian
            // angles used while dragging.
            double lastPtX = APTranslate.CalculatePointOfByArcX(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, uintConfig.StartAngle, false);
            double lastPtY = APTranslate.CalculatePointOfByArcY(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, uintConfig.StartAngle, false);

            uintConfig.PtSE[0] = new SinglePointD(lastPtX, lastPtY);

            lastPtX = APTranslate.CalculatePointOfByArcX(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, uintConfig.SweepAngle, false);
            lastPtY = APTranslate.CalculatePointOfByArcY(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y, uintConfig.LengthA, uintConfig.LengthB, uintConfig.SweepAngle, false);
            uintConfig.PtSE[1] = new SinglePointD(lastPtX, lastPtY);

            // RefreshRect can shift both endpoints to keep the shape on the canvas, so the attach
            // points are synced after it.
            RefreshRect(uintConfig);

            // With relationAP 0, attach point 0 gets the start endpoint; with 1 it gets the end
            // endpoint. Any other value leaves the attach points unchanged.
            switch (relationAP)
            {
                case 0:
                    this.MoveAttachPoint(0, uintConfig.PtSE[0].X, uintConfig.PtSE[0].Y, 2);
                    this.MoveAttachPoint(1, uintConfig.PtSE[1].X, uintConfig.PtSE[1].Y, 2);
                    break;
                case 1:
                    this.MoveAttachPoint(0, uintConfig.PtSE[1].X, uintConfig.PtSE[1].Y, 2);
                    this.MoveAttachPoint(1, uintConfig.PtSE[0].X, uintConfig.PtSE[0].Y, 2);
                    break;
            }
        }

        /// <summary>
        /// Re-renders before the base class handles the new size.
        /// </summary>
        protected override void OnSizeChanged(Size size)
        {
            UpdateRender();

            base.OnSizeChanged(size);
        }

        /// <summary>
        /// Sets the model's position and size to the tight arc bounds, with no clamping and no
        /// rotation or mirror adjustment, unlike RefreshRect.
        /// </summary>
        private void FixRect()
        {
            Rectangle newRect = APTranslate.GetArcRect(
                   uintConfig.LengthA,
                   uintConfig.LengthB,
                   uintConfig.StartAngle,
                   uintConfig.SweepAngle,
                   uintConfig.IsSector,
                   new Point(uintConfig.CenterPoint.X, uintConfig.CenterPoint.Y),
                   new Point((int)uintConfig.PtSE[0].X, (int)uintConfig.PtSE[0].Y),
                   new Point((int)uintConfig.PtSE[1].X, (int)uintConfig.PtSE[1].Y)
                   );

            uintConfig.Position = new Point(newRect.X, newRect.Y);
            uintConfig.Width = newRect.Width;
            uintConfig.Height = newRect.Height;
        }

        /// <summary>
        /// Moves the endpoints, centre and pivot by the move offset and re-syncs the attach points,
        /// unless isUpdateProperty suppresses it. Rendering and the base handler always run.
        /// </summary>
        public override void OnPositionChanged(int offx, int offy)
        {
            if (!isUpdateProperty)
            {
                uintConfig.PtSE[0].X += offx;
                uintConfig.PtSE[0].Y += offy;
                uintConfig.PtSE[1].X += offx;
                uintConfig.PtSE[1].Y += offy;
                uintConfig.CenterPoint.X += offx;
                uintConfig.CenterPoint.Y += offy;

                // The endpoints go to the attach points through relationAP, as elsewhere.
                this.MoveAttachPoint(relationAP == 0 ? 0 : 1, uintConfig.PtSE[0].X, uintConfig.PtSE[0].Y, 2);
                this.MoveAttachPoint(relationAP == 1 ? 0 : 1, uintConfig.PtSE[1].X, uintConfig.PtSE[1].Y, 2);
                this.RefreshAPPos(3);

                // The pivot is created when missing, then shifted by the same offset, so a later
                // rotation still turns about the shape's centre.
                if (uintConfig.RotateCenter == null) uintConfig.RotateCenter = new SPoint();
                uintConfig.RotateCenter.X += offx;
                uintConfig.RotateCenter.Y += offy;
            }
            // Rendering and the base handler run even when the adjustment above was skipped.
            UpdateRender();

            base.OnPositionChanged(offx, offy);
        }

        /// <summary>
        /// 当由于锚点拖放相关图元改变大小，以及图元在群组里拖放相关时会调用
        /// </summary>
        public void HandlePoints(Point oldLocation, Point newLocation)
        {
            // Works like OnPositionChanged, with the offset taken from two locations, but it does
            // not check isUpdateProperty. RotateCenter has to exist already, because it is shifted
            // without a null check.
            int offx = newLocation.X - oldLocation.X;
            int offy = newLocation.Y - oldLocation.Y;

            uintConfig.PtSE[0].X += offx;
            uintConfig.PtSE[0].Y += offy;
            uintConfig.PtSE[1].X += offx;
            uintConfig.PtSE[1].Y += offy;
            uintConfig.CenterPoint.X += offx;
            uintConfig.CenterPoint.Y += offy;

            this.MoveAttachPoint(relationAP == 0 ? 0 : 1, uintConfig.PtSE[0].X, uintConfig.PtSE[0].Y, 2);
            this.MoveAttachPoint(relationAP == 1 ? 0 : 1, uintConfig.PtSE[1].X, uintConfig.PtSE[1].Y, 2);
            this.RefreshAPPos(3);

            // The pivot moves with the shape, so rotation stays centred after a group or anchor
            // move.
            uintConfig.RotateCenter.X += offx;
            uintConfig.RotateCenter.Y += offy;

            UpdateRender();
        }

        #endregion

        #region 计算最大小
        /// <summary>
        /// 计算图元最小化时的大小
        /// </summary>
        public override void CacuMinSize(Rectangle rectangle)
        {
            //添加最小高度
            //添加最小宽度
            //小于这两个属性时，高度和宽度不能再做修改
            //如需要，对该方法做覆盖进行保存
            uintConfig.MinSize = new Size(10, 10);
        }

        /// <summary>
        /// 计算图元做大化时的大小
        /// </summary>
        /// <returns>画布大小</returns>
        public override Size CacuMaxSize()
        {
            //添加最大高度
            //添加最大宽度
            //大于这两个属性时，高度和宽度不能再做修改
            //如需要，对该方法做覆盖进行保存
            Size size = new Size(HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width,
                HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height);
            // OnResized uses this canvas size to cap each semi-axis at half the canvas width or
            // height.
            return size;
        }



        #endregion
        /// <summary>
        /// Rotation is passed to the base class only when this control allows it; otherwise the
        /// request is ignored.
        /// </summary>
        public override void OnRoate()
        {
            if (this.EnableRoate())
            {
                base.OnRoate();
            }
        }

        /// <summary>
        /// Mirroring is passed to the base class only when enabled, so MirrorState changes only
        /// through the base class.
        /// </summary>
        public override void OnMirror()
        {
            if (this.EnableMirror())
            {
                base.OnMirror();
            }
        }
    }
}
