/*
 * Implements an editor control for a translating-animation path. The path is an ordered list of
 * points kept in a TanslatingAnim property object, drawn as a dashed polyline with draggable
 * anchor dots. Point edits arrive through MoveAttachPoint with a status code: 0 starts a drag by
 * deep-cloning the property, 1 moves a point of that clone as a live preview, 3 re-syncs, 4
 * cancels, and any other value commits and recomputes position and size from the points' bounding
 * box. Moves, resizes and dialog edits all shift or scale the same points, then push them to the
 * base class's attach points and call RefreshAPPos. The isUpdateProperty flag, raised around
 * dialog updates and some resize drags, makes the resize, move and size-change handlers leave the
 * points untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Hmi.OBVITEC.Core.Extend;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.Comm;
using Svg;
using System.Drawing.Text;
using System.Drawing.Imaging;


using Hmi.UI;
using Hmi.UI.Menu;
using Hmi.OBVITEC.Core.Events;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Core;
using System.ComponentModel;
using Hmi.Informationize;
using Hmi.BaseTool;


using Newtonsoft.Json;

using Hmi.Project.Units.Graphic;
using Hmi.Project.Units.Comm;
using Hmi.Units.ControlStyle;

namespace Hmi.Units.Component.TanslatingAnim
{
    /// <summary>
    /// Registered through the control definition attribute with UnitDefCtrlConfig; the static
    /// Config field below holds that shared configuration and is what GetConfig returns.
    /// </summary>
    [Serializable]
    [ControlDefConfigAttribute("TanslatingAnimControl", typeof(TanslatingAnimControl), typeof(UnitDefCtrlConfig))]//须添加
    public class TanslatingAnimControl : BaseSelectedControl, IShapeEventHandler, IPointsNeedToHandle
    {
        /// <summary>
        /// Drag-preview copy of uintConfig, created on status 0 and updated on status 1. While it
        /// is non-null, Draw(IntPtr) can show it and CaculateRectToRefreshForAttach widens the
        /// repaint area; a commit or RefreshAndSetCloneNull clears it.
        /// </summary>
        private TanslatingAnim unitClone;

        /// <summary>
        /// Last status passed to MoveAttachPoint. Draw only paints the preview path when this is 1,
        /// so it starts at 2 (the commit value) to show no preview.
        /// </summary>
        int status = 2;
        /// <summary>
        /// When true, OnResized, OnPositionChanged and OnSizeChanged skip transforming the points,
        /// so geometry applied elsewhere (dialog result, resize drag with flag 0) is not moved a
        /// second time.
        /// </summary>
        public bool isUpdateProperty = false;
        /// <summary>
        /// Static, so one configuration object is shared by every instance; the sizing constructor
        /// reads its Size when given an empty size.
        /// </summary>
        public static UnitDefCtrlConfig Config;
        
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }
        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }
        public override BaseProperty Property
        {
            //获取和设置默认值
            get
            {
                return this.uintConfig;
            }
            set
            {
                this.uintConfig = value as TanslatingAnim;
            }
        }


        /// <summary>
        /// Backing property object holding the path points, segment times and bindings; Property
        /// exposes it, and its setter stores null if given an object that is not a TanslatingAnim.
        /// </summary>
        private TanslatingAnim uintConfig = new TanslatingAnim();
        public TanslatingAnimControl() : base()
        {

        }
        public TanslatingAnimControl(Size size) : base(size)
        {

            // Falls back to the configured default size only when a config exists and the
            // requested size is empty; either way the property's width and height are copied from
            // the resulting control size.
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

        //拖拽结束
        public override void SizeChangeEnd(int flag = 0)
        {
            this.isUpdateProperty = false;
        }
        //开始拖拽
        public override void SizeChangeStart(int flag = 0)
        {
            // Only flag 0 raises isUpdateProperty for the drag; any other flag clears it, so
            // OnResized will scale the points for those drags.
            this.isUpdateProperty = flag == 0 ? true : false;
        }
        public override void Draw(Graphics g)
        {

            HmiRenderHelper.Render(g, this);
            if (!IsHide)
            {

            }
            base.Draw(g);
        }
        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);

            if (!IsHide)
            {
                System.Drawing.Graphics g = Graphics.FromHdc(hdc);
                Pen pen = new Pen(Color.Black);
                //虚线
                pen.DashStyle = DashStyle.Custom;
                pen.DashPattern = new float[] { 2, 2 };
                // Draws one dashed segment per consecutive pair, so a path with N points gives N-1
                // segments and an empty or single-point path draws nothing.
                for (int iDrawDot = 0; iDrawDot < this.uintConfig.Points.Count - 1; iDrawDot++)
                {
                    g.DrawLine(pen, uintConfig.Points[iDrawDot].X, uintConfig.Points[iDrawDot].Y, uintConfig.Points[iDrawDot + 1].X, uintConfig.Points[iDrawDot + 1].Y);
                }
                // Preview of the path being dragged is drawn over the committed one only during
                // status 1 and only after a status 0 call has created the clone.
                if (status == 1 && unitClone != null)
                {
                    Pen pen2 = new Pen(Color.Black, 1);
                    //虚线
                    pen2.DashStyle = DashStyle.Custom;
                    pen2.DashPattern = new float[] { 2, 2 };
                    for (int iDrawDot = 0; iDrawDot < this.unitClone.Points.Count - 1; iDrawDot++)
                    {
                        g.DrawLine(pen2, unitClone.Points[iDrawDot].X, unitClone.Points[iDrawDot].Y, unitClone.Points[iDrawDot + 1].X, unitClone.Points[iDrawDot + 1].Y);
                    }
                }
                
                // The Graphics was created from the device context here, so it is disposed here;
                // the context itself belongs to the caller.
                g.Dispose();
            }
            
            
            
            base.Draw(hdc);
        }

        //绘制锚点
        public void DrawAttachDot(Graphics g)
        {
            // Red 6x6 dots centred on each path point (offset by 3 on both axes), then smaller
            // yellow 4x4 dots centred on the base class attach markers.
            foreach (SinglePoint pt in uintConfig.Points)
            {
                g.FillEllipse(new SolidBrush(Color.Red), new Rectangle(pt.X - 3, pt.Y - 3, 6, 6));
            }
            foreach (DefaultMarker marker in Property.AttachPointList)
            {
                g.FillEllipse(new SolidBrush(Color.Yellow), new Rectangle(marker.Position.X - 2, marker.Position.Y - 2, 4, 4));
            }
        }
        public override void OnDoubleClick(object sender, MouseEventArgs e)
        {
            base.OnDoubleClick(sender, e);
            
        }
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The dialog edits a deep clone, so cancelling leaves uintConfig unchanged.
            TanslatingAnim tmpClone = uintConfig.DeepClone<TanslatingAnim>();
            
            UpdatePropertyDel d = new UpdatePropertyDel(this.DoUpdateProperty);
            using (TanslatingAnimForm form = new TanslatingAnimForm(tmpClone, d, isOnCreat))
            {
                form.SetCtrl(this);
                // Drops any leftover drag preview and repaints its area before the modal dialog
                // opens.
                RefreshAndSetCloneNull();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Raised while the dialog result is applied so the resize and move handlers
                    // triggered by DoUpdateProperty do not shift or scale the points again.
                    this.isUpdateProperty = true;
                    this.DoUpdateProperty(form.Anim);
                    // Pushes the clone's points into the base attach points; this relies on the
                    // clone passed to the form being the one the form edited.
                    SaveAndRefresh(tmpClone);
                    this.isUpdateProperty = false;
                    LoggingService.Info("TanslatingAnimControl->ShowPropertyDialog Position X,Y:" + tmpClone.Position.X + "," + tmpClone.Position.Y +
                    " Size W,H:" + tmpClone.Size.Width + "," + tmpClone.Size.Height + "经点:" + tmpClone.ToString());
                }
                else
                {
                    LoggingService.Info("TanslatingAnimControl->ShowPropertyDialog Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
                    " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
                    tmpClone = null;
                    // A cancelled dialog returns false without reaching the base implementation.
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }
        #region 锚点操作
        public override void RefreshAndSetCloneNull()
        {
            // Nothing to repaint when no drag is in progress; otherwise the area covering the
            // clone's path is invalidated before the clone is dropped, so the stale preview is
            // erased.
            if (unitClone != null)
            {
                Rectangle rect = CaculateRectToRefreshForAttach();
                HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
                unitClone = null;
            }
        }
        public void SaveAndRefresh(TanslatingAnim newConfigs)
        {
            // Each point index i is passed to the base MoveAttachPoint with status 2, so base
            // attach point i mirrors path point i.
            for (int i = 0; i < newConfigs.Points.Count; i++)
            {
                base.MoveAttachPoint(i, new Point(newConfigs.Points[i].X, newConfigs.Points[i].Y), 2);
            }
            RefreshAPPos();
            ResetSupport(uintConfig);
            LoggingService.Info("TanslatingAnimControl->MoveAttachPoint Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
            " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
        }
        #endregion 
        public override bool MoveAttachPoint(int index, Point newPt, int status, BaseProperty old)
        {

            // newPt is passed by ref, so PartHelper.LimitRange may change it before it is logged
            // or used.
            PartHelper.LimitRange(ref newPt, 0);
            LoggingService.Info("TanslatingAnimControl->" + "MoveAttachPoint index=" + index + ",newPt X,Y:" + newPt.X + "," + newPt.Y + ",status=" + status);

            // On cancel (4) the size, position, attach lists and points are restored from the old
            // snapshot; every other status only recomputes the supported resize mode.
            if (status == 4)//取消
            {
                Property.Size = old.Size;
                Property.Position = old.Position;
                Property.AttachPointList = old.AttachPointList;
                Property.ApCalculatorList = old.ApCalculatorList;
                (Property as TanslatingAnim).Points = (old as TanslatingAnim).Points;
            }
            ResetSupport(uintConfig);
            LoggingService.Info("TanslatingAnimControl->MoveAttachPoint Old old Position X,Y:" + old.Position.X + "," + old.Position.Y +
            " Size W,H:" + old.Size.Width + "," + old.Size.Height + "经点:" + old.ToString());
            LoggingService.Info("TanslatingAnimControl->MoveAttachPoint Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
            " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
            return false;
            
        }
        public override bool MoveAttachPoint(int index, Point newPt, int status = 2)
        {
            PartHelper.LimitRange(ref newPt, 0);
            // A null or empty point list makes the whole call a no-op returning false, so index is
            // never used against an empty list.
            if (this.uintConfig.Points != null && this.uintConfig.Points.Count > 0)
            {
                // Stored before any branch so Draw knows whether a preview drag (1) is active.
                this.status = status;
                 LoggingService.Info("TanslatingAnimControl->MoveAttachPoint index=" + index + ",newPt X,Y:" + newPt.X + "," + newPt.Y + ",status=" + status);
                //镜像
                if (this.EnableMirror())
                {
                    Point CenterPt;
                    // Centre of OutRect, used as the reflection axis. Example: centre X 100 and
                    // newPt.X 80 gives 80 + (100 - 80) * 2 = 120 for a left-right mirror.
                    CenterPt = new Point((int)(this.OutRect.X + 0.5 * this.OutRect.Width), (int)(this.OutRect.Y + 0.5 * this.OutRect.Height));

                    switch (this.Property.MirrorState)
                    {
                        case (int)MirrorTypeState.None:
                            {
                                break;
                            }

                        case (int)MirrorTypeState.LRMirror:
                            {
                                newPt.X = newPt.X + (CenterPt.X - newPt.X) * 2;
                                newPt.Y = newPt.Y;
                                break;
                            }
                        case (int)MirrorTypeState.LRUDMirror:
                            {
                                newPt.X = newPt.X + (CenterPt.X - newPt.X) * 2;
                                newPt.Y = newPt.Y + (CenterPt.Y - newPt.Y) * 2;
                                break;
                            }
                        case (int)MirrorTypeState.UDMirror:
                            {
                                newPt.X = newPt.X;
                                newPt.Y = newPt.Y + (CenterPt.Y - newPt.Y) * 2;
                                break;
                            }

                    }

                }
                //结束
                //旋转
                if (this.EnableRoate())
                {
                    // Angles 0 and 360 (and anything outside 1..359) are treated as unrotated.
                    // Otherwise the point is rotated by 360 minus the angle, turning a screen
                    // position back into the unrotated frame the points are stored in.
                    if ((this.Property.RotateAngle > 0) && (this.Property.RotateAngle < 360))
                    {
                        newPt = RectTool.GetRotatePoint(this.OutRect, newPt, (360 - this.Property.RotateAngle));
                    }
                }


                // Cancel only logs and returns false here; the control's points were never changed
                // during a preview drag, so nothing needs restoring.
                if (status == 4)//取消
                {
                    LoggingService.Info("TanslatingAnimControl->MoveAttachPoint Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
                    " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
                    return false;  
                }
                else if (status == 3)  //确认
                {
                    // Confirm re-sends every stored point to the base attach points with status 2,
                    // without touching position or size.
                    for (int iDrawDot = 0; iDrawDot < this.uintConfig.Points.Count; iDrawDot++)
                    {
                        base.MoveAttachPoint(iDrawDot, new Point(uintConfig.Points[iDrawDot].X,uintConfig.Points[iDrawDot].Y),2);
                    }
                    RefreshAPPos();
                    LoggingService.Info("TanslatingAnimControl->MoveAttachPoint Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
                    " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
                    return false;
                }
                else if(status == 0)//开始编辑
                {
                    // Start of a drag: snapshot the whole property so status 1 calls can move
                    // points on the copy only.
                    this.unitClone = this.uintConfig.DeepClone<TanslatingAnim>();
                }
                else if (status == 1)//拖动过程中
                {
                    // A status 1 call without a prior status 0 has no clone and is ignored. index
                    // is not range-checked against the clone's points.
                    if (this.unitClone != null)
                    {
                        this.unitClone.Points[index].X = newPt.X;
                        this.unitClone.Points[index].Y = newPt.Y;
                    }

                }
                else//拖动
                {
                    // Commit path: the preview is dropped and the dragged point is written into
                    // the real configuration.
                    this.unitClone = null;
                    uintConfig.Points[index].X = newPt.X;
                    uintConfig.Points[index].Y = newPt.Y;
                    // Scans all points for the bounding box. Example: (10,50) and (40,20) give
                    // left 10, right 40, top 20, bottom 50, so width 30 and height 30.
                    int PosTx = this.uintConfig.Points[0].X, PosTy = this.uintConfig.Points[0].Y, PosBx = this.uintConfig.Points[0].X, PosBy = this.uintConfig.Points[0].Y;
                    for (int iPos = 1; iPos < this.uintConfig.Points.Count; iPos++)
                    {
                        if (this.uintConfig.Points[iPos].X < PosTx) PosTx = this.uintConfig.Points[iPos].X;
                        if (this.uintConfig.Points[iPos].X > PosBx) PosBx = this.uintConfig.Points[iPos].X;
                        if (this.uintConfig.Points[iPos].Y < PosTy) PosTy = this.uintConfig.Points[iPos].Y;
                        if (this.uintConfig.Points[iPos].Y > PosBy) PosBy = this.uintConfig.Points[iPos].Y;
                    }
                    int width = PosBx - PosTx;
                    int height = PosBy - PosTy;
                    int x = PosTx;
                    int y = PosTy;

                    // Mirroring takes precedence: if it is active, the mirrored branch also
                    // applies the rotation result, so the rotated-only branch runs only when no
                    // mirror is set.
                    bool isMirrored = this.EnableMirror() && this.Property.MirrorState != (int)MirrorTypeState.None;
                    bool isRotated = this.EnableRoate() && (this.Property.RotateAngle > 0) && (this.Property.RotateAngle < 360);
                    //镜像
                    if (isMirrored)
                    {
                        // The raw bounding box is passed through the rotation result and then the
                        // mirror result. Position is set to the transformed corner, and every
                        // point is shifted by the same offset so the path stays inside that
                        // rectangle. Size keeps the raw box width and height.
                        Rectangle rectResult = RectTool.GetRoateResultRect(new Rectangle(x, y, width, height), this.Rect, this.Property.RotateAngle);
                        rectResult = RectTool.GetMirrorResultRect(rectResult, this.Rect, this.Property.MirrorState);
                        int offx = rectResult.X - x;
                        int offy = rectResult.Y - y;

                        this.Property.Position.X = rectResult.X;
                        this.Property.Position.Y = rectResult.Y;
                        this.Property.Size.Width = width;
                        this.Property.Size.Height = height;
                        for (int i = 0; i < uintConfig.Points.Count; i++) 
                        {
                            uintConfig.Points[i].X = uintConfig.Points[i].X + offx;
                            uintConfig.Points[i].Y = uintConfig.Points[i].Y + offy;
                        }
                    }
                    //旋转
                    else if (isRotated)
                    {
                        // Same as the mirrored case but with only the rotation result; offx and
                        // offy move the points from the raw box corner to the rotated box corner.
                        Rectangle rectResult = RectTool.GetRoateResultRect(new Rectangle(x, y, width, height), this.Rect, this.Property.RotateAngle);
                        int offx = rectResult.X - x;
                        int offy = rectResult.Y - y;

                        this.Property.Position.X = rectResult.X;
                        this.Property.Position.Y = rectResult.Y;
                        this.Property.Size.Width = width;
                        this.Property.Size.Height = height;
                        for (int i = 0; i < uintConfig.Points.Count; i++) 
                        {
                            uintConfig.Points[i].X = uintConfig.Points[i].X + offx;
                            uintConfig.Points[i].Y = uintConfig.Points[i].Y + offy;
                        }
                    }//结束
                    else
                    {
                        // Unrotated, unmirrored paths simply take the bounding box as position and
                        // size.
                        this.Property.Position.X = PosTx;
                        this.Property.Position.Y = PosTy;
                        this.Property.Size.Width = width;
                        this.Property.Size.Height = height;
                    }
                    // After any shift, every point is re-sent so the base attach points match the
                    // final point coordinates before RefreshAPPos.
                    for (int i = 0; i < uintConfig.Points.Count; i++) 
                    {
                        base.MoveAttachPoint(i, new Point(uintConfig.Points[i].X, uintConfig.Points[i].Y),2);
                    }
                    RefreshAPPos();
                    // The supported resize mode is recomputed because the drag may have lined up
                    // or separated the points.
                    ResetSupport(uintConfig);
                    LoggingService.Info("TanslatingAnimControl->MoveAttachPoint Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
                    " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
                    UpdateRender();
                    this.UpdatePublicShapes();
                    // Only the commit path returns true; all other statuses return false.
                    return true;
                }
                LoggingService.Info("TanslatingAnimControl->MoveAttachPoint Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
                " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
            }
            return false;
        }
        //单击
        public void SClick(object sender, ShapeEventArgs args)
        {
            LoggingService.Info("TanslatingAnimControl->SClick Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
            " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
        }
        //双击
        public void SDoubleClick(object sender, ShapeEventArgs args)
        {
            // Replaces the whole path with the clicked points and rebuilds Times from scratch, so
            // Times gets exactly one entry per segment (Count - 1).
            if (args.points == null) return;
            uintConfig.Points = new List<SinglePoint>();
            uintConfig.Times = new List<double>();
            foreach (Point pt in args.points)
            {
                uintConfig.Points.Add(new SinglePoint(pt.X, pt.Y));
            }
            for (int i = 0; i < uintConfig.Points.Count - 1;i++ )
            {
                double middle = Math.Pow((uintConfig.Points[i].X - uintConfig.Points[i + 1].X), 2) + Math.Pow((uintConfig.Points[i].Y - uintConfig.Points[i + 1].Y), 2);
                double middleSqrt = Math.Sqrt(middle);
                // Segment length divided by 50, times 1000. Example: (0,0) to (30,40) has length
                // 50 and gives 1000.
                double time = middleSqrt/50*1000;
                uintConfig.Times.Add(time);
            }
           
            LoggingService.Info("TanslatingAnimControl->SDoubleClick Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
            " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
        }


        //重置大小
        public override void OnResized(Rectangle oldRect, Rectangle newRect)
        {

            // Skipped while isUpdateProperty is set; otherwise each point is mapped from oldRect
            // to newRect. Zoom is new/old per axis and offset = newX - oldX * zoom. Example:
            // oldRect X 10 W 100, newRect X 20 W 200 gives zoom 2 and offset 0, so X 60 becomes
            // 120 and the left edge 10 becomes 20.
            if (!isUpdateProperty)
            {
                LoggingService.Info("TanslatingAnimControl->OnResized oldRect(x,y,w,h):(" + oldRect.X + "," + oldRect.Y + "," + oldRect.Width + "," + oldRect.Height + ")");
                LoggingService.Info("TanslatingAnimControl->OnResized newRect(x,y,w,h):(" + newRect.X + "," + newRect.Y + "," + newRect.Width + "," + newRect.Height + ")");

                double zoomWidth = newRect.Width * 1.0 / oldRect.Width;
                double zoomHeight = newRect.Height * 1.0 / oldRect.Height;
                double offsetX = newRect.X - oldRect.X * zoomWidth;
                double offsetY = newRect.Y - oldRect.Y * zoomHeight;
                for (int i = 0; i < uintConfig.Points.Count; i++) 
                {
                    // Rounded to the nearest integer, so repeated resizes can drift by a pixel.
                    uintConfig.Points[i].X = (int)Math.Round(uintConfig.Points[i].X * 1.0 * zoomWidth +  offsetX);
                    uintConfig.Points[i].Y = (int)Math.Round(uintConfig.Points[i].Y * 1.0 * zoomHeight + offsetY);
                }
                for (int i = 0; i < uintConfig.Points.Count; i++) 
                {
                    base.MoveAttachPoint(i, new Point(uintConfig.Points[i].X, uintConfig.Points[i].Y),2);
                }
                RefreshAPPos();
            }

            // Re-rendering and the base call happen even when the points were left alone.
            UpdateRender();
            base.OnResized(oldRect, newRect);
            LoggingService.Info("TanslatingAnimControl->OnResized Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
            " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
        }

        protected override void OnSizeChanged(Size size)
        {
            LoggingService.Info("TanslatingAnimControl->OnSizeChanged size(w,h):(" + size.Width + "," + size.Height + ")");
            // Attach points are refreshed only outside property updates, but the resize mode and
            // render are always updated.
            if (!isUpdateProperty)
            {
                RefreshAPPos();
            }
            ResetSupport(uintConfig);
            UpdateRender();
            base.OnSizeChanged(size);
            LoggingService.Info("TanslatingAnimControl->OnSizeChanged Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
            " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
        }

        private void ResetSupport(TanslatingAnim configs)
        {
            // Order matters: all-equal is checked first because a single point or identical points
            // also pass both the X and Y checks. All points sharing X gives ResizeX, all sharing Y
            // gives ResizeY, otherwise Wandh.
            if (IsAllEqual(configs))
            {
                configs.SupportOPMethod = OPMethodEM.Nothing;
            }
            else if (IsXEqual(configs))
            {
                configs.SupportOPMethod = OPMethodEM.ResizeX;
            }
            else if (IsYEqual(configs))
            {
                configs.SupportOPMethod = OPMethodEM.ResizeY;
            }
            else
            {
                configs.SupportOPMethod = OPMethodEM.Wandh;
            }
        }
        public bool IsXEqual(TanslatingAnim configs)
        {
            // Points at index 1 onward are compared with the first; a null or empty list falls
            // through and counts as equal.
            if (configs.Points != null && configs.Points.Count > 0)
            {
                int baseX = configs.Points[0].X;
                for (int i = 1; i < configs.Points.Count; i++)
                {
                    if (configs.Points[i].X != baseX)
                    {
                        return false;
                    }
                }
            }
            // True for null, empty or single-point lists.
            return true;
        }
        public bool IsYEqual(TanslatingAnim configs)
        {
            if (configs.Points != null && configs.Points.Count > 0)
            {
                int baseY = configs.Points[0].Y;
                for (int i = 1; i < configs.Points.Count; i++)
                {
                    if (configs.Points[i].Y != baseY)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        public bool IsAllEqual(TanslatingAnim configs)
        {
            // Both coordinates must match the first point. Like the single-axis checks, null or
            // empty counts as equal, so ResetSupport then picks Nothing.
            if (configs.Points != null && configs.Points.Count > 0)
            {
                int baseY = configs.Points[0].Y;
                int baseX = configs.Points[0].X;
                for (int i = 1; i < configs.Points.Count; i++)
                {
                    if (configs.Points[i].X != baseX)
                    {
                        return false;
                    }
                    if (configs.Points[i].Y != baseY)
                    {
                        return false;
                    }
                }
            }
            return true;

        }
        //移动大小改变
        public override void OnPositionChanged(int offx, int offy)
        {
            // Moves every point by the same offset unless a property update is in progress;
            // rendering and the base call still run either way.
            if (!isUpdateProperty)
            {
                LoggingService.Info("TanslatingAnimControl->OnPositionChanged " + "(offx,offy):(" + offx + "," + offy + ")");
                for (int i = 0; i < uintConfig.Points.Count; i++)
                {
                    uintConfig.Points[i].X = uintConfig.Points[i].X + offx;
                    uintConfig.Points[i].Y = uintConfig.Points[i].Y + offy;
                }

                RefreshAPPos();
                LoggingService.Info("TanslatingAnimControl->OnPositionChanged Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
                " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
            }
            UpdateRender();
            base.OnPositionChanged(offx, offy);
        }

        /// <summary>
        /// Unlike OnPositionChanged, this shift ignores isUpdateProperty. Points move by
        /// newLocation minus oldLocation, e.g. (10,10) to (15,8) shifts each point by (5,-2).
        /// </summary>
        public void HandlePoints(Point oldLocation, Point newLocation)
        {
            LoggingService.Info("TanslatingAnimControl->HandlePoints oldLocation(x,y):(" + oldLocation.X + "," + oldLocation.Y + ")");
            LoggingService.Info("TanslatingAnimControl->HandlePoints newLocation(x,y):(" + newLocation.X + "," + newLocation.Y + ")");
            int offx = newLocation.X - oldLocation.X;
            int offy = newLocation.Y - oldLocation.Y;
            for (int i = 0; i < uintConfig.Points.Count; i++)
            {
                uintConfig.Points[i].X = uintConfig.Points[i].X + offx;
                uintConfig.Points[i].Y = uintConfig.Points[i].Y + offy;
            }
            RefreshAPPos();
            LoggingService.Info("TanslatingAnimControl->HandlePoints Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
            " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
            UpdateRender();
        }
        //旋转
        public override void OnRoate()
        {
            // Rotation is forwarded to the base only when EnableRoate allows it; otherwise the
            // call does nothing.
            if(this.EnableRoate())
            {
                base.OnRoate();
                LoggingService.Info("TanslatingAnimControl->OnRoate Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
                " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
            }
        }
        //镜像
        public override void OnMirror()
        {
            // Mirroring likewise reaches the base only when EnableMirror allows it.
            if (this.EnableMirror())
            {
                base.OnMirror();
            }
        }
        #region 动画指向操作: 新添加后的重置图元操作

        /// <summary>
        /// 重置动画指向图元列表  与其它图元连接图库构造弟子公共调用接口 添加、删除指向关系 
        /// (非动画指向类请不要 通过此接口设置指向)
        /// </summary>
        public override void ResetAnimShapes(List<BaseShape> shapes, out uint[] bindingShape, bool isParent = true)
        {
            //------------
            //1-首次新建
            //新建时因上下文操作需要 边缘触碰选中控件需要加入shapes中
            if (shapes != null)
            {
                // Works on a copy so the caller's list is not modified.
                List<BaseShape> composedShapes = new List<BaseShape>();
                composedShapes.AddRange(shapes);

                // delete this from shapes
                bool find = false;
                int del_index = 0;
                // Only the first entry that is this control or any other TanslatingAnimControl is
                // removed, so a second such entry stays in the list.
                for (int i = 0; i < composedShapes.Count; i++)
                {
                    if (composedShapes[i] == this || composedShapes[i] is TanslatingAnimControl)
                    {
                        find = true;
                        del_index = i;
                        break;
                    }
                }
                if (find)
                {
                    composedShapes.RemoveAt(del_index);
                }

                //复制图元元素CtrlIdx
                List<uint> lstCtrlIdxs = new List<uint>();
                // Only ProjectBaseControl entries contribute their CtrlIdx; other shapes are
                // dropped, and an empty result still stores an empty array rather than null.
                for (int i = 0; i < composedShapes.Count; i++)
                {
                    if (composedShapes[i] is ProjectBaseControl)
                    {
                        lstCtrlIdxs.Add((composedShapes[i] as ProjectBaseControl).CtrlIdx);
                    }
                }
                uintConfig.BindingShape = lstCtrlIdxs.ToArray();
            }
            else
            {
                // A null shape list clears the bindings.
                uintConfig.BindingShape = null;
                bindingShape = null;
            }
            //------------
            if (uintConfig.BindingShape != null)
            {
                // The caller gets a copy of the array, so changing it does not alter the stored
                // bindings.
                bindingShape = (uint[])uintConfig.BindingShape.Clone();
            }
            else
            {
                bindingShape = null;
            }
            LoggingService.Info("TanslatingAnimControl->ResetAnimShapes Position X,Y:" + uintConfig.Position.X + "," + uintConfig.Position.Y +
                " Size W,H:" + uintConfig.Size.Width + "," + uintConfig.Size.Height + "经点:" + uintConfig.ToString());
        }
        #endregion 



        public override Rectangle CaculateRectToRefreshForAttach()
        {
            // Without a drag preview, the repaint area is just the control's property rectangle.
            Rectangle rect = new Rectangle(this.Property.Position, this.Property.Size);
            if (unitClone != null)
            {

                    List<Point> lstAllAttach = new List<Point>();
                    for (int i = 0; i < this.unitClone.Points.Count; i++)
                    {
                        lstAllAttach.Add(unitClone.Points[i].GetPoint());
                    }
                    // Bounding box of the clone's points, then its outer rectangle rotated about
                    // the clone's centre by the clone's angle; the union covers both the drawn and
                    // rotated extents.
                    Rectangle rectAllAttach = RectTool.GetUnsignedRectangleByPoints(lstAllAttach);
                    Rectangle rectAllAttachOutMax = RectTool.GetRotateRectOuterMinRect(new Point((int)(unitClone.X + 0.5 * unitClone.Width), (int)(unitClone.Y + 0.5 * unitClone.Height)), rectAllAttach, unitClone.RotateAngle);
                    Rectangle rectTmp = Rectangle.Union(rectAllAttach, rectAllAttachOutMax);
                    // Grown by 10 on every side so anchor dots and dashed lines on the edge are
                    // also repainted.
                    rectTmp.Inflate(10, 10);
                    return rectTmp;
            }
            else
                return rect;
        }
    }
}
