/*
 * Implements an editable straight-line shape for an HMI drawing canvas, backed by a GLine model
 * whose PtSE array holds the two endpoints. Edits arrive through MoveAttachPoint with a status.
 * Create snapshots the model into unitClone, and Adjust moves only that snapshot so Draw(IntPtr)
 * can show a dashed preview. Any other applying status writes the endpoint back and recomputes the
 * bounding box, attach points, snapping kind and rotation centre. Moves, resizes and dialog edits
 * keep PtSE and the base attach points in step, and hit tests and handle drawing apply or undo the
 * same rotate and mirror mapping before working on PtSE.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Comm;
using Newtonsoft.Json;
using Hmi.Project.Units.Graphic;
using Hmi.OBVITEC.Core.Events;
using Hmi.BaseTool;
using Hmi.UI;
using Hmi.Project.Units.Comm;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Core.Extend;
using Hmi.OBVITEC.Core;
namespace Hmi.Units.Component.GraphicLine
{
    [Serializable]
    [ControlDefConfigAttribute("GLineControl", typeof(GLineControl), typeof(UnitDefCtrlConfig))]

    public class GLineControl : BaseSelectedControl, IShapeEventHandler, IPointsNeedToHandle
    {
        /// <summary>
        /// Shared by every instance; GetConfig returns it, and the Size constructor takes its
        /// default size from it when given an empty size.
        /// </summary>
        public static UnitDefCtrlConfig Config;
        /// <summary>
        /// The line's model; Property and GetDisplayPropertyUnit return this same object, so writes
        /// through Property.Position or Property.Size land here. PtSE[0] is the start point, tested
        /// with the head arrow settings, and PtSE[1] the end point, tested with the tail settings.
        /// </summary>
        public Hmi.Project.Units.Graphic.GLine uintConfig = new Hmi.Project.Units.Graphic.GLine();

        /// <summary>
        /// Deep copy taken when an edit starts with Create; Adjust steps move its points instead of
        /// uintConfig. It is set back to null when the move is applied, on double click, or when
        /// the property dialog opens.
        /// </summary>
        Hmi.Project.Units.Graphic.GLine unitClone;

        /// <summary>
        /// Last status handed to MoveAttachPoint; Draw(IntPtr) shows the dashed preview only while
        /// it equals Adjust.
        /// </summary>
        private int status = ShapeChangeType.Operate;
        /// <summary>
        /// While true, OnResized and OnPositionChanged leave PtSE and the base attach points alone.
        /// </summary>
        public bool isUpdateProperty = false;
        #region
        public override Hmi.Project.Units.Comm.BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }
        public override BaseProperty Property
        {
            get { return (uintConfig); }
            set { uintConfig = value as Hmi.Project.Units.Graphic.GLine; }
        }

        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        public override void Draw(Graphics g)
        {
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void DrawEXDot(Graphics g)
        {
            // Saving the state lets Restore undo the rotate and mirror transform below, so later
            // drawing on g is not affected.
            System.Drawing.Drawing2D.GraphicsState gs = g.Save();
            System.Drawing.Drawing2D.Matrix myMatrix = g.Transform;
            if (this.EnableRoate())
            {
                // Rotation applies only for angles strictly between 0 and 360. The matrix turns by
                // 360 minus the angle about the centre of Position and Size, using integer halves.
                if (Property.RotateAngle > 0 && this.Property.RotateAngle < 360)
                {

                    myMatrix.RotateAt(360 - this.Property.RotateAngle,
                        new PointF(Property.Position.X + this.Property.Size.Width / 2, Property.Position.Y + this.Property.Size.Height / 2));


                }
            }
            if (this.EnableMirror())
            {
                switch (this.Property.MirrorState)
                {
                    case 0://不镜像
                        break;
                    case 1://水平镜像
                        // Scale by -1 followed by a shift of 2*X+Width maps x to 2*X+Width-x,
                        // reflecting about the rect's vertical centre line; with X 100 and Width
                        // 50, x 100 becomes 150.
                        myMatrix.Scale(-1, 1, MatrixOrder.Append);

                        myMatrix.Translate(2 * this.Rect.X + this.Rect.Width, 1, MatrixOrder.Append);
                        break;
                    case 2://中心镜像
                        myMatrix.Scale(-1, -1, MatrixOrder.Append);
                        // Both axes are reflected: x as above, and y to 2*Y+Height-y.
                        myMatrix.Translate(2 * this.Rect.X + this.Rect.Width, 2 * this.Rect.Y + this.Rect.Height, MatrixOrder.Append);
                        break;
                    case 3://垂直镜像
                        myMatrix.Scale(1, -1, MatrixOrder.Append);
                        myMatrix.Translate(1, 2 * this.Rect.Y + this.Rect.Height, MatrixOrder.Append);
                        break;
                }
            }
            g.Transform = myMatrix;
            // Dots are drawn in the line's own coordinates; the transform places them where the
            // rotated or mirrored line appears.
            DrawAttachDot(g);
            g.Restore(gs);
        }

        public override bool IsContain(Point pt)
        {
            // The hit point is first brought back into the line's unrotated, unmirrored
            // coordinates so it can be compared with PtSE directly. Mirroring reflects it through
            // the centre of OutRect, then rotation turns it by 360 minus the angle around Rect.
            if (this.EnableMirror())
            {
                Point centerPointOfRect = new Point(
                    (int)(OutRect.X + 0.5 * OutRect.Width),
                    (int)(OutRect.Y + 0.5 * OutRect.Height));
                switch (Property.MirrorState)
                {
                    case 0://不镜像
                        break;
                    case 1://水平镜像
                        pt.X = pt.X + (centerPointOfRect.X - pt.X) * 2;
                        pt.Y = pt.Y;
                        break;
                    case 2://中心镜像
                        pt.X = pt.X + (centerPointOfRect.X - pt.X) * 2;
                        pt.Y = pt.Y + (centerPointOfRect.Y - pt.Y) * 2;
                        break;
                    case 3://垂直镜像
                        pt.X = pt.X;
                        pt.Y = pt.Y + (centerPointOfRect.Y - pt.Y) * 2;
                        break;
                }
            }
            if (this.EnableRoate())
            {
                pt = RectTool.GetRotatePoint(this.Rect, pt, 360 - Property.RotateAngle);
            }
            Point ptS = new Point();
            Point ptE = new Point();
            // Endpoints are ordered by X so that ptS is the left end; when both X values are
            // equal, PtSE[1] becomes ptS.
            if (uintConfig.PtSE[0].X < uintConfig.PtSE[1].X)
            {
                ptS = new Point(uintConfig.PtSE[0].X, uintConfig.PtSE[0].Y);
                ptE = new Point(uintConfig.PtSE[1].X, uintConfig.PtSE[1].Y);
            }
            else
            {
                ptE = new Point(uintConfig.PtSE[0].X, uintConfig.PtSE[0].Y);
                ptS = new Point(uintConfig.PtSE[1].X, uintConfig.PtSE[1].Y);
            }
            int xs = ptS.X;
            int xe = ptE.X;
            int ys = ptS.Y;
            int ye = ptE.Y;

            bool isContainPoints1 = false, isContainPoints2 = false;
            // Arrow end areas are circles around the raw PtSE points, not the ordered ones. Only
            // head type 4 at PtSE[0] with radius SizeHead and tail type 4 at PtSE[1] with radius
            // SizeTail count. Either circle makes the point a hit in every branch below.
            if (uintConfig.SIsArrow)
            {
                if (uintConfig.TypeHead == 4)//if head is arro
                {
                    isContainPoints1 = Math.Pow(pt.X - uintConfig.PtSE[0].X, 2) + Math.Pow(pt.Y - uintConfig.PtSE[0].Y, 2) <= Math.Pow(uintConfig.SizeHead, 2);
                }
            }
            if (uintConfig.EIsArrow)
            {
                if (uintConfig.TypeTail == 4)//if tail is arro
                {
                    isContainPoints2 = Math.Pow(pt.X - uintConfig.PtSE[1].X, 2) + Math.Pow(pt.Y - uintConfig.PtSE[1].Y, 2) <= Math.Pow(uintConfig.SizeTail, 2);
                }
            }
            // Tolerance around the line is 10 plus the line weight, measured in the line's
            // coordinates.
            int width = 10;
            width += uintConfig.Line.Weight;
            if (xs != xe && ys != ye)
            {
                // Sloped case: the test is a rotated rectangle around the segment. b is the line's
                // intercept and b01 the intercept shift equal to a perpendicular distance of
                // width. c is the intercept of the perpendicular through the midpoint, and r02 the
                // shift equal to half the segment length. y and x are the intercepts of lines
                // through pt with those two slopes. Example: ends (0,0) and (10,10) with weight 0
                // give k 1, b 0, b01 14.1, c 10 and r02 10. Then pt (5,5) gives y 0 and x 10, a
                // hit, while pt (20,0) gives y -20, a miss.
                double k = (ys - ye) * 1.0 / (xs - xe);
                double b = ys - k * 1.0 * xs;
                double b01 = Math.Sqrt(width * width * (k * k + 1));
                double r01 = Math.Sqrt((xs - xe) * (xs - xe) + (ys - ye) * (ys - ye)) * 0.5;
                double c = ((ys + ye) * 0.5) - (-1 / k * 1.0 * ((xs + xe) * 0.5));
                double r02 = Math.Sqrt(r01 * r01 * (-1 / k * (-1 / k) + 1));
                double y = pt.Y - pt.X * k;
                double x = pt.Y - pt.X * (-1 / k);
                if ((y >= b - b01 && y <= b + b01 && x >= c - r02 && x <= c + r02)
                    || isContainPoints1 || isContainPoints2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (xs == xe)
            {
                // Vertical case: pt must lie between the two Y values and within width of the
                // shared X.
                int startY = ys < ye ? ys : ye;
                int endY = ys > ye ? ys : ye;
                if ((pt.Y >= startY && pt.Y <= endY && pt.X >= (xs - width) && pt.X <= (xe + width)) || isContainPoints1 || isContainPoints2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Horizontal case: here ys equals ye, so pt must lie between the two X values and
                // within width of that Y.
                int startX = xs < xe ? xs : xe;
                int endX = xs > xe ? xs : xe;
                if ((pt.X >= startX && pt.X <= endX && pt.Y >= (ys - width) && pt.Y <= (ye + width)) || isContainPoints1 || isContainPoints2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        [JsonIgnore]
        public override Rectangle OutRect
        {
            get
            {
                // Bounding box of Position and Size after rotating by 360 minus the angle. It is
                // grown on every side by half the line weight or half the larger enabled arrow
                // size, rounded up; weight 3 with a head size of 10 grows it by 5.
                Rectangle rectTem = new Rectangle(Position, Size);
                Rectangle outRectTem = RectTool.GetRotateRectOuterMinRect(rectTem, 360 - uintConfig.RotateAngle);
                int weight = (int)Math.Ceiling(uintConfig.Line.Weight * 0.5);
                if (uintConfig.SIsArrow)
                {
                    weight = Math.Max(weight, (int)Math.Ceiling(uintConfig.SizeHead * 0.5));
                }
                if (uintConfig.EIsArrow)
                {
                    weight = Math.Max(weight, (int)Math.Ceiling(uintConfig.SizeTail * 0.5));
                }
                outRectTem.Inflate(weight, weight);
                return outRectTem;

            }
        }

        public override void Draw(IntPtr hdc)
        {
            if (!IsHide)
            {
                {

                    // The Graphics made from hdc is disposed at the end of this block and is used
                    // only for the dashed preview.
                    Graphics g = Graphics.FromHdc(hdc);
                    System.Drawing.Drawing2D.GraphicsState gs = g.Save();
                    System.Drawing.Drawing2D.Matrix myMatrix = g.Transform;
                    if (this.EnableRoate())
                    {
                        if (Property.RotateAngle > 0 && this.Property.RotateAngle < 360)
                        {

                            myMatrix.RotateAt(360 - this.Property.RotateAngle,
                                new PointF(Property.Position.X + this.Property.Size.Width / 2, Property.Position.Y + this.Property.Size.Height / 2));


                        }
                    }
                    if (this.EnableMirror())
                    {
                        switch (this.Property.MirrorState)
                        {
                            case 0://不镜像
                                break;
                            case 1://水平镜像
                                myMatrix.Scale(-1, 1, MatrixOrder.Append);

                                myMatrix.Translate(2 * this.Rect.X + this.Rect.Width, 1, MatrixOrder.Append);
                                break;
                            case 2://中心镜像
                                myMatrix.Scale(-1, -1, MatrixOrder.Append);
                                myMatrix.Translate(2 * this.Rect.X + this.Rect.Width, 2 * this.Rect.Y + this.Rect.Height, MatrixOrder.Append);
                                break;
                            case 3://垂直镜像
                                myMatrix.Scale(1, -1, MatrixOrder.Append);
                                myMatrix.Translate(1, 2 * this.Rect.Y + this.Rect.Height, MatrixOrder.Append);
                                break;
                        }
                    }
                    g.Transform = myMatrix;
                    // During an Adjust drag, unitClone's segments are drawn with a black pen
                    // dashed 2 on and 2 off, under the same rotate and mirror transform, while
                    // uintConfig keeps the old geometry.
                    if (status == ShapeChangeType.Adjust && unitClone != null)
                    {
                        System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                        p.DashPattern = new float[] { 2, 2 };
                        for (int i = 0; i < unitClone.PtSE.Length - 1; i++)
                        {
                            g.DrawLine(p, unitClone.PtSE[i].X, unitClone.PtSE[i].Y, unitClone.PtSE[i + 1].X, unitClone.PtSE[i + 1].Y);
                        }
                    }
                    g.Restore(gs);
                    g.Dispose();
                }

            }
            // IsHide is checked only for the preview block above; the render and base calls here
            // run in either case.
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        /// <summary>
        /// Red 6x6 dots mark each PtSE endpoint and yellow 4x4 dots mark each attach point, both
        /// centred on their positions.
        /// </summary>
        public void DrawAttachDot(Graphics g)
        {
            foreach (var item in uintConfig.PtSE)
            {
                g.FillEllipse(new SolidBrush(Color.Red), new Rectangle(item.X - 3, item.Y - 3, 6, 6));
            }
            foreach (DefaultMarker at in Property.AttachPointList)
            {
                g.FillEllipse(new SolidBrush(Color.Yellow), new Rectangle(at.Position.X - 2, at.Position.Y - 2, 4, 4));
            }
        }

        public override void DrawSelected(System.Drawing.Graphics g, int specialCtrl = 0, string[] paras = null)
        {
            base.DrawSelected(g, specialCtrl, paras);
        }
        #endregion

        #region OnChangeSize
        public GLineControl()
        {

        }
        /// <summary>
        /// An empty size takes Config.Size when Config is set; the resulting Size is then copied
        /// into the model's Width and Height.
        /// </summary>
        public GLineControl(Size size)
            : base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty)
                {
                    this.Size = Config.Size;
                }
            }
            uintConfig.Width = this.Size.Width;
            uintConfig.Height = this.Size.Height;
        }

        public override void SizeChangeEnd(int falg = 0)
        {
            isUpdateProperty = false;
        }
        /// <summary>
        /// The flag is set only when falg is 0; SizeChangeEnd clears it whatever falg is.
        /// </summary>
        public override void SizeChangeStart(int falg = 0)
        {
            isUpdateProperty = falg == 0;
        }

        /// <summary>
        /// Only Cancel does anything. The snapshot old restores size, position, attach points,
        /// calculators, rotation centre and endpoints, then the snapping kind and rotation centre
        /// are recomputed from the restored values. It returns false in every case.
        /// </summary>
        public override bool MoveAttachPoint(int index, System.Drawing.Point newPt, int status, BaseProperty old)
        {
            PartHelper.LimitRange(ref newPt, 0);
            if (status == ShapeChangeType.Cancle)
            {
                Property.Size = old.Size;
                Property.Position = old.Position;
                Property.AttachPointList = old.AttachPointList;
                Property.ApCalculatorList = old.ApCalculatorList;
                Property.RotateCenter = old.RotateCenter;
                (Property as Hmi.Project.Units.Graphic.GLine).PtSE = (old as Hmi.Project.Units.Graphic.GLine).PtSE;
                //刷新并重新添加吸附线
                ResetSupport(uintConfig);
                uintConfig.RotateCenter = new SPoint((int)(uintConfig.X + uintConfig.Width * 0.5), (int)(uintConfig.Y + uintConfig.Height * 0.5));
                UpdatePublicShapes();
            }
            return false;
        }

        public override bool MoveAttachPoint(int index, Point newPt, int status = ShapeChangeType.Operate)
        {
            PartHelper.LimitRange(ref newPt, 0);
            if (uintConfig == null)
            {
                // The log text carries the caller's file line and file name; StackTrace(1) skips
                // this method's own frame.
                LoggingService.Error("Null object Error On:" + new System.Diagnostics.StackTrace(1, true).GetFrame(0).GetFileLineNumber()
                    + "," + new System.Diagnostics.StackTrace(1, true).GetFrame(0).GetFileName());
                return false;
            }
            // Stored before any early return, so Draw can tell whether to show the preview.
            this.status = status;
            if (uintConfig.PtSE.Length == 0)
                return false;
            // newPt gets the same mirror-then-rotate mapping as in IsContain, so endpoints are
            // stored in unrotated, unmirrored coordinates. Here rotation is about OutRect and
            // happens only for angles between 0 and 360.
            if (EnableMirror())
            {
                Point centerPointOfRect = new Point(
                    (int)(OutRect.X + 0.5 * OutRect.Width), (int)(OutRect.Y + 0.5 * OutRect.Height));
                switch (Property.MirrorState)
                {
                    case 0://不镜像
                        break;
                    case 1://水平镜像
                        newPt.X = newPt.X + (centerPointOfRect.X - newPt.X) * 2;
                        newPt.Y = newPt.Y;
                        break;
                    case 2://中心镜像
                        newPt.X = newPt.X + (centerPointOfRect.X - newPt.X) * 2;
                        newPt.Y = newPt.Y + (centerPointOfRect.Y - newPt.Y) * 2;
                        break;
                    case 3://垂直镜像
                        newPt.X = newPt.X;
                        newPt.Y = newPt.Y + (centerPointOfRect.Y - newPt.Y) * 2;
                        break;
                }
            }
            if (EnableRoate())
            {
                if (Property.RotateAngle > 0 && Property.RotateAngle < 360)
                {
                    newPt = RectTool.GetRotatePoint(OutRect, newPt, 360 - Property.RotateAngle);
                }
            }
            if (status == ShapeChangeType.Cancle)
            {
                return false;
            }
            // Determine re-sends both stored endpoints to the base attach points, refreshes them
            // and centres RotateCenter on the box; newPt and index are not used.
            if (status == ShapeChangeType.Determine)//当最终确定编辑时,刷新整个bounding Rectangle
            {
                base.MoveAttachPoint(0, new Point(uintConfig.PtSE[0].X, uintConfig.PtSE[0].Y), ShapeChangeType.Operate);
                base.MoveAttachPoint(1, new Point(uintConfig.PtSE[1].X, uintConfig.PtSE[1].Y), ShapeChangeType.Operate);
                base.RefreshAPPos(ShapeChangeType.Determine);
                uintConfig.RotateCenter = new SPoint((int)(uintConfig.X + uintConfig.Width * 0.5), (int)(uintConfig.Y + uintConfig.Height * 0.5));
                return false;

            }
            // Create only takes the snapshot; the model is not changed until a later step with
            // another status.
            if (status == ShapeChangeType.Create)
            {
                unitClone = ObjectClone.DeepClone<GLine>(uintConfig);
            }
            else if (status == ShapeChangeType.Adjust)
            {
                // Adjust moves the snapshot's point at index, so index must be 0 or 1. Without a
                // snapshot nothing happens, and true is still returned.
                if (unitClone != null)
                {
                    unitClone.PtSE[index].X = newPt.X;
                    unitClone.PtSE[index].Y = newPt.Y;
                }
            }
            else
            {
                // Any other status applies the move: the preview is dropped and the point goes
                // into the model. The last attach index maps to PtSE[1] and index 0 to PtSE[0].
                unitClone = null;
                if (index == GetAttachPointCount() - 1)
                {
                    uintConfig.PtSE[1] = new SinglePoint(newPt);
                }

                if (index == 0)
                {
                    uintConfig.PtSE[0] = new SinglePoint(newPt);
                }
                int tempX = Property.Position.X;
                int tempY = Property.Position.Y;
                int tempW = Property.Size.Width;
                int tempH = Property.Size.Height;
                // The bounding box is built from the endpoints with width and height of at least
                // 1. Ends (30,40) and (10,40) give X 10, width 20, Y 40 and height 1.
                if (uintConfig.PtSE[0].X < uintConfig.PtSE[1].X)
                {
                    tempX = uintConfig.PtSE[0].X;
                    tempW = uintConfig.PtSE[1].X - uintConfig.PtSE[0].X > 1 ? uintConfig.PtSE[1].X - uintConfig.PtSE[0].X : 1;
                }
                else
                {
                    tempX = uintConfig.PtSE[1].X;
                    tempW = uintConfig.PtSE[0].X - uintConfig.PtSE[1].X > 1 ? uintConfig.PtSE[0].X - uintConfig.PtSE[1].X : 1;
                }

                if (uintConfig.PtSE[0].Y < uintConfig.PtSE[1].Y)
                {
                    tempY = uintConfig.PtSE[0].Y;
                    tempH = uintConfig.PtSE[1].Y - uintConfig.PtSE[0].Y > 1 ? uintConfig.PtSE[1].Y - uintConfig.PtSE[0].Y : 1;
                }
                else
                {
                    tempY = uintConfig.PtSE[1].Y;
                    tempH = uintConfig.PtSE[0].Y - uintConfig.PtSE[1].Y > 1 ? uintConfig.PtSE[0].Y - uintConfig.PtSE[1].Y : 1;
                }
                // With rotation or mirroring, the box is placed where it lands after rotating
                // relative to the current Rect, and after mirroring too when mirrored. Both
                // endpoints then shift by the same offset so the line keeps its place on screen.
                // The mirror branch is checked first and also applies the rotation.
                if ((EnableRoate() && (Property.RotateAngle > 0 && Property.RotateAngle < 360)) || (EnableMirror() && Property.MirrorState != 0))//有旋转或镜像
                {
                    if (EnableMirror() && Property.MirrorState != 0)
                    {
                        Rectangle ptRect = RectTool.GetRoateResultRect(new Rectangle(tempX, tempY, tempW, tempH), Rect, Property.RotateAngle);
                        ptRect = RectTool.GetMirrorResultRect(ptRect, Rect, Property.MirrorState);
                        int changeX = ptRect.X - tempX;
                        int changeY = ptRect.Y - tempY;

                        Property.Position.X = ptRect.X;
                        Property.Position.Y = ptRect.Y;
                        Property.Size.Width = tempW;
                        Property.Size.Height = tempH;
                        for (int i = 0; i < uintConfig.PtSE.Length; i++)
                        {
                            uintConfig.PtSE[i].X = uintConfig.PtSE[i].X + changeX;
                            uintConfig.PtSE[i].Y = uintConfig.PtSE[i].Y + changeY;
                        }
                        uintConfig.RotateCenter = new SPoint(RectTool.GetCenter(uintConfig.PtSE[0].GetPoint(), uintConfig.PtSE[1].GetPoint()));
                    }
                    else if (EnableRoate() && Property.RotateAngle > 0 && Property.RotateAngle < 360)
                    {
                        Rectangle ptRect = RectTool.GetRoateResultRect(new Rectangle(tempX, tempY, tempW, tempH), Rect, Property.RotateAngle);
                        int changeX = ptRect.X - tempX;
                        int changeY = ptRect.Y - tempY;
                        Property.Position.X = ptRect.X;
                        Property.Position.Y = ptRect.Y;
                        Property.Size.Width = tempW;
                        Property.Size.Height = tempH;
                        for (int i = 0; i < uintConfig.PtSE.Length; i++)
                        {
                            uintConfig.PtSE[i].X = uintConfig.PtSE[i].X + changeX;
                            uintConfig.PtSE[i].Y = uintConfig.PtSE[i].Y + changeY;
                        }
                        uintConfig.RotateCenter = new SPoint(RectTool.GetCenter(uintConfig.PtSE[0].GetPoint(), uintConfig.PtSE[1].GetPoint()));
                    }
                }
                else
                {
                    Property.Position.X = tempX;
                    Property.Position.Y = tempY;
                    Property.Size.Width = tempW;
                    Property.Size.Height = tempH;
                    uintConfig.RotateCenter = new SPoint(RectTool.GetCenter(uintConfig.PtSE[0].GetPoint(), uintConfig.PtSE[1].GetPoint()));

                }
                // Base attach points follow the new endpoints before the refresh, the snapping
                // kind update and the render update.
                for (int i = 0; i < uintConfig.PtSE.Length; i++)
                {
                    base.MoveAttachPoint(i, new Point(uintConfig.PtSE[i].X, uintConfig.PtSE[i].Y), ShapeChangeType.Operate);
                }
                base.RefreshAPPos(ShapeChangeType.Determine);
                //添加吸附线
                ResetSupport(uintConfig);
                UpdateRender();
                // This final RotateCenter, taken from the middle of X, Y, Width and Height,
                // replaces the endpoint midpoint set above.
                uintConfig.RotateCenter = new SPoint((int)(uintConfig.X + uintConfig.Width * 0.5), (int)(uintConfig.Y + uintConfig.Height * 0.5));
                UpdatePublicShapes();
            }
            // True is returned only for Create, Adjust and applied moves.
            return true;
        }

        /// <summary>
        /// A null list returns false with no change. Otherwise the base attach points are always
        /// set up with size 3 whatever selAPSize is, then each point is copied into PtSE, so points
        /// may hold no more entries than PtSE.
        /// </summary>
        public override bool InitAPPos(List<Point> points, int selAPSize = 3)
        {
            if (points == null)
                return false;
            base.InitAPPos(points, 3);
            for (int i = 0; i < points.Count; i++)
            {
                uintConfig.PtSE[i] = new SinglePoint(points[i]);
            }
            return true;
        }

        public void SClick(object sender, ShapeEventArgs args)
        {
            if (uintConfig == null)
            {
                LoggingService.Error("Null object Error On:" + new System.Diagnostics.StackTrace(1, true).GetFrame(0).GetFileLineNumber()
               + "," + new System.Diagnostics.StackTrace(1, true).GetFrame(0).GetFileName());
                return;
            }
            // PtSE is replaced only when there are two or more points, by a new two-element array
            // of the first and last point. Points in between are dropped, and fewer points leave
            // the model as it is.
            if (args.points.Count > 1)
            {
                uintConfig.PtSE = new Hmi.Project.Units.Graphic.SinglePoint[2];
                uintConfig.PtSE[0] = new SinglePoint(args.points[0]);
                uintConfig.PtSE[1] = new SinglePoint(args.points[args.points.Count - 1]);
            }
        }

        public void SDoubleClick(object sender, ShapeEventArgs args)
        {
            if (uintConfig == null)
            {
                LoggingService.Error("Null object Error On:" + new System.Diagnostics.StackTrace(1, true).GetFrame(0).GetFileLineNumber()
               + "," + new System.Diagnostics.StackTrace(1, true).GetFrame(0).GetFileName());
                return;
            }
            // Unlike SClick there is no count check: args.points needs at least one point, and
            // with a single point both ends coincide.
            uintConfig.PtSE = new Hmi.Project.Units.Graphic.SinglePoint[2];
            uintConfig.PtSE[0] = new SinglePoint(args.points[0]);
            uintConfig.PtSE[1] = new SinglePoint(args.points[args.points.Count - 1]);
        }

        public override void OnDoubleClick(object sender, MouseEventArgs e)
        {
            // If a preview is pending, the snapshot's box joined with its rotated bounding box is
            // invalidated so the dashed lines are erased. The snapshot is then dropped before the
            // base handler runs.
            if (unitClone != null)
            {
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(unitClone.Position, unitClone.Size);
                Rectangle outRect = RectTool.GetRotateRectOuterMinRect(rect, 360 - unitClone.RotateAngle);
                HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(Rectangle.Union(rect, outRect));
                unitClone = null;
            }

            base.OnDoubleClick(sender, e);
        }
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The dialog edits a deep copy, so cancelling leaves uintConfig untouched;
            // DoUpdateProperty is passed as the callback.
            Hmi.Project.Units.Graphic.GLine prpertyClone = ObjectClone.DeepClone<Hmi.Project.Units.Graphic.GLine>(uintConfig);
            UpdatePropertyDel updatePropertyMethod = DoUpdateProperty;
            using (LineForm form = new LineForm(prpertyClone, updatePropertyMethod, isOnCreat))
            {
                form.SetCtrl(this);
                // Any pending dashed preview is erased before the modal dialog opens.
                RefreshAndSetCloneNull();
                if (form.ShowDialog() == DialogResult.OK)//如果点击OK
                {
                    // While the form's Line is applied, isUpdateProperty keeps OnResized and
                    // OnPositionChanged from moving PtSE. SaveAndRefresh then pushes the copy's
                    // endpoints to the attach points, and the flag is cleared.
                    isUpdateProperty = true;
                    prpertyClone.RotateCenter = new SPoint(RectTool.GetCenter(prpertyClone.PtSE[0].GetPoint(), prpertyClone.PtSE[1].GetPoint()));
                    this.DoUpdateProperty(form.Line, 0);
                    SaveAndRefresh(prpertyClone);
                    isUpdateProperty = false;
                }
                else
                {
                    // Cancel returns false without calling the base dialog handling.
                    prpertyClone = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        public override void RefreshAndSetCloneNull()
        {
            if (unitClone != null)
            {
                Rectangle rectangle = CaculateRectToRefreshForAttach();
                HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rectangle);
                unitClone = null;
            }
        }

        /// <summary>
        /// Without a preview, this is the model's box. With one, it is the box around the
        /// snapshot's points joined with that box rotated about the snapshot's centre, plus a
        /// margin of 10 on each side.
        /// </summary>
        public override Rectangle CaculateRectToRefreshForAttach()
        {
            Rectangle rectangle = new Rectangle(uintConfig.Position, uintConfig.Size);
            if (unitClone != null)
            {
                List<Point> pts = new List<Point>();
                for (int i = 0; i < unitClone.PtSE.Length; i++)
                {
                    pts.Add(unitClone.PtSE[i].GetPoint());
                }
                Rectangle recttem = RectTool.GetUnsignedRectangleByPoints(pts);
                Rectangle outRect = RectTool.GetRotateRectOuterMinRect(new Point((int)(unitClone.X + 0.5 * unitClone.Width), (int)(unitClone.Y + 0.5 * unitClone.Height)),
                    recttem, unitClone.RotateAngle);
                Rectangle outRect2 = Rectangle.Union(recttem, outRect);
                outRect2.Inflate(10, 10);
                return outRect2;
            }
            return rectangle;
        }

        public void SaveAndRefresh(Hmi.Project.Units.Graphic.GLine newConfigs)
        {
            // Attach points follow newConfigs' endpoints, while ResetSupport below reads
            // uintConfig's endpoints.
            for (int i = 0; i < newConfigs.PtSE.Length; i++)
            {
                base.MoveAttachPoint(i, new Point(newConfigs.PtSE[i].X, newConfigs.PtSE[i].Y), ShapeChangeType.Operate);
            }
            base.RefreshAPPos(ShapeChangeType.Determine);
            //刷新并重新添加吸附线
            ResetSupport(uintConfig);
        }
        /// <summary>
        /// 缩放大小
        /// </summary>
        /// <param name="oldRect">原始大小</param>
        /// <param name="newRect">现在大小</param>
        public override void OnResized(System.Drawing.Rectangle oldRect, System.Drawing.Rectangle newRect)
        {
            if (!isUpdateProperty)
            {
                // Each endpoint is scaled from oldRect to newRect: x' = x*wScale + xl, where xl =
                // newRect.X - oldRect.X*wScale, and likewise for y. Going from old (0,0,100,50) to
                // new (10,20,200,100) gives scales 2 and 2 and offsets 10 and 20, moving (50,25)
                // to (110,70).
                double wScale = newRect.Width * 1.0 / oldRect.Width;
                double hScale = newRect.Height * 1.0 / oldRect.Height;
                double xl = newRect.X - oldRect.X * wScale;
                double yl = newRect.Y - oldRect.Y * hScale;
                uintConfig.PtSE[0].X = (int)Math.Round(uintConfig.PtSE[0].X * 1.0 * wScale + xl);
                uintConfig.PtSE[0].Y = (int)Math.Round(uintConfig.PtSE[0].Y * 1.0 * hScale + yl);
                uintConfig.PtSE[1].X = (int)Math.Round(uintConfig.PtSE[1].X * 1.0 * wScale + xl);
                uintConfig.PtSE[1].Y = (int)Math.Round(uintConfig.PtSE[1].Y * 1.0 * hScale + yl);
                for (int i = 0; i < uintConfig.PtSE.Length; i++)
                {
                    base.MoveAttachPoint(i, new Point(uintConfig.PtSE[i].X, uintConfig.PtSE[i].Y), ShapeChangeType.Operate);
                }
                uintConfig.RotateCenter = new SPoint(RectTool.GetCenter(uintConfig.PtSE[0].GetPoint(), uintConfig.PtSE[1].GetPoint()));
                base.RefreshAPPos(ShapeChangeType.Determine);
            }
            //刷新并重新添加吸附线
            ResetSupport(uintConfig);
            UpdateRender();
            base.OnResized(oldRect, newRect);
        }

        /// <summary>
        /// The snapping kind follows the endpoints: equal X means vertical, else equal Y means
        /// horizontal, else a general line. The X test comes first, so a zero-length line counts as
        /// vertical.
        /// </summary>
        private void ResetSupport(GLine configs)
        {
            if (configs.PtSE[0].X == configs.PtSE[1].X)
            {
                configs.SupportOPMethod = OPMethodEM.VerticalLine;
            }
            else if (configs.PtSE[0].Y == configs.PtSE[1].Y)
            {
                configs.SupportOPMethod = OPMethodEM.HorizonalLine;
            }
            else
            {
                configs.SupportOPMethod = OPMethodEM.Line;

            }

        }
        /// <summary>
        /// 拖动
        /// </summary>
        /// <param name="offx">X</param>
        /// <param name="offy">Y</param>
        public override void OnPositionChanged(int offx, int offy)
        {
            // Both endpoints shift by the drag offset and the attach points follow, unless a
            // property update is in progress; the base handler runs either way.
            if (!isUpdateProperty)
            {
                uintConfig.PtSE[0].X = uintConfig.PtSE[0].X + offx;
                uintConfig.PtSE[0].Y = uintConfig.PtSE[0].Y + offy;
                uintConfig.PtSE[1].X = uintConfig.PtSE[1].X + offx;
                uintConfig.PtSE[1].Y = uintConfig.PtSE[1].Y + offy;
                for (int i = 0; i < uintConfig.PtSE.Length; i++)
                {
                    base.MoveAttachPoint(i, new Point(uintConfig.PtSE[i].X, uintConfig.PtSE[i].Y), ShapeChangeType.Operate);
                }
                uintConfig.RotateCenter = new SPoint(RectTool.GetCenter(uintConfig.PtSE[0].GetPoint(), uintConfig.PtSE[1].GetPoint()));
                base.RefreshAPPos(ShapeChangeType.Determine);
            }
            base.OnPositionChanged(offx, offy);
        }

        public void HandlePoints(Point oldLocation, Point newLocation)
        {
            // Both endpoints shift by newLocation minus oldLocation, so (10,10) to (15,7) moves
            // them by +5,-3. Unlike OnPositionChanged, this ignores isUpdateProperty and does not
            // re-send the points to the base attach points before refreshing.
            int mox = newLocation.X - oldLocation.X;
            int moy = newLocation.Y - oldLocation.Y;
            uintConfig.PtSE[0].X = uintConfig.PtSE[0].X + mox;
            uintConfig.PtSE[0].Y = uintConfig.PtSE[0].Y + moy;
            uintConfig.PtSE[1].X = uintConfig.PtSE[1].X + mox;
            uintConfig.PtSE[1].Y = uintConfig.PtSE[1].Y + moy;
            uintConfig.RotateCenter = new SPoint(RectTool.GetCenter(uintConfig.PtSE[0].GetPoint(), uintConfig.PtSE[1].GetPoint()));
            base.RefreshAPPos(ShapeChangeType.Determine);
            UpdateRender();
        }

        /// <summary>
        /// The body is empty: no minimum size is worked out for a line, and the base version is not
        /// called.
        /// </summary>
        public override void CacuMinSize(Rectangle rectangle)
        {}

        public override void OnRoate()
        {
            // Rotation reaches the base only when it is enabled for this control; otherwise the
            // call does nothing.
            if (EnableRoate())
            {
                base.OnRoate();
            }
        }

        public override void OnMirror()
        {
            // Mirroring reaches the base only when it is enabled for this control; otherwise the
            // call does nothing.
            if (EnableMirror())
            {
                base.OnMirror();
            }
        }
        #endregion
    }
}
