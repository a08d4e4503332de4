/*
 * Base for canvas shapes. A BaseProperty backs Position, Size and Rect, and also the rotation,
 * mirror, operation flags and attach-point data. Most members are empty virtual hooks that
 * subclasses override to react to adding, copying, deleting, property changes and clicks. Hit
 * tests such as IsContain, FindMarker and MatchAttachPoint first map the mouse point back through
 * the mirror state and rotation, then test it against the unrotated geometry. Attach points are
 * kept as two arrays in the property: ApCalculatorList holds offsets relative to Position, and
 * AttachPointList holds markers rebuilt from those offsets by InitAPPos and RefreshAPPos.
 */
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Events;
using Hmi.OBVITEC.Core.Marker;
using Hmi.OBVITEC.Core.Tool;
using Hmi.OBVITEC.Core.UndoRedo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.Serialization;

namespace Hmi.OBVITEC.Core.Shape
{
    [Serializable]
    public abstract class BaseShape
    {
        public delegate void BaseEventHandler(object sender, ShapeBaseEventArgs e);
        public delegate void CopyEventHandler(object sender, ShapeCopyEventArgs e);
        /// <summary>
        /// The fields of this type are NonSerialized, so handlers attached to them are not written
        /// out by binary serialization of the [Serializable] shape.
        /// </summary>
        public delegate void SizeChangeDelegate(int falg = 0);



        /// <summary>
        /// Used by the default Draw and DrawRoatePoint fills.
        /// </summary>
        public Color FillColor = Color.WhiteSmoke;

        [NonSerialized]
        public SizeChangeDelegate ShapeSizeChangeStartWhenUpdateProperty;

        [NonSerialized]
        public SizeChangeDelegate ShapeSizeChangeEndWhenUpdateProperty;
        // 图元特有可视化属性
        public bool IsVisible = true;

        protected EventHandler OnAttachPointMove;

        // 图元特有的属性
        private bool isfix = false;
        /// <summary>
        /// Raises a page change only when the value actually changes; assigning the current value
        /// does nothing.
        /// </summary>
        public bool IsFix
        {
            get
            {
                return isfix;
            }
            set
            {
                if (isfix != value)
                {
                    isfix = value;
                    SetPageChange();
                }
            }
        }


        // 图元特有的属性
        private bool isHide = false;
        public bool IsHide
        {
            get
            {
                return isHide;
            }
            set
            {
                if (isHide != value)
                {
                    isHide = value;
                    SetPageChange();
                }
            }
        }

        /// <summary>
        /// A union shape with at least one child reports the first child's WinNo; a union with a
        /// null or empty list falls through to its own WinNo, because the null-conditional count
        /// compares as false.
        /// </summary>
        private void SetPageChange()
        {
            if (this is UnionShape unionShape && unionShape.shapes?.Count > 0)
            {
                HMIBaseTool.Ins.RaisePageChange(unionShape.shapes[0].WinNo);
                return;
            }
            HMIBaseTool.Ins.RaisePageChange(WinNo);
        }
        // 图元基本属性
        BaseProperty property = new BaseProperty();

        /// <summary>
        /// -1 is the value used when no public id applies; PublicId also returns it when
        /// IsAllowPublic is false.
        /// </summary>
        private int publicId = -1;

        
        protected BaseShape()
        {
        }

        // 属性对话框使用
        public virtual BaseProperty Property
        {
            get
            {
                return property;
            }
            set
            {
                property = value;
            }
        }


        // 图元特有的属性
        bool isPublic = false;
        /// <summary>
        /// The getter ANDs the stored flag with IsAllowPublic, so a subclass that disallows public
        /// shapes reads false even after true was set. The setter still stores the value and raises
        /// the page change.
        /// </summary>
        public bool IsPublic
        {
            get
            {

                return IsAllowPublic && isPublic;
            }
            set
            {
                if (isPublic != value)
                {
                    isPublic = value;
                    SetPageChange();
                }
            }
        }

        // 图元特有的属性
        public int PublicId
        {
            get
            {
                if (!IsAllowPublic)
                {
                    return -1;
                }
                return publicId;
            }
            set
            {
                publicId = value;
            }
        }

        [JsonIgnore]
        // 是否是公共图元
        public virtual bool IsAllowPublic { get { return true; } }

        // 图元名
        [JsonIgnore]
        public virtual string CtrlName { get; set; }
        // 图元所在Window编号
        [JsonIgnore]
        public virtual int WinNo { get; set; }

