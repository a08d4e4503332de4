/*
 * Edits a polyline or closed polygon shape on the design surface. The Points list in the GPolyline
 * config holds the shape, and the base class's attach points are kept in step with those points. A
 * drag on an attach point reaches MoveAttachPoint with a status code: 0 takes a deep-clone
 * preview, 1 moves a point of the preview, 3 realigns the attach points, 4 returns early, and any
 * other value writes the point into the config and recomputes the bounds. Resizing, moving and
 * HandlePoints scale or shift every point, then call RefreshAPPos(3) and UpdateRender. While
 * isUpdateProperty is true, the resize and move hooks leave the points alone, because the property
 * dialog or a flag-0 size change is setting the geometry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Newtonsoft.Json;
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
using Color = System.Drawing.Color;

namespace Hmi.Units.Component.GraphicPolyline
{
    [Serializable]
    [ControlDefConfig("GPolylineControl", typeof(GPolylineControl), typeof(UnitDefCtrlConfig))]
    public class GPolylineControl : BaseSelectedControl, IShapeEventHandler, IPointsNeedToHandle
    {
        /// <summary>
        /// Static and shared by every instance; the size constructor takes its Size when it is
        /// given an empty size.
        /// </summary>
        public static UnitDefCtrlConfig Config;

        public override BaseDisplayUnit GetDisplayPropertyUnit() { return uintConfig; }

        public override BaseDefCtrlConfig GetConfig() { return Config; }

        /// <summary>
        /// 修改器属性
        /// </summary>
        public override BaseProperty Property
        {
            // The same GPolyline object is also returned by GetDisplayPropertyUnit, so all three
            // views of the control share one config.
            get { return uintConfig; }
            // Because of the as-cast, assigning any BaseProperty that is not a GPolyline stores
            // null here.
            set { uintConfig = value as GPolyline; }
        }

        /// <summary>
        /// 修改时用到的状态
        /// </summary>
        private int status = 2;

        /// <summary>
        /// 标记属性是否被修改过
        /// </summary>
        public bool isUpdateProperty = false;

        /// <summary>
        /// Preview copy used while an attach point is dragged. It is created at status 0 and edited
        /// at status 1. It is cleared when a drag is committed or by RefreshAndSetCloneNull. While
        /// it is non-null, Draw(IntPtr) paints it as dashes and CaculateRectToRefreshForAttach
        /// widens the repaint area around it.
        /// </summary>
        private GPolyline unitClone = null;

        /// <summary>
        /// Committed geometry: position, size, rotation, mirror state, line settings and the point
        /// list.
        /// </summary>
        private GPolyline uintConfig = new GPolyline();

        public GPolylineControl()
        {
        }

        public GPolylineControl(Size size)
            : base(size)
        {
            // An empty size means the caller wants the default, so the shared Config size is used;
            // then the final size is copied into the config.
            if (Config != null)
            {
#pragma warning disable 0252,0253
                if (size.IsEmpty)
                {
                    Size = Config.Size;
                }
#pragma warning restore 0252,0253
            }

            uintConfig.Width = Size.Width;
            uintConfig.Height = Size.Height;
        }
        /// <summary>
        /// 根据flag值结束调整大小，用于辨别是拉动引起的大小调整，还是修改大小引起的大小调整
        /// </summary>
        public override void SizeChangeEnd(int flag = 0)
        {
            // Any flag ends the suppression, so the resize and move hooks go back to rewriting the
            // points.
            isUpdateProperty = false;
        }

        /// <summary>
        /// 根据flag值开始调整大小，用于辨别是拉动引起的大小调整，还是修改大小引起的大小调整
        /// </summary>
        public override void SizeChangeStart(int flag = 0)
        {
            // Only flag 0 sets the suppression; other flags leave isUpdateProperty false, so
            // OnResized still rescales the points.
            isUpdateProperty = (flag == 0);
        }

        /// <summary>
        /// 重写外接矩形，和AutoCAD的外接矩形相同，确保旋转不会导致控件的某一部分无法控制
        /// （旋转后的外接矩形）
        /// </summary>
        [JsonIgnore]
        public override Rectangle OutRect
        {
            get
            {
                Rectangle r = new Rectangle(Position, Size);
                // Bounding box of the control's rectangle after it is turned by 360 minus
                // RotateAngle, so a rotated shape stays fully selectable.
                Rectangle r2 = RectTool.GetRotateRectOuterMinRect(r, 360 - uintConfig.RotateAngle);
                if (uintConfig.UseLine)
                {
                    // Half the stroke width, rounded up, keeps thick lines inside the box. For
                    // example, a weight of 3 gives ceil(1.5) = 2.
                    int inflateValue = (int)Math.Ceiling(uintConfig.Line.Weight * 0.5);
                    if (uintConfig.SIsArrow)
                    {
                        // Arrow heads can reach past the stroke, so the larger half-size wins. For
                        // example, SizeHead 10 gives 5, which beats 2.
                        inflateValue = Math.Max(inflateValue, (int)Math.Ceiling(uintConfig.SizeHead * 0.5));
                    }
                    if (uintConfig.EIsArrow)
                    {
                        inflateValue = Math.Max(inflateValue, (int)Math.Ceiling(uintConfig.SizeTail * 0.5));
                    }
                    // Inflate grows each side, so an inflate value of 5 adds 10 to both the width
                    // and the height.
                    r2.Inflate(inflateValue, inflateValue);
                }
                return r2;
            }
        }

        public override void Draw(Graphics g)
        {
            // The shared renderer draws the committed shape; base.Draw runs after it, so base
            // drawing lies on top.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            // After the normal render, the code draws the dashed drag preview, but only when
            // status is 1 and a clone exists.
            HmiRenderHelper.Render(hdc, this);
            if (!IsHide)
            {
                Graphics g = Graphics.FromHdc(hdc);
                GraphicsState g1 = g.Save();

                if (status == 1 && unitClone != null)
                {
                    Matrix oriMatrix = g.Transform;
                    if (this.EnableRoate())
                    {
                        // Angles of 0 and 360 need no transform. Other angles rotate by 360 minus
                        // the angle about the centre of Property, the same way OutRect does.
                        if (Property.RotateAngle > 0 && Property.RotateAngle < 360)
                        {
                            oriMatrix.RotateAt(360 - Property.RotateAngle, new PointF(Property.Position.X + Property.Size.Width / 2, Property.Position.Y + Property.Size.Height / 2));
                        }
                    }
                    if (this.EnableMirror())
                    {
                        // Mirror codes: 1 flips horizontally, 2 flips both ways, 3 flips
                        // vertically. Scaling by -1 and then translating by 2X+W maps x to 2X+W-x,
                        // so with X=10 and W=20, x=10 becomes 30 and x=30 becomes 10.
                        switch (uintConfig.MirrorState)
                        {
                            case 0:
                                break;
                            case 1:
                                oriMatrix.Scale(-1, 1, MatrixOrder.Append);
                                oriMatrix.Translate(2 * Rect.X + Rect.Width, 1, MatrixOrder.Append); 
                                break;
                            case 2:
                                oriMatrix.Scale(-1, -1, MatrixOrder.Append);
                                oriMatrix.Translate(2 * Rect.X + Rect.Width, 2 * Rect.Y + Rect.Height, MatrixOrder.Append);
                                break;
                            case 3:
                                oriMatrix.Scale(1, -1, MatrixOrder.Append);
                                oriMatrix.Translate(1, 2 * Rect.Y + Rect.Height, MatrixOrder.Append);
                                break;
                            default:
                                break;
                        }
                    }
                    g.Transform = oriMatrix;
                    // The 1-pixel black pen with a 2-on, 2-off dash marks the preview as separate
                    // from the committed shape.
                    Pen p = new Pen(Color.Black, 1);
                    p.DashStyle = DashStyle.Custom;
                    p.DashPattern = new float[] { 2f, 2f };
                    //现在点不是通过attach进行管理的
                    for (int i = 0; i < unitClone.Points.Count - 1; i++)
                    {
                        g.DrawLine(p, unitClone.Points[i].X, unitClone.Points[i].Y, unitClone.Points[i + 1].X, unitClone.Points[i + 1].Y);
                    }
                    // Mode 1 closes the shape by also joining the last preview point back to the
                    // first.
                    if (uintConfig.Mode == 1)
                    {
                        g.DrawLine(p, unitClone.Points[unitClone.Points.Count - 1].X, unitClone.Points[unitClone.Points.Count - 1].Y, unitClone.Points[0].X, unitClone.Points[0].Y);
                    }
                }

                // Restoring the saved state and disposing the Graphics made from the handle comes
                // before base.Draw, which receives the raw handle.
                g.Restore(g1);
                g.Dispose();
            }
            base.Draw(hdc);
        }
        /// <summary>
        /// 绘制多边形原始的点。
        /// 原始的点：没有编辑情况下，attach点即与点集对应，如果控件的attach点被修改，那么
        /// 该方法绘制的点集就不再与attach点重合。
        /// </summary>
        public void DrawAttachDot(Graphics g)
        {
            // Red 6-pixel dots mark the config points, and yellow 4-pixel dots mark the attach
            // markers. The two sets only line up while the attach points still match Points.
            foreach (SinglePoint p in uintConfig.Points)
            {
                g.FillEllipse(new SolidBrush(Color.Red), new Rectangle(p.X - 3, p.Y - 3, 6, 6));
            }
            //绘制默认Attach点
            foreach (DefaultMarker instance in Property.AttachPointList)
            {
                g.FillEllipse(new SolidBrush(Color.Yellow), new Rectangle(instance.Position.X - 2, instance.Position.Y - 2, 4, 4));
            }
        }

        public override void OnDoubleClick(object sender, MouseEventArgs e)
        {
            base.OnDoubleClick(sender, e);
        }

        /// <summary>
        /// 编辑元件属性
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The dialog works on a deep clone, so cancelling leaves uintConfig unchanged;
            // DoUpdateProperty is passed in as the apply callback.
            GPolyline clone = ObjectClone.DeepClone(uintConfig);
            UpdatePropertyDel d = this.DoUpdateProperty;
            using (GPolyLineForm form = new GPolyLineForm(clone, d, isOnCreat))
            {
                form.SetCtrl(this);
                // Any leftover drag preview is repainted away and dropped before the dialog opens.
                RefreshAndSetCloneNull();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Raising isUpdateProperty around the apply keeps the resize and move hooks
                    // from rescaling or shifting the points a second time while the new values
                    // come in.
                    isUpdateProperty = true;
                    // The rotate centre is the integer centre of the box. For example, X=10 and
                    // Width=21 give 10 + 10.5 = 20.5, which truncates to 20.
                    clone.RotateCenter = new SPoint((int)(clone.X + clone.Width * 0.5), (int)(clone.Y + clone.Height * 0.5));
                    DoUpdateProperty(form.Poly, 0);
                    // The attach points are realigned with the clone's points after the form's
                    // result has been applied.
                    SaveAndRefresh(clone);
                    isUpdateProperty = false;
                }
                else
                {
                    //参数修改不成功时，clone置空
                    clone = null;
                    // On cancel, the method returns false without calling the base dialog handler.
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        public override void RefreshAndSetCloneNull()
        {
            if (unitClone != null)
            {
                // The old area is measured while unitClone is still set, because with a clone
                // present the measure covers the preview points; clearing first would shrink the
                // repainted area.
                Rectangle old = CaculateRectToRefreshForAttach();
                HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(old);
                unitClone = null;
            }
        }

        public void SaveAndRefresh(GPolyline newConfigs)
        {
            // Each attach point i is moved to Points[i] with status 2, and then RefreshAPPos(3)
            // recalculates the attach positions.
            for (int i = 0; i < newConfigs.Points.Count; i++)
            {
                //attach点的位置与点集对应
                base.MoveAttachPoint(i, new Point(newConfigs.Points[i].X, newConfigs.Points[i].Y), 2);
            }
            RefreshAPPos(3);
        }
        /// <summary>
        /// 增加通过属性窗体修改AttachPoint的函数
        /// </summary>
        public override bool MoveAttachPoint(int index, Point newPt, int status, BaseProperty old)
        {
            // Status 4 puts back the size, position, attach lists and points from the old property
            // snapshot. Every status then recomputes the rotate centre, and the method always
            // returns false.
            PartHelper.LimitRange(ref newPt, 0);
            if (status == 4)
            {
                Property.Size = old.Size;
                Property.Position = old.Position;
                Property.AttachPointList = old.AttachPointList;
                Property.ApCalculatorList = old.ApCalculatorList;
                (Property as GPolyline).Points = (old as GPolyline).Points;
            }
            uintConfig.RotateCenter = new SPoint((int)(uintConfig.X + uintConfig.Width * 0.5), (int)(uintConfig.Y + uintConfig.Height * 0.5));
            return false;
        }

        public override bool MoveAttachPoint(int index, Point newPt, int status = 2)
        {
            PartHelper.LimitRange(ref newPt, 0);
            // With a null or empty point list there is nothing to move, so the method returns
            // false before status is recorded.
            if (uintConfig.Points == null || !(uintConfig.Points.Count > 0))
                return false;
            // The status is stored in the field so that Draw(IntPtr) knows whether a preview drag
            // is in progress.
            this.status = status;

            //将点通过反向镜像变换到未镜像未旋转之前的状态
            if (this.EnableMirror())
            {
                // The dragged screen point is reflected back about the centre of OutRect. The
                // formula x + (cx - x) * 2 equals 2cx - x, so with cx=50, x=30 becomes 70.
                Point center = new Point((int)(OutRect.X + 0.5 * OutRect.Width), (int)(OutRect.Y + 0.5 * OutRect.Height));
                switch (Property.MirrorState)
                {
                    case 0:
                        break;
                    case 1:
                        newPt.X = newPt.X + (center.X - newPt.X) * 2;
                        newPt.Y = newPt.Y;
                        break;
                    case 2:
                        newPt.X = newPt.X + (center.X - newPt.X) * 2;
                        newPt.Y = newPt.Y + (center.Y - newPt.Y) * 2;
                        break;
                    case 3:
                        newPt.X = newPt.X;
                        newPt.Y = newPt.Y + (center.Y - newPt.Y) * 2;
                        break;
                    default:
                        break;
                }
            }

            if (this.EnableRoate())
            {
                if (Property.RotateAngle > 0 && Property.RotateAngle < 360)
                {
                    // After the mirror is undone, the rotation is undone by turning the point by
                    // 360 minus the angle about OutRect, which brings it into the unrotated frame
                    // where Points are stored.
                    newPt = RectTool.GetRotatePoint(OutRect, newPt, 360 - Property.RotateAngle);
                }
            }

#region 形状生成，编辑完成
            // Statuses 4 and 3 change no points. Status 3 only realigns the attach points with the
            // current config points.
            if (status == 4)
                return false;
            else if (status == 3)
            {
                for (int i = 0; i < uintConfig.Points.Count; i++)
                {
                    //attach点的位置与点集对应
                    base.MoveAttachPoint(i, new Point(uintConfig.Points[i].X, uintConfig.Points[i].Y), 2);
                }
                RefreshAPPos(3);
                return false;
            }
#endregion
#region 形状创建，拉伸，编辑
            // Status 0 starts a drag by snapshotting the config; later status 1 calls edit only
            // this copy.
            if (status == 0)
            {
                //创建AttchPoint，显然已经完成创建是引起的方法调用
                unitClone = ObjectClone.DeepClone(uintConfig);
            }
            else if (status == 1)
            {
                //拉动AttachPoint
                if (unitClone != null)
                {
                    // Only the preview changes here; uintConfig keeps its old points until a
                    // commit status arrives.
                    unitClone.Points[index].X = newPt.X;
                    unitClone.Points[index].Y = newPt.Y;
                }
            }
#endregion
            else
            {
                // Commit: the preview is dropped, the point is written into the config, and a
                // min/max pass finds the new unrotated bounds. For example, points (10,5), (30,20)
                // and (15,40) give x1=10, x2=30, y1=5, y2=40, so w=20 and h=35.
                unitClone = null;
                uintConfig.Points[index].X = newPt.X;
                uintConfig.Points[index].Y = newPt.Y;
                int x1 = uintConfig.Points[0].X;
                int y1 = uintConfig.Points[0].Y;
                int x2 = uintConfig.Points[0].X;
                int y2 = uintConfig.Points[0].Y;
                for (int i = 1; i < uintConfig.Points.Count; i++)
                {
                    if (uintConfig.Points[i].X < x1)
                        x1 = uintConfig.Points[i].X;
                    if (uintConfig.Points[i].X > x2)
                        x2 = uintConfig.Points[i].X;
                    if (uintConfig.Points[i].Y < y1)
                        y1 = uintConfig.Points[i].Y;
                    if (uintConfig.Points[i].Y > y2)
                        y2 = uintConfig.Points[i].Y;
                }
                //顺序不能变化
                int w = x2 - x1;
                int h = y2 - y1;
                int lastPosX = x1;
                int lastPosY = y1;

                // When the shape is rotated or mirrored, the new bounds are mapped through
                // RectTool against the current Rect, and the points are shifted by the offset, so
                // that the stored Position and the points stay in one frame.
                if ((this.EnableRoate() && Property.RotateAngle > 0 && Property.RotateAngle < 360) || (this.EnableMirror() && Property.MirrorState != 0))
                {
                    if (this.EnableMirror() && Property.MirrorState != 0)
                    {
                        // The mirror branch applies the rotate mapping with RotateAngle before the
                        // mirror mapping, without checking EnableRoate here.
                        Rectangle newRect = RectTool.GetRoateResultRect(new Rectangle(lastPosX, lastPosY, w, h), this.Rect, Property.RotateAngle);
                        newRect = RectTool.GetMirrorResultRect(newRect, this.Rect, Property.MirrorState);

                        int offsetX = newRect.X - lastPosX;//镜像旋转之前对于上一次w，h的偏移
                        int offsetY = newRect.Y - lastPosY;
                        //设置属性
                        Property.Position.X = newRect.X;
                        Property.Position.Y = newRect.Y;
                        Property.Size.Width = w;
                        Property.Size.Height = h;
                        for (int i = 0; i < uintConfig.Points.Count; i++)
                        {
                            uintConfig.Points[i].X = uintConfig.Points[i].X + offsetX;
                            uintConfig.Points[i].Y = uintConfig.Points[i].Y + offsetY;
                        }
                    }
                    else if (this.EnableRoate() && Property.RotateAngle > 0 && Property.RotateAngle < 360)
                    {
                        Rectangle newRect = RectTool.GetRoateResultRect(new Rectangle(lastPosX, lastPosY, w, h), this.Rect, Property.RotateAngle);

                        int offsetX = newRect.X - lastPosX;//镜像旋转之前对于上一次w，h的偏移
                        int offsetY = newRect.Y - lastPosY;
                        //设置属性
                        Property.Position.X = newRect.X;
                        Property.Position.Y = newRect.Y;
                        Property.Size.Width = w;
                        Property.Size.Height = h;
                        for (int i = 0; i < uintConfig.Points.Count; i++)
                        {
                            uintConfig.Points[i].X = uintConfig.Points[i].X + offsetX;
                            uintConfig.Points[i].Y = uintConfig.Points[i].Y + offsetY;
                        }
                    }
                }
                else
                {
                    // With no rotation or mirror, the position is simply the minimum corner of the
                    // points.
                    Property.Position.X = x1;
                    Property.Position.Y = y1;
                    Property.Size.Width = w;
                    Property.Size.Height = h;
                }
                // Only the commit path ends here. It realigns the attach points, re-renders,
                // recomputes the rotate centre, updates the public shapes and returns true.
                for (int i = 0; i < uintConfig.Points.Count; i++)
                {
                    //attach点的位置与点集对应
                    base.MoveAttachPoint(i, new Point(uintConfig.Points[i].X, uintConfig.Points[i].Y), 2);
                }
                RefreshAPPos(3);
                UpdateRender();
                uintConfig.RotateCenter = new SPoint((int)(uintConfig.X + uintConfig.Width * 0.5), (int)(uintConfig.Y + uintConfig.Height * 0.5));
                UpdatePublicShapes();
                return true;
            }
            // Statuses 0 and 1 reach this line; they refresh the rotate centre and return false.
            uintConfig.RotateCenter = new SPoint((int)(uintConfig.X + uintConfig.Width * 0.5), (int)(uintConfig.Y + uintConfig.Height * 0.5));
            return false;
        }

        public void SClick(object sender, ShapeEventArgs args)
        { }

        /// <summary>
        /// The shape's points are replaced by the points carried in the event. A null list is
        /// ignored, and the attach points are not touched here.
        /// </summary>
        public void SDoubleClick(object sender, ShapeEventArgs args)
        {
            if (args.points == null)
                return;
            uintConfig.Points = new List<Hmi.Project.Units.Graphic.SinglePoint>();
            foreach (Point p in args.points)
            {
                uintConfig.Points.Add(new SinglePoint(p.X, p.Y));
            }
        }

        public override void OnResized(Rectangle oldRect, Rectangle newRect)
        {
            if (!isUpdateProperty)
            {
                // Each point is mapped from the old rectangle to the new one as x' = x*hScale +
                // (newX - oldX*hScale). For example, old X=100, W=50 and new X=100, W=100 give
                // hScale 2 and offset -100, so x=125 becomes 150, still halfway across.
                double hScale = newRect.Width * 1.0 / oldRect.Width;
                double vScale = newRect.Height * 1.0 / oldRect.Height;
                double offsetX = newRect.X - oldRect.X * hScale;
                double offsetY = newRect.Y - oldRect.Y * vScale;
                for (int i = 0; i < uintConfig.Points.Count; i++)
                {
                    uintConfig.Points[i].X = (int)Math.Round((uintConfig.Points[i].X * 1.0 * hScale + offsetX));
                    uintConfig.Points[i].Y = (int)Math.Round((uintConfig.Points[i].Y * 1.0 * vScale + offsetY));
                }

                for (int i = 0; i < uintConfig.Points.Count; i++)
                {
                    base.MoveAttachPoint(i, new Point(uintConfig.Points[i].X, uintConfig.Points[i].Y), 2);
                }

                RefreshAPPos(3);

                // A missing rotate centre is created, then set to the centre of the new rectangle,
                // truncated to an integer.
                if (uintConfig.RotateCenter == null)
                    uintConfig.RotateCenter = new SPoint();
                uintConfig.RotateCenter.X = (int)(newRect.X + 0.5 * newRect.Width);
                uintConfig.RotateCenter.Y = (int)(newRect.Y + 0.5 * newRect.Height);
            }
            // UpdateRender and the base call run even when the point rewrite is suppressed.
            UpdateRender();
            base.OnResized(oldRect, newRect);
        }

        protected override void OnSizeChanged(Size size)
        {
            // Only the attach positions are refreshed here; the points themselves are rescaled in
            // OnResized.
            if (!isUpdateProperty)
            {
                RefreshAPPos(3);
            }
            UpdateRender();
            base.OnSizeChanged(size);
        }

        public override void OnPositionChanged(int offx, int offy)
        {
            if (!isUpdateProperty)
            {
                // Every point and the rotate centre move by the same offset, so the shape keeps
                // its form. A missing rotate centre is created at (0,0) before the offset is
                // added.
                for (int i = 0; i < uintConfig.Points.Count; i++)
                {
                    uintConfig.Points[i].X = uintConfig.Points[i].X + offx;
                    uintConfig.Points[i].Y = uintConfig.Points[i].Y + offy;
                }

                RefreshAPPos(3);
                if (uintConfig.RotateCenter == null)
                    uintConfig.RotateCenter = new SPoint();
                uintConfig.RotateCenter.X = uintConfig.RotateCenter.X + offx;
                uintConfig.RotateCenter.Y = uintConfig.RotateCenter.Y + offy;
            }
            UpdateRender();
            base.OnPositionChanged(offx, offy);
        }

        /// <summary>
        /// 实现IPointsNeedToHandle.HandlePoints(Point oldLocation, Point newLocation)方法,
        /// 这样在锚点移动虚影时,能够同步移动所有折线点
        /// 特别注意：控件拖动时调用此方法的前提是：一定要操作控件的Property.AttachPointList
        /// </summary>
        /// <param name="oldLocation"></param>
        /// <param name="newLocation"></param>
        public void HandlePoints(Point oldLocation, Point newLocation)
        {
            // All points and the rotate centre shift by the distance between the two locations.
            // For example, moving from (10,10) to (15,8) shifts each one by (5,-2). This runs
            // whether or not isUpdateProperty is set.
            int offsetX = newLocation.X - oldLocation.X;
            int offsetY = newLocation.Y - oldLocation.Y;
            for (int i = 0; i < uintConfig.Points.Count; i++)
            {
                uintConfig.Points[i].X = uintConfig.Points[i].X + offsetX;
                uintConfig.Points[i].Y = uintConfig.Points[i].Y + offsetY;
            }
            RefreshAPPos(3);
            uintConfig.RotateCenter.X = uintConfig.RotateCenter.X + offsetX;
            uintConfig.RotateCenter.Y = uintConfig.RotateCenter.Y + offsetY;
            UpdateRender();
        }

        //操作元件的方法

        /// <summary>
        /// 旋转，默认旋转中心为unit的中心点
        /// </summary>
        public override void OnRoate()
        {
            // Rotation is passed to the base class only when rotation is enabled for this control.
            if (this.EnableRoate())
            {
                base.OnRoate();
            }
        }

        /// <summary>
        /// 镜像，默认镜像中心为unit的中心点
        /// </summary>
        public override void OnMirror()
        {
            // Mirroring is passed to the base class only when mirroring is enabled for this
            // control.
            if (this.EnableMirror())
            {
                base.OnMirror();
            }
        }

        /// <summary>
        /// 计算需要刷新的区域
        /// </summary>
        public override Rectangle CaculateRectToRefreshForAttach()
        {
            // Without a preview, the area to repaint is just the committed box.
            Rectangle rect = new Rectangle(uintConfig.Position, uintConfig.Size);
            //计算需要刷新的区域
            if (unitClone != null)
            {
                List<Point> pl = new List<Point>();
                for (int i = 0; i < unitClone.Points.Count; i++)
                {
                    pl.Add(unitClone.Points[i].GetPoint());
                }
                // The area is the point bounds joined with those bounds rotated about the clone's
                // centre, then grown by 10 on each side (20 wider and 20 taller), so it covers
                // both the unrotated and the rotated preview.
                Rectangle rect1 = RectTool.GetUnsignedRectangleByPoints(pl);
                Rectangle rect2 = RectTool.GetRotateRectOuterMinRect(new Point((int)(unitClone.X + 0.5 * unitClone.Width), (int)(unitClone.Y + 0.5 * unitClone.Height)), rect1, unitClone.RotateAngle);
                Rectangle rect3 = Rectangle.Union(rect1, rect2);
                rect3.Inflate(10, 10);
                return rect3;
            }
            else
                return rect;
        }
    }
}
