/*
 * Pipe-like shape whose geometry is the polyline in FluidData.Coordinate, mirrored into the base
 * class's attach points. Dragging a point runs through the three-argument MoveAttachPoint. Create
 * snapshots the data into a preview clone, Adjust edits only that clone so Draw(IntPtr) shows it
 * dashed, and any other status edits the live points, recomputes the bounds padded by the pipe
 * width, and resyncs the attach points. Every drag keeps segments horizontal or vertical using the
 * directions InitAPPosDir stores in dir. Whole-shape moves and resizes translate the coordinates
 * unless isMoveAttach or isUpdateProperty is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Frame.Comm;
using Hmi.Project.Control;
using Hmi.UI;
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Events;
using Hmi.OBVITEC.Core.Extend;
using Hmi.OBVITEC.Core.Shape;
using Newtonsoft.Json;

using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.Project.Units.Graphic;
using Hmi.Units.ControlStyle;
using Hmi.OBVITEC.Core.Tool;

namespace Hmi.Units.Component.Fluid
{
    [Serializable]
    [ControlDefConfig("FluidControl", typeof(FluidControl), typeof(UnitDefCtrlConfig))]
    public class FluidControl : BaseSelectedControl, IShapeEventHandler, IPointsNeedToHandle
    {
        /// <summary>
        /// One entry per attach point. Entry i describes the segment from point i to point i + 1: 1
        /// when both share X (vertical), 0 when both share Y (horizontal), -1 otherwise. The last
        /// entry is never assigned and stays 0.
        /// </summary>
        public int[] dir;
        /// <summary>
        /// Set by the three-argument MoveAttachPoint while a point drag is running. While it is
        /// set, OnPositionChanged and OnResized return at once, so the coordinates are not
        /// translated during direct point editing.
        /// </summary>
        private bool isMoveAttach = false;
        /// <summary>
        /// True during a size change started with flag 0 and while a confirmed property dialog is
        /// being applied. While it is set, OnResized and OnPositionChanged leave the coordinates
        /// untouched.
        /// </summary>
        public bool isUpdateProperty = false;
        /// <summary>
        /// Half the pipe width, enlarged by the frame percentage and rounded up. For example, width
        /// 10 and percentage 20 give ceil(120 × 0.01 × 10 / 2) = 6. Every dragged point is passed
        /// through PartHelper.LimitRange with this value.
        /// </summary>
        public int FluidLimit
        {
            get
            {
                int width = uintConfig.CatheterWidget;
                int pect = uintConfig.CatheterFrameWidgetPecent;
                return (int)Math.Ceiling((100 + pect) * 0.01 * width / 2);
            }
        }

        /// <summary>
        /// Shared by all instances and returned as is by GetConfig, so it is null until something
        /// assigns it.
        /// </summary>
        public static UnitDefCtrlConfig Config;
        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        /// <summary>
        /// 默认触发器控件属性信息
        /// </summary>
        private int status = ShapeChangeType.Operate;
        /// <summary>
        /// Holds the pipe's points, width settings and bounds. Property, XJdigitalInputUnit and
        /// GetDisplayPropertyUnit all hand out this same instance, so a change made through any of
        /// them is seen by the others.
        /// </summary>
        private FluidData uintConfig = new FluidData();

        // 工艺体
        private FluidData unitClone;


        /// <summary>
        /// 获取/设置 触发器控件属性信息
        /// </summary>
        public FluidData XJdigitalInputUnit
        { get => uintConfig; set => uintConfig = value; }

        /// <summary>
        /// 实现获取控件属性信息接口
        /// </summary>
        public override BaseProperty Property
        {
            get => uintConfig;
            // The as cast stores null for any value that is not FluidData.
            set => uintConfig = value as FluidData;
        }

        /// <summary>
        /// 获取属性面板展示属性
        /// </summary>
        /// <returns></returns>
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        /// <summary>
        /// 默认触发器空间属性构造函数
        /// </summary>
        public FluidControl() { }

        /// <summary>
        /// 定制大小自定义控件
        /// </summary>
        /// <param name="size"></param>
        public FluidControl(Size size) : base(size) { }

        public override void SizeChangeEnd(int flag = 0)
        {
            isUpdateProperty = false;
        }

        public override void SizeChangeStart(int flag = 0)
        {
            // Only flag 0 sets isUpdateProperty, which keeps OnResized from translating the
            // coordinates until SizeChangeEnd clears it.
            isUpdateProperty = flag == 0;
        }


        /// <summary>
        /// 实现绘制控件方法
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(System.Drawing.Graphics g)
        {
            // The render helper paints first and the base class draws on top of it.
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        /// <summary>
        /// 实现开启硬件加速绘制方法
        /// </summary>
        /// <param name="hdc"></param>
        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);

            // The dashed preview appears only while the last MoveAttachPoint status was Adjust and
            // a clone from a Create step still exists. It joins the clone's coordinates in order
            // with a 1 pixel black pen, 2 on and 2 off. The Graphics is disposed before base.Draw.
            Graphics gs = Graphics.FromHdc(hdc);

            // 绘制Catheter 移动过程中的预览辅助线
            if (status == ShapeChangeType.Adjust && unitClone != null)
            {

                // 设置虚线
                Pen pen = new Pen(Color.Black, 1);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen.DashPattern = new float[] { 2, 2 };
                for (int i = 0; i < unitClone.Coordinate.Length - 1; i++)
                {
                    gs.DrawLine(pen, unitClone.Coordinate[i].X, unitClone.Coordinate[i].Y, unitClone.Coordinate[i + 1].X, unitClone.Coordinate[i + 1].Y);
                }
            }
            gs.Dispose();
            base.Draw(hdc);
        }

        /// <summary>
        /// 绘制管道拐点
        /// </summary>
        public void DrawAttachDot(Graphics g)
        {
            // Red 6 by 6 dots centred on each pipe coordinate, then yellow 4 by 4 dots centred on
            // each attach marker.
            foreach (SinglePoint sp in this.uintConfig.Coordinate)
            {
                g.FillEllipse(new SolidBrush(Color.Red), new Rectangle(sp.X - 3, sp.Y - 3, 6, 6));
            }
            foreach (DefaultMarker mk in Property.AttachPointList)
            {
                g.FillEllipse(new SolidBrush(Color.Yellow), new Rectangle(mk.Position.X - 2, mk.Position.Y - 2, 4, 4));
            }
            // The Graphics passed in is disposed here, so the caller must not draw with it
            // afterwards.
            g.Dispose();
        }

        /// <summary>
        /// 显示属性面板
        /// </summary>
        /// <param name="isOnCreat"></param>
        /// <returns></returns>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // 调用一次line的绘制会导致工艺被修改
            FluidData oldValue = ObjectClone.DeepClone(uintConfig);

            // 开始显示对话框
            UpdatePropertyDel updateProperty = this.DoUpdateProperty;
            // The form works on the deep copy made above and receives DoUpdateProperty as its
            // update callback.
            using (FluidForm form = new FluidForm(oldValue, updateProperty, isOnCreat))
            {
                form.SetCtrl(this);
                // Any leftover drag preview is cleared and its area repainted before the dialog
                // opens.
                RefreshAndSetCloneNull();
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // isUpdateProperty is held true while the form's values are applied, so
                    // OnResized and OnPositionChanged, if raised, leave the coordinates alone.
                    // SaveAndRefresh then pushes the coordinates of the copy given to the form
                    // into the attach points.
                    isUpdateProperty = true;
                    this.DoUpdateProperty(form.FluidValue, 0);
                    SaveAndRefresh(oldValue);
                    isUpdateProperty = false;
                }
                else
                {
                    // Cancel returns false and skips the base dialog handling.
                    oldValue = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        public override void RefreshAndSetCloneNull()
        {
            // Does nothing when no preview exists. The repaint area is computed before the clone
            // is dropped, because CaculateRectToRefreshForAttach needs the clone to cover the
            // dashed lines.
            if (unitClone != null)
            {
                Rectangle rcToRefresh = this.CaculateRectToRefreshForAttach();
                HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rcToRefresh);
                unitClone = null;
                isMoveAttach = false;
            }
        }

        public override Rectangle CaculateRectToRefreshForAttach()
        {
            Rectangle rectC = new Rectangle(uintConfig.Position, uintConfig.Size);
            // With a preview clone, the area is the union of two boxes: the bounding box of the
            // clone's points, and the box of that rectangle rotated by RotateAngle about the
            // clone's centre. It is then grown by 10 on every side, so for example a 100 by 50
            // union at (0,0) becomes 120 by 70 at (-10,-10). Without a clone, the area is the
            // control's own position and size.
            if (unitClone != null)
            {
                List<Point> pts = new List<Point>();
                for (int i = 0; i < unitClone.Coordinate.Length; i++)
                {
                    pts.Add(unitClone.Coordinate[i].GetPoint());
                }
                Rectangle rect1 = RectTool.GetUnsignedRectangleByPoints(pts);
                Rectangle rect2 = RectTool.GetRotateRectOuterMinRect(new Point((int)(unitClone.X + 0.5 * unitClone.Width), (int)(unitClone.Y + 0.5 * unitClone.Height)), rect1, unitClone.RotateAngle);
                Rectangle rectU = Rectangle.Union(rect1, rect2);
                rectU.Inflate(10, 10);
                return rectU;
            }
            return rectC;
        }

        /// <summary>
        /// For each index i of the given coordinates, the point is set as base attach point i with
        /// Operate, and RefreshAPPos(Determine) then finalises them. This relies on an attach point
        /// existing for every coordinate index.
        /// </summary>
        public void SaveAndRefresh(FluidData newConfigs)
        {
            for (int i = 0; i < newConfigs.Coordinate.Length; i++)
            {
                base.MoveAttachPoint(i, new Point(newConfigs.Coordinate[i].X, newConfigs.Coordinate[i].Y), ShapeChangeType.Operate);
            }
            RefreshAPPos(ShapeChangeType.Determine);
        }

        /// <summary>
        /// 重写控件双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnDoubleClick(object sender, MouseEventArgs e)
        {
            base.OnDoubleClick(sender, e);
        }

        /// <summary>
        /// 单击操作 Procedure操作 开始  且只监听当前catheter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void SClick(object sender, ShapeEventArgs args)
        {

        }

        /// <summary>
        /// 双击操作 Procedure操作 开始 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void SDoubleClick(object sender, ShapeEventArgs args)
        {
            // Logs the file and line of the calling frame and changes nothing.
            if (uintConfig == null)
            {
                LoggingService.Error("Null object Error On:" + new StackTrace(1, true).GetFrame(0).GetFileLineNumber().ToString() + "," + new StackTrace(1, true).GetFrame(0).GetFileName());
                return;
            }
            // A null point list leaves the coordinates as they are. Otherwise they are replaced by
            // a new array with one SinglePoint per event point, so the count can change. The fresh
            // array holds only nulls, so every element is created.
            if (args.points == null) { return; }
            uintConfig.Coordinate = new SinglePoint[args.points.Count];
            for (int i = 0; i < args.points.Count; i++)
            {
                if (uintConfig.Coordinate[i] == null)
                {
                    uintConfig.Coordinate[i] = new SinglePoint();
                }
                uintConfig.Coordinate[i].X = args.points[i].X;
                uintConfig.Coordinate[i].Y = args.points[i].Y;
            }

        }

        public override bool MoveAttachPoint(int index, Point newPt, int status, BaseProperty old)
        {
            // newPt is limited but not otherwise used here. Only Cancle acts: size, position, both
            // attach lists and the coordinate array are restored from old by assignment, so the
            // coordinate array is shared with old, not copied. Always returns false.
            PartHelper.LimitRange(ref newPt, FluidLimit);
            if (status == ShapeChangeType.Cancle)
            {
                Property.Size = old.Size;
                this.Property.Position = old.Position;
                this.Property.AttachPointList = old.AttachPointList;
                this.Property.ApCalculatorList = old.ApCalculatorList;
                (Property as FluidData).Coordinate = (old as FluidData).Coordinate;
            }
            return false;
        }

        public override bool MoveAttachPoint(int index, System.Drawing.Point newPt, int status = 2)
        {
            PartHelper.LimitRange(ref newPt, FluidLimit);
            // The status is kept for Draw(IntPtr), and the drag flag is raised before the status
            // is checked.
            this.status = status;
            isMoveAttach = true;
            if (status == ShapeChangeType.Cancle)
            {
                // Cancle only clears the drag flag. A preview clone stays until
                // RefreshAndSetCloneNull.
                isMoveAttach = false;
                return false;
            }
            else if (status == ShapeChangeType.Determine)
            {
                // Determine pushes the current live coordinates back into the attach points and
                // ends the drag. The preview clone is neither read nor cleared.
                for (int i = 0; i < uintConfig.Coordinate.Length; i++)
                {
                    base.MoveAttachPoint(i, new Point(uintConfig.Coordinate[i].X, uintConfig.Coordinate[i].Y), ShapeChangeType.Operate);
                }
                RefreshAPPos(ShapeChangeType.Determine);
                isMoveAttach = false;
                return false;
            }
            else if (status == ShapeChangeType.Create)
            {
                // Create snapshots the whole data as unitClone, which later Adjust calls edit.
                unitClone = ObjectClone.DeepClone<FluidData>(uintConfig);
            }
            else if (status == ShapeChangeType.Adjust)
            {
                // Adjust does nothing without a clone. With one, the new position goes into the
                // clone only, so the real shape stays put while the dashed preview follows the
                // mouse, and isMoveAttach stays set.
                if (unitClone != null)//move 
                {
                    List<Point> listPt = new List<Point>(GetAttachPointCount());
                    foreach (DefaultMarker mk in unitClone.AttachPointList)
                    {
                        listPt.Add(mk.Property.Position);
                    }
                    // Same straightening as the live branch below, but starting from the clone's
                    // marker positions.
                    listPt[index] = newPt;
                    for (int i = index + 1; i < listPt.Count; i++)
                    {
                        if (GetDir(i - 1, i) == 1)
                        {
                            if (listPt[i - 1].Y == listPt[i].Y)
                            {
                                listPt[i] = new Point(listPt[i - 1].X, listPt[i].Y + 1);
                            }
                            else
                            {
                                listPt[i] = new Point(listPt[i - 1].X, listPt[i].Y);
                            }
                        }
                        if (GetDir(i - 1, i) == 0)
                        {
                            if (listPt[i - 1].X == listPt[i].X)
                            {
                                listPt[i] = new Point(listPt[i].X + 1, listPt[i - 1].Y);
                            }
                            else
                            {
                                listPt[i] = new Point(listPt[i].X, listPt[i - 1].Y);
                            }
                        }
                    }
                    for (int i = index - 1; i >= 0; i--)
                    {
                        if (GetDir(i, i + 1) == 1)
                        {
                            if (listPt[i + 1].Y == listPt[i].Y)
                            {
                                listPt[i] = new Point(listPt[i + 1].X, listPt[i].Y + 1);
                            }
                            else
                            {
                                listPt[i] = new Point(listPt[i + 1].X, listPt[i].Y);
                            }
                        }
                        if (GetDir(i, i + 1) == 0)
                        {
                            if (listPt[i + 1].X == listPt[i].X)
                            {
                                listPt[i] = new Point(listPt[i].X + 1, listPt[i + 1].Y);
                            }
                            else
                            {
                                listPt[i] = new Point(listPt[i].X, listPt[i + 1].Y);
                            }
                        }
                    }
                    // The loop runs to the live attach point count, so the clone must have at
                    // least that many points.
                    for (int i = 0; i < GetAttachPointCount(); i++)
                    {
                        unitClone.Coordinate[i].X = listPt[i].X;
                        unitClone.Coordinate[i].Y = listPt[i].Y;

                    }

                }
            }
            else
            {
                // Any other status applies the drag to the live shape.
                List<Point> listPt = new List<Point>(GetAttachPointCount());

                // 转换为整数类型的Point对象
                foreach (DefaultMarker mk in Property.AttachPointList)
                {
                    listPt.Add(mk.Property.Position);
                }

                // 更改触发点的值，触发点的更改触发其他的点发生变化 即使点在按住的时候也是动态的
                listPt[index] = newPt;
                // Forward pass: each following point takes the neighbour's X on a vertical segment
                // or its Y on a horizontal one. Segments marked -1 are left as they are.
                for (int i = index + 1; i < listPt.Count; i++)
                {
                    if (GetDir(i - 1, i) == 1)
                    {
                        // Sharing Y as well would collapse the segment to zero length, so Y is
                        // moved by 1 to keep it one pixel long.
                        if (listPt[i - 1].Y == listPt[i].Y)
                        {
                            listPt[i] = new Point(listPt[i - 1].X, listPt[i].Y + 1);
                        }
                        else
                        {
                            listPt[i] = new Point(listPt[i - 1].X, listPt[i].Y);
                        }
                    }
                    if (GetDir(i - 1, i) == 0)
                    {
                        // Sharing X as well would collapse the horizontal segment, so X is moved
                        // by 1.
                        if (listPt[i - 1].X == listPt[i].X)
                        {
                            listPt[i] = new Point(listPt[i].X + 1, listPt[i - 1].Y);
                        }
                        else
                        {
                            listPt[i] = new Point(listPt[i].X, listPt[i - 1].Y);
                        }
                    }
                }
                // Backward pass: the same alignment, walking from the dragged point toward index
                // 0.
                for (int i = index - 1; i >= 0; i--)
                {
                    if (GetDir(i, i + 1) == 1)
                    {
                        if (listPt[i + 1].Y == listPt[i].Y)
                        {
                            listPt[i] = new Point(listPt[i + 1].X, listPt[i].Y + 1);
                        }
                        else
                        {
                            listPt[i] = new Point(listPt[i + 1].X, listPt[i].Y);
                        }
                    }
                    if (GetDir(i, i + 1) == 0)
                    {
                        if (listPt[i + 1].X == listPt[i].X)
                        {
                            listPt[i] = new Point(listPt[i].X + 1, listPt[i + 1].Y);
                        }
                        else
                        {
                            listPt[i] = new Point(listPt[i].X, listPt[i + 1].Y);
                        }
                    }
                }
                // Writes the straightened points into Coordinate and sets the bounds to their
                // bounding box.
                RecalculateCurrentRect(listPt); // 重新计算矩阵
                for (int i = 0; i < listPt.Count; i++)
                {
                    base.MoveAttachPoint(i, listPt[i], ShapeChangeType.Operate);
                }
                RefreshAPPos(ShapeChangeType.Determine);
                // This widens the bounds by the pipe's half width and writes them into
                // Property.Position and Size. The attach points are then pushed again against
                // these new bounds.
                ChangePositionAndSize();
                for (int i = 0; i < listPt.Count; i++)
                {
                    base.MoveAttachPoint(i, listPt[i], ShapeChangeType.Operate);
                }
                RefreshAPPos(ShapeChangeType.Determine);
                UpdateRender();
                isMoveAttach = false;

                UpdatePublicShapes();

                // This is the only path that returns true.
                return true;
            }
            return false;
        }

        public override void InitAPPosDir()
        {
            // Must run before GetDir or ChangePositionAndSize can give orientations, since both
            // read dir.
            dir = new int[Property.AttachPointList.Length];
            for (int i = 0; i < Property.AttachPointList.Length - 1; i++)
            {


                // 判断横竖
                if (Property.AttachPointList[i].Property.Position.X == Property.AttachPointList[i + 1].Property.Position.X
                    && Property.AttachPointList[i].Property.Position.Y != Property.AttachPointList[i + 1].Property.Position.Y)
                {
                    dir[i] = 1;
                }
                else if (Property.AttachPointList[i].Property.Position.X != Property.AttachPointList[i + 1].Property.Position.X
                    && Property.AttachPointList[i].Property.Position.Y == Property.AttachPointList[i + 1].Property.Position.Y)
                {
                    dir[i] = 0;
                }
                else
                {
                    dir[i] = -1;
                }
            }
        }

        /// <summary>
        /// 获取转弯方向
        /// </summary>
        /// <param name="attachPointIndex1"></param>
        /// <param name="aAttachPointIndex2"></param>
        /// <returns></returns>
        public int GetDir(int attachPointIndex1, int aAttachPointIndex2)
        {
            // The two indices are ordered first, so GetDir(2,1) and GetDir(1,2) both read dir[1].
            int x = attachPointIndex1 <= aAttachPointIndex2 ? attachPointIndex1 : aAttachPointIndex2;
            int y = attachPointIndex1 > aAttachPointIndex2 ? attachPointIndex1 : aAttachPointIndex2;
            // Returns -1 unless the indices are adjacent, inside the attach list, and dir has been
            // built.
            if (Property.AttachPointList != null
                && Property.AttachPointList.Length != 0
                && x >= 0
                && y > 0
                && y - x == 1
                && x < Property.AttachPointList.Length
                && y < Property.AttachPointList.Length
                && dir != null
                && dir.Length != 0)
            {
                return dir[x];
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 重新计算当前控件的矩阵范围值
        /// </summary>
        private void RecalculateCurrentRect(List<Point> listPt)
        {

            // 当前控件的配置项不可为空
            if (uintConfig == null)
            {
                LoggingService.Error("Null object Error On:" + new StackTrace(1, true).GetFrame(0).GetFileLineNumber().ToString() + "," + new StackTrace(1, true).GetFrame(0).GetFileName());
                return;
            }

            // Without attach points, both the coordinates and the bounds stay unchanged.
            if (GetAttachPointCount() == 0) return;

            // The points are copied only when the counts match. Otherwise the old coordinates
            // stay, but the bounds are still recomputed from them.
            if (uintConfig.Coordinate.Length == GetAttachPointCount())
            {
                for (int i = 0; i < GetAttachPointCount(); i++)
                {
                    uintConfig.Coordinate[i].X = listPt[i].X;
                    uintConfig.Coordinate[i].Y = listPt[i].Y;
                }
            }
            Rectangle rectU = InitRect();

            uintConfig.X = rectU.X;
            uintConfig.Y = rectU.Y;
            uintConfig.Width = rectU.Width;
            uintConfig.Height = rectU.Height;

        }

        private Rectangle InitRect()
        {
            List<Point> pts = new List<Point>();
            for (int i = 0; i < uintConfig.Coordinate.Length; i++)
            {
                pts.Add(new Point(uintConfig.Coordinate[i].X, uintConfig.Coordinate[i].Y));
            }
            return RectTool.GetUnsignedRectangleByPoints(pts);
        }

        public void ChangePositionAndSize()
        {
            // cw adds the percentage as a raw number, unlike FluidLimit. Width 10 and percentage
            // 20 give 30, so each point gets 15 (cw / 2, integer division) of clearance.
            int cw = uintConfig.CatheterWidget;
            int pect = uintConfig.CatheterFrameWidgetPecent;

            cw = cw + pect;

            int w = uintConfig.Width;
            int h = uintConfig.Height;
            int x = uintConfig.X;
            int y = uintConfig.Y;

            // The first and last points are padded only across their own segment, so the box is
            // not extended past the pipe ends along the pipe. Middle points are padded in both
            // directions.
            for (int i = 0; i < uintConfig.Coordinate.Length; i++)
            {
                SinglePoint sp = uintConfig.Coordinate[i];
                Point ctxLocation = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.CtxLocation; // 获取画板位置
                Point np = new Point(sp.X, sp.Y);
                if (i == 0)
                {
                    // dir[0] is read without a check, so dir must already hold at least one entry.
                    if (dir[0] == 0)
                    {
                        CacuTopBottom(cw, ref h, ref y, np);
                    }

                    if (dir[0] == 1)
                    {
                        CacuLeftRight(cw, ref w, ref x, np);
                    }
                }
                else
                if (i == uintConfig.Coordinate.Length - 1)
                {
                    // The first test always holds. The second requires dir to have at least two
                    // entries, and dir.Length - 2 is the last segment's entry.
                    if ((dir.Length - 2) < dir.Length && (dir.Length - 2) >= 0)
                    {
                        if (dir[(dir.Length - 2)] == 0)
                        {
                            CacuTopBottom(cw, ref h, ref y, np);
                        }
                        if (dir[(dir.Length - 2)] == 1)
                        {
                            CacuLeftRight(cw, ref w, ref x, np);
                        }
                    }
                }
                else
                {
                    CacuLeftRight(cw, ref w, ref x, np);
                    CacuTopBottom(cw, ref h, ref y, np);
                }
            }
            // The computed bounds are copied into Property so that position and size match
            // uintConfig.
            this.Property.Position.X = uintConfig.X;
            this.Property.Position.Y = uintConfig.Y;
            this.Property.Size.Width = uintConfig.Width;
            this.Property.Size.Height = uintConfig.Height;

        }

        private void CacuTopBottom(int cw, ref int h, ref int y, Point p)
        {
            // The box only grows. Example with cw 14 (half 7), y 0 and h 20: a point at Y 18
            // raises the height to 25, and a point at Y 3 then sets Y to -4 and the height to 29.
            if (p.Y + cw / 2 > y + h)
            {
                uintConfig.Height = h + (p.Y + cw / 2 - (y + h));
                h = uintConfig.Height;
            }
            if (p.Y - cw / 2 < y)
            {
                uintConfig.Height = h + (y - (p.Y - cw / 2));
                uintConfig.Y = p.Y - cw / 2;
                h = uintConfig.Height;
                y = uintConfig.Y;
            }
        }

        private void CacuLeftRight(int cw, ref int w, ref int x, Point p)
        {
            // Horizontal counterpart of CacuTopBottom. It extends the right edge, or moves X left
            // while keeping the right edge, and never shrinks the box.
            if (p.X + cw / 2 > x + w)
            {
                uintConfig.Width = w + (p.X + cw / 2 - (x + w));
                w = uintConfig.Width;
            }
            if (p.X - cw / 2 < x)
            {
                uintConfig.Width = w + (x - (p.X - cw / 2));
                uintConfig.X = p.X - cw / 2;
                w = uintConfig.Width;
                x = uintConfig.X;
            }
        }

        /// <summary>
        /// 重写单元重置大小
        /// </summary>
        /// <param name="oldRect"></param>
        /// <param name="newRect"></param>
        public override void OnResized(Rectangle oldRect, Rectangle newRect)
        {
            if (!isUpdateProperty)
            {
                // This early return also skips UpdateRender and base.OnResized.
                if (isMoveAttach) return;

                // 跟随组件的大小变化而变化
                double hs = 1;
                double ws = 1;
                // With hs and ws both 1, the offset is the change of the top-left corner, so
                // points are translated and never scaled. Example: an old rect at (10,10) and a
                // new one at (15,8) move every point by (+5,-2).
                double wx = newRect.X - oldRect.X * hs;
                double wy = newRect.Y - oldRect.Y * ws;

                for (int i = 0; i < uintConfig.Coordinate.Length; i++)
                {
                    uintConfig.Coordinate[i].X = (int)Math.Round(uintConfig.Coordinate[i].X * 1 * hs + wx);
                    uintConfig.Coordinate[i].Y = (int)Math.Round(uintConfig.Coordinate[i].Y * 1 * ws + wy);
                }

                // 校准Points坐标位置
                for (int i = 0; i < uintConfig.Coordinate.Length; i++)
                {
                    base.MoveAttachPoint(i, new Point(uintConfig.Coordinate[i].X, uintConfig.Coordinate[i].Y), ShapeChangeType.Operate);
                }

                // 让catheter跟随改变而改变
                RefreshAPPos(ShapeChangeType.Determine);
            }
            UpdateRender();
            base.OnResized(oldRect, newRect);
        }

        /// <summary>
        /// 管道发生移动
        /// </summary>
        /// <param name="offx"></param>
        /// <param name="offy"></param>
        public override void OnPositionChanged(int offx, int offy)
        {
            // This returns before RefreshAPPos, UpdateRender and base.OnPositionChanged.
            if (isMoveAttach)
                return;
            if (!isUpdateProperty)
            {
                for (int i = 0; i < uintConfig.Coordinate.Length; i++)
                {

                    uintConfig.Coordinate[i].X = uintConfig.Coordinate[i].X + offx;
                    uintConfig.Coordinate[i].Y = uintConfig.Coordinate[i].Y + offy;

                }
            }
            // Runs even when isUpdateProperty kept the coordinates unchanged.
            RefreshAPPos(ShapeChangeType.Determine);
            UpdateRender();
            base.OnPositionChanged(offx, offy);
        }

        /// <summary>
        /// Translates the coordinates by the location change regardless of isMoveAttach or
        /// isUpdateProperty, and does not call the base position handling.
        /// </summary>
        public void HandlePoints(Point oldLocation, Point newLocation)
        {

            // 同步方式移动
            int offx = newLocation.X - oldLocation.X;
            int offy = newLocation.Y - oldLocation.Y;

            for (int i = 0; i < uintConfig.Coordinate.Length; i++)
            {

                uintConfig.Coordinate[i].X = uintConfig.Coordinate[i].X + offx;
                uintConfig.Coordinate[i].Y = uintConfig.Coordinate[i].Y + offy;

            }

            RefreshAPPos(ShapeChangeType.Determine);
            UpdateRender();

        }

        /// <summary>
        /// 拷贝样式（以防止变量归0）
        /// </summary>
        /// <param name="newshape"></param>
        /// <param name="offsetNumber"></param>
        /// <param name="segmentNumber"></param>
        public override void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
            // After the base copy, the ReadAddr variable reference is copied as well, using the
            // same offset and segment numbers.
            ProjectControl.Instance.ProjectPortVarControl.CopyDataVar(new List<DataVarIdRef> { uintConfig.ReadAddr }, offsetNumber, segmentNumber, false);
        }
    }
}