        [JsonIgnore]
        // 图元的绘制函数,GDI
        public virtual Core.Comm.BaseAction DrawAction
        {
            get
            {
                return null;
            }
        }
        #region 空虚方法
        // 属性变化时
        public virtual void OnPropertyChange(BaseProperty property, int flag = 0)
        {

        }
        // 位置变化时
        public virtual void OnPositionChanged(int offx, int offy)
        {

        }

        public virtual void OnResized(Rectangle oldrect, Rectangle newrect)
        {

        }

        // 图元被删除
        public virtual void OnDeleted(bool isRelease = false)
        {

        }

        // 图元的属性被抛弃
        public virtual void OnPropertyDispose(BaseProperty property)
        {

        }

        // 清理不需要序列化的属性,预检查时使用
        public virtual void DisposeProperty(BaseProperty property)
        {

        }

        // 图元直接被放弃
        public virtual void OnRemove()
        {

        }

        [Obsolete("经过重构的版本后，子命令已经被废弃")]
        [JsonIgnore]
        public List<UndoRedoCmd> UndoRedoCmds
        {
            get { return undoRedoCmds; }
            set { undoRedoCmds = value; }
        }
        #endregion

        // 选中时被调用
        public virtual void OnSelected()
        {

        }

        // 生成新的拷贝类
        public virtual ShapeCopyClass CreatCopyClass()
        {
            ShapeCopyClass cls = new ShapeCopyClass(this);
            Process thisProc = Process.GetCurrentProcess();
            cls.ProcessId = thisProc.Id;

            return cls;
        }

        /* 获取子命令（考虑复制出来的图元是组合图元的情况）：    
         * 传进来的组合图元的预留参数：
         * segmentNumber 组数
         * offsetNumber 组内序号
         */
        public virtual void OnCrossProcessCopyed(ShapeCopyClass shapeCopyClass, int flag = 0)
        {

        }


        // 复制事件
        public virtual void OnCopyed(BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {

        }

        public virtual void AfterCopyed()
        {

        }


        // 剪贴事件
        public virtual void OnPasteFromCut(ShapeCopyClass shapeCopyClass)
        {

        }

        // 画布双击是，创建之后调用，时机尚未使用,AddShapeCommand内调用
        // 重写时，如需要手动取消创建，返回false即可
        public virtual bool OnCreated()
        {
            return true;
        }

        public virtual void OnBeforeCreateAction()
        {

        }

        // 添加到画布中时调用,AddShapeCommand中调用
        public virtual void OnAdd()
        {

        }

        // 实际调用时间不定，图元双击时调用，在仅包含当前图元的情况下被调用，未被选中的情况，选中且只有一个的情况
        /// <summary>
        /// 绘图软件中ctrl+F内部图元双击无法触发
        /// </summary>
        public virtual void OnDoubleClick()
        {

        }

        public virtual void OnRightClick()
        {

        }

        public virtual void OnDeserialized()
        {
        }


        /// <summary>
        /// 粘贴到当前进程时需要检查一些内容，因此暂时不放开
        /// </summary>
        /// <returns></returns>
        public virtual bool IsAllowCrossProcessPaste()
        {
            return true;
        }

        // 需要考虑要缩小的时候，居中缩小
        public virtual void CacuMinSize(Rectangle rectangle)
        {

        }

        public virtual Size CacuMaxSize() { return Size.Empty; }
        #region 拖拽点相关

        [JsonIgnore]
        public List<DefaultMarker> Markers
        {
            get
            {
                return default;
            }
        }
        #endregion

        #region 矩形相关
        [JsonIgnore]
        // 坐标
        public virtual Point Position
        {
            get
            {
                return Property.Position;
            }
            set
            {
                Property.Position = value;
            }
        }

        [JsonIgnore]
        // 大小
        public virtual Size Size
        {
            get
            {
                return Property.Size;
            }
            set
            {
                Property.Size = value;
            }
        }

        [JsonIgnore]
        // 矩形
        public virtual Rectangle Rect
        {
            get
            {
                return new Rectangle(Position, Size);
            }
            set
            {
                Position = value.Location;
                Size = value.Size;
            }
        }
        #endregion



        #region 图元绘制
        // 普通的绘制方法
        public virtual void Draw(Graphics g)
        {
            // The default look is a rectangle filled with FillColor at Position and Size, ignoring
            // rotation and mirroring.
            g.FillRectangle(new SolidBrush(FillColor), new Rectangle(Position, Size));
        }

        // 绘制基点直到基点因旋转导致比较复杂
        // 如无基点哈市请勿重写，与编辑功能耦合太深
        public virtual void DrawRoatePoint(Graphics g)
        {
            // Draws a 20-pixel vertical line down from Position and an ellipse of the shape's Size
            // centered on Position. Example: Position (50,50) with Size 10x10 fills the ellipse at
            // (45,45,10,10).
            g.DrawLine(new Pen(Color.Black), new PointF(Position.X, Position.Y), new PointF(Position.X, Position.Y + 20));
            g.FillEllipse(new SolidBrush(FillColor), new RectangleF((float)(Position.X - Size.Width * 0.5), (float)(Position.Y - Size.Height * 0.5), Size.Width, Size.Height));
        }

        // GDI+提供的功能更直接，适合运行时绘制
        public virtual void Draw(IntPtr hdc)
        {

        }


        // 绘制选择态，由BaseDraw中统一调用
        public virtual void DrawSelected(Graphics g, int specialCtrl = 0, string[] paras = null)
        {
            // Rebuilds the attach-point markers from their offsets so they match the current
            // Position whenever the selected state is drawn.
            RefreshAPPos();
        }

        public virtual void DrawEXDot(Graphics g)
        {

        }


        // 需要自己定制动画
        public virtual void ResetAnimShapes(List<BaseShape> shapes, out uint[] bindingShape, bool isParent = true)
        {
            // The base has no animation bindings and reports null.
            bindingShape = null;
        }


        #endregion
        #region 其他杂项

        //  ctrl+F中使用的判断方式是只要有一个点在就判定为在当前视图中
        //  allin是判断是否全部包含,请区分使用场景
        //  LTWH可修改为LBWH实现存储坐标方式修改为设计器左下角坐标
        public virtual bool IsContain(Point pt)
        {
            // The mirror center is the middle of OutRect. PortraitMirror reflects X, giving 2c-x:
            // with center X 100, x=90 becomes 110. B_diagonalMirror reflects both X and Y through
            // the center, and F_diagonalMirror reflects only Y.
            if (EnableMirror())
            {
                Point mirrorPoint = new Point((int)(OutRect.X + 0.5 * OutRect.Width),   // 镜像点
                                   (int)(OutRect.Y + 0.5 * OutRect.Height));

                switch (Property.MirrorState)
                {
                    case MirrorStateEM.PortraitMirror:// 纵向关于x=k[v]的镜像
                        pt.X = pt.X + (mirrorPoint.X - pt.X) * 2;
                        pt.Y = pt.Y;
                        break;
                    case MirrorStateEM.B_diagonalMirror:// 关于y=-x+b的镜像
                        pt.X = pt.X + (mirrorPoint.X - pt.X) * 2;
                        pt.Y = pt.Y + (mirrorPoint.Y - pt.Y) * 2;
                        break;
                    case MirrorStateEM.F_diagonalMirror:// 关于y=x+b的镜像
                        pt.X = pt.X;
                        pt.Y = pt.Y + (mirrorPoint.Y - pt.Y) * 2;
                        break;
                    default:
                        break;
                }
            }
            if (EnableRoate())
            {
                // Applies 360 minus RotateAngle through RectTool.GetRotatePoint before testing
                // against the unrotated Rect; unlike FindMarker, this runs at every angle.
                pt = RectTool.GetRotatePoint(Rect, pt, 360f - Property.RotateAngle);// 根据当前角度做偏移
            }
            return Rect.Contains(pt);
        }


        // 判断是否在矩形框内
        public virtual bool IsInRect(Rectangle rect)
        {
            // With rotation enabled the whole outer bounding rectangle must be inside. With only
            // mirroring enabled, OutRect equals Rect, because OutRect returns Rect whenever
            // rotation is off.
            if (EnableRoate())
            {
                return rect.Contains(OutRect);
            }
            if (EnableMirror())
            {
                return rect.Contains(OutRect);
            }

            return rect.Contains(Rect);
        }

        // 再次绘制
        public virtual void Invalidate()
        {

        }

        // 找到一个标志器,根据鼠标坐标来确定
        public virtual DefaultMarker FindMarker(Point pt, int flag = 0)
        {
            // 0表示正常,1表示附着点拖动
            if (flag == 1)
            {
                // With flag 1, only LinePoint attach markers are tested, after the same mirror
                // mapping as IsContain. The reverse rotation uses OutRect and is skipped at 0 and
                // 360 degrees. A hit gets the cursor for its marker type and is returned before
                // the general markers are checked.
                if (Property.AttachPointList != null && Property.AttachPointList.Length > 0)
                {
                    if (EnableMirror())
                    {
                        Point mirrorPoint = new Point((int)(OutRect.X + 0.5 * OutRect.Width),   // 镜像点
                                           (int)(OutRect.Y + 0.5 * OutRect.Height));

                        switch (Property.MirrorState)
                        {
                            case MirrorStateEM.PortraitMirror:// 纵向关于x=k[v]的镜像
                                pt.X = pt.X + (mirrorPoint.X - pt.X) * 2;
                                pt.Y = pt.Y;
                                break;
                            case MirrorStateEM.B_diagonalMirror:// 关于y=-x+b的镜像
                                pt.X = pt.X + (mirrorPoint.X - pt.X) * 2;
                                pt.Y = pt.Y + (mirrorPoint.Y - pt.Y) * 2;
                                break;
                            case MirrorStateEM.F_diagonalMirror:// 关于y=x+b的镜像
                                pt.X = pt.X;
                                pt.Y = pt.Y + (mirrorPoint.Y - pt.Y) * 2;
                                break;
                            default:
                                break;
                        }
                    }

                    if (EnableRoate() && Property.RotateAngle > 0 && Property.RotateAngle < 360)
                    {
                        // 首先需要考虑图片没有旋转的情况
                        pt = RectTool.GetRotatePoint(OutRect, pt, 360f - Property.RotateAngle);// 根据当前角度做偏移
                    }

                    foreach (var item in Property.AttachPointList)
                    {
                        if (item.MarkerType == MarkerTypeEM.LinePoint && item.IsContain(pt))
                        {
                            // 获取与当前类型对应的默认鼠标item
                            item.Cursor = MouseTool.GetCursor(item.MarkerType);
                            return item;
                        }
                    }
                }
            }
            // 判空检查
            if (Markers == null || Markers.Count == 0) return null;

            foreach (var marker in Markers)
            {
                if (marker.IsContain(pt))
                {
                    return marker;
                }
            }
            return null;
        }

        // 清理无效的undoredo命令,正常情况不会调用到
        public virtual void ClearUndoRedoCmds()
        {
            ;
        }
        #endregion


        #region 附着点相关
        #region 附着点初始化相关


        /// <summary>
        /// Backs UndoRedoCmds and starts as an empty list.
        /// </summary>
        private List<Core.UndoRedo.UndoRedoCmd> undoRedoCmds = new List<UndoRedo.UndoRedoCmd>();



        // 简易用途使用

        // 计算在计算图元与单个附着点
        public int GetAttachPointCount()
        {
            // Counts the offset helpers rather than the markers; both arrays are sized from the
            // same point list by InitAPPos.
            return Property.ApCalculatorList.Length;
        }

        /// <param name="points"></param>
        /// <param name="selAPSize">为添加附着点设置,对应着selectable平台设置的附着点大小</param>
        /// <returns></returns>
        public virtual bool InitAPPos(List<Point> points, int selAPSize = 3)
        {

            // 无附着点
            if (points == null) return false;
            // A null list returns false and leaves the property untouched; an empty list installs
            // two empty arrays and returns true. For each point, a helper records the point's
            // offset from Position. The matching marker is placed where that helper translates
            // Position back to. If MarkerFactory returns null, a plain DefaultMarker is used.
            Property.AttachPointList = new DefaultMarker[points.Count];
            Property.ApCalculatorList = new RelatedPointHelper[points.Count];
            Point pt = new Point(Property.Position.X, Property.Position.Y);
            for (int i = 0; i < points.Count; i++)
            {
                var ap = points[i];

                // 组件式计算,这是一个可以复用的过程
                var helper = new RelatedPointHelper();
                helper.SaveOffset(Property.Position, points[i]);
                Property.ApCalculatorList[i] = helper;
                DefaultMarker marker = MarkerFactory.NewResizeMarker(MarkerTypeEM.LinePoint);
                if (marker == null)
                {
                    marker = new DefaultMarker();
                }
                marker.Cursor = MouseTool.GetCursor(MarkerTypeEM.LinePoint);  // 获取与当前类型对应的默认鼠标
                marker.IsVisible = true;

                marker.Property.Position = helper.GetTranslatedPos(pt);

                // 对应位置的拖拽点
                Property.AttachPointList[i] = marker;
            }
            return true;
        }

        // 初始化附着区方向
        public virtual void InitAPPosDir()
        {
            ;
        }


        // 移动了图元本体后，需要将相应的位置修改为新位置
        public void RefreshByNewPos(Point newPos)
        {
            foreach (var helper in Property.ApCalculatorList)
            {
                if (helper == null) continue;
                helper.AddOffset(Property.Position.X - newPos.X, Property.Position.Y - newPos.Y);
            }
        }

        // 刷新附着点的位置,在move附着点时需要调用
        public void RefreshAPPos(int selAPSize = 3)
        {
            // Shapes without attach points keep a null AttachPointList and are skipped. Otherwise
            // a fresh marker array is built on every call, so state set on the old markers, such
            // as a cursor, is not kept. The first null helper stops the rebuild and leaves the
            // remaining entries null.
            if (Property.AttachPointList == null) return;
            Property.AttachPointList = new DefaultMarker[Property.ApCalculatorList.Length];
            Point pt = new Point(Property.Position.X, Property.Position.Y);
            for (int i = 0; i < Property.ApCalculatorList.Length; i++)
            {
                if (Property.ApCalculatorList[i] == null)
                {
                    return;
                }
                RelatedPointHelper helper = Property.ApCalculatorList[i];
                DefaultMarker marker = MarkerFactory.NewResizeMarker(MarkerTypeEM.LinePoint);
                if (marker == null)
                {
                    marker = new DefaultMarker();
                }
                marker.Cursor = MouseTool.GetCursor(MarkerTypeEM.LinePoint);  // 获取与当前类型对应的默认鼠标
                marker.IsVisible = true;

                marker.Property.Position = helper.GetTranslatedPos(pt);

                // 对应位置的拖拽点
                Property.AttachPointList[i] = marker;

            }
        }

        /// <summary>
        /// 缩放附着点的属性偏移
        /// </summary>
        /// <param name="percentage">缩放的比例</param>
        public virtual void ScaleAttachPointOffsetSize(double widthScan, double heightScan)
        {
            // Scales each stored offset by the width and height factors; the visible markers move
            // only after RefreshAPPos rebuilds them.
            foreach (var helper in Property.ApCalculatorList)
            {
                helper.ScaleOffset(widthScan, heightScan);
            }
        }

        #endregion

        /// <summary>
        /// 匹配招到鼠标下是卡位哪个附着点,不用过度纠结性能,人为操作无法频繁调用到
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public int MatchAttachPoint(Point p)
        {
            // Uses the same mirror and rotation mapping as FindMarker, then returns the index of
            // the first attach marker containing the point, or -1 when nothing matches. The loop
            // runs over AttachPointList, whose length is expected to match ApCalculatorList.
            if (Property.ApCalculatorList.Length == 0) return -1;

            if (EnableMirror())
            {
                Point mirrorPoint = new Point((int)(OutRect.X + 0.5 * OutRect.Width),   // 镜像点
                                   (int)(OutRect.Y + 0.5 * OutRect.Height));

                switch (Property.MirrorState)
                {
                    case MirrorStateEM.PortraitMirror:// 纵向关于x=k[v]的镜像
                        p.X = p.X + (mirrorPoint.X - p.X) * 2;
                        p.Y = p.Y;
                        break;
                    case MirrorStateEM.B_diagonalMirror:// 关于y=-x+b的镜像
                        p.X = p.X + (mirrorPoint.X - p.X) * 2;
                        p.Y = p.Y + (mirrorPoint.Y - p.Y) * 2;
                        break;
                    case MirrorStateEM.F_diagonalMirror:// 关于y=x+b的镜像
                        p.X = p.X;
                        p.Y = p.Y + (mirrorPoint.Y - p.Y) * 2;
                        break;
                    default:
                        break;
                }
            }
            if (EnableRoate() && Property.RotateAngle > 0 && Property.RotateAngle < 360)
            {
                // 首先需要考虑图片没有旋转的情况
                p = RectTool.GetRotatePoint(OutRect, p, 360f - Property.RotateAngle);// 根据当前角度做偏移
            }
            for (int i = 0; i < Property.AttachPointList.Length; i++)
            {
                if (Property.AttachPointList[i].IsContain(p))
                {
                    return i;
                }
            }
            return -1;
        }

        //  这个用来使用附着点时移动的，考虑到很多图元需要特殊处理
        //  附着点移动有状态，这个函数只改变画布内的附着点位置，如果要移动投影点的位置，需要自己实现投影点计算的接口
        // 已经通过PointCtrl中MovedRectAttachPoint调用
        public virtual bool MoveAttachPoint(int index, Point newPt, int status = 2)
        {
            // Re-bases the helper's offset from the current Position to newPt. It returns false
            // for a null list, an index outside 0..Length-1, or a null helper. The markers follow
            // only after RefreshAPPos.
            if (Property.ApCalculatorList == null || index >= Property.ApCalculatorList.Length || index < 0) return false;

            var helper = Property.ApCalculatorList[index];
            if (helper != null)
            {
                helper.SaveOffset(Property.Position, newPt);
                return true;
            }
            return false;
        }

        public virtual bool MoveAttachPoint(int index, double newPtx, double newPty, int status = 2)
        {
            // Same as the Point overload but keeps fractional coordinates for the new attach
            // position.
            if (Property.ApCalculatorList == null || index >= Property.ApCalculatorList.Length || index < 0) return false;

            var helper = Property.ApCalculatorList[index];
            if (helper != null)
            {
                helper.SaveOffset(Property.Position.X, Property.Position.Y, newPtx, newPty);
                return true;
            }
            return false;
        }

        public virtual bool MoveAttachPoint(int index, Point newPt, int status, BaseProperty old)
        {
            // The base accepts no move with a previous property and always reports false.
            return false;
        }


        public virtual Rectangle CaculateRectToRefreshForAttach()
        {
            return Rectangle.Empty;
        }

        // 恢复后清理资源，避免将不需要的信息进行序列号
        public virtual void RefreshAndSetCloneNull()
        {

        }
        #endregion



        #region 拖放缩放相关
        public virtual bool EnableResizeX()
        {
            // ResizeX and ResizeY are tested as bits of SupportOPMethod, so each direction can be
            // allowed on its own.
            return (Property.SupportOPMethod & OPMethodEM.ResizeX) != 0;
        }

        public virtual bool IsShapeFix()
        {
            return IsFix;
        }

        public virtual bool EnableResizeY()
        {
            return (Property.SupportOPMethod & OPMethodEM.ResizeY) != 0;
        }
        #endregion

        #region 旋转相关
        public virtual bool EnableRoate()
        {
            return Property.SupportOPMethod.HasFlag(OPMethodEM.Rotate);
        }
        #endregion

        #region 镜像相关
        public virtual bool EnableMirror()
        {
            return (Property.SupportOPMethod & OPMethodEM.MirrorEnable) != 0;
        }
        #endregion

        #region 外接最小矩形相关
        [JsonIgnore]
        // 外接最小矩形,无论是否旋转都返回外接矩形
        public virtual Rectangle OutRect
        {
            get
            {
                // With rotation enabled, RectTool computes the smallest upright rectangle around
                // Rect turned by 360 minus RotateAngle; otherwise this is just Rect. Hit tests use
                // its center as the mirror point.
                if (EnableRoate())
                {
                    Rectangle rect = new Rectangle(Rect.Location, Rect.Size);
                    return RectTool.GetRotateRectOuterMinRect(rect, 360f - Property.RotateAngle);
                }
                return Rect;
            }
        }
        #endregion

        #region 命令相关
        //单个拖拽点修改命令
        public virtual void UpdateRoate(BaseProperty newunit)
        {
        }

        //单个拖拽点修改命令
        public virtual void UpdateMirror(BaseProperty newunit)
        {
        }
        // 旋转事件广播
        public virtual void OnRoate()
        {
        }
        // 镜像事件广播
        public virtual void OnMirror()
        {
        }

        public virtual Rectangle OnChangeSize(Rectangle newOutRect, DefaultMarker marker)
        {
            // The base accepts the requested outer rectangle unchanged; overrides may return an
            // adjusted one.
            return newOutRect;
        }
        #endregion

        public virtual void OnCheck(bool isCrossProcess = false)
        {
        }

        public virtual bool IsUpToMaximum(bool custom = false, bool isAdd = true)
        {
            // The base never reports a limit as reached.
            return false;
        }
    }
}
