/*
 * Provides a rectangle drawing element that keeps its geometry and style in a GRectangle config
 * object, renders through HmiRenderHelper, and keeps a rotation centre in step with moves and
 * resizes. The control size is copied into the config's width and height at construction and again
 * before the property dialog opens. The corner diameter is clamped to the shorter side on size
 * change and on mirror. The isUpdateProperty flag is set by SizeChangeStart with flag 0 and while
 * dialog results are applied; while it is set, OnPositionChanged and OnResized leave the rotation
 * centre alone, and otherwise moves shift it and resizes recentre it. HandlePoints shifts the
 * centre when a point is dragged, and the private ModifyRect turns a marker drag under a rotation
 * angle into a new width and height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#region 必须引用的组件
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Extend;
using Hmi.OBVITEC.Core.Tool;
using Hmi.Units.ControlStyle;
#endregion

namespace Hmi.Units.Component.GraphicRect
{
    /// <summary>
    /// 绘图-----矩形
    /// </summary>
    [Serializable]
    [ControlDefConfigAttribute("GRectangleControl", typeof(GRectangleControl), typeof(UnitDefCtrlConfig))]
    public class GRectangleControl : BaseSelectedControl, IPointsNeedToHandle
    {
        #region 【配置信息】-- 属性

        /// <summary>
        /// 【配置信息】-- 属性
        /// </summary>
        public static UnitDefCtrlConfig Config;

        
        #endregion

        /// <summary>
        /// File实例
        /// </summary>
        private GRectangle uintConfig = new GRectangle();


        /// <summary>
        /// True while a property apply or a flag-0 resize is in progress; OnPositionChanged and
        /// OnResized then leave RotateCenter where it is. SizeChangeStart sets it only for flag 0,
        /// SizeChangeEnd clears it, and ShowPropertyDialog holds it true around DoUpdateProperty.
        /// </summary>
        public bool isUpdateProperty = false;

        #region 构造函数
        /// <summary>
        /// 无参构造器
        /// </summary>
        public GRectangleControl()
        { 
        }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="size">矩形尺寸</param>
        public GRectangleControl(Size size)
            : base(size)
        {
            // Config is static and shared by every rectangle control; when it has not been
            // assigned, the size passed in is kept as is, even if it is empty.
            if (Config != null)
            {
                // 如果是在创建的时候
                if (size.IsEmpty)
                {
                    // An empty size marks creation, so the default size from the shared Config
                    // replaces it; a non-empty size is kept.
                    this.Size = Config.Size;
                }
            }
            // Copies the final control size into the config so both start with the same width and
            // height; with a Config size of 120x60 and an empty argument, both end up 120x60.
            uintConfig.Width = this.Size.Width;
            uintConfig.Height = this.Size.Height;
        }
        #endregion

        #region【设置ctrl图形中X、Y、W、H等属性，包括宽高等会影响实际图形大小】
        /// <summary>
        /// 设置ctrl映射关系的实例
        /// </summary>
        /// <returns></returns>
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            // Returns the same GRectangle instance that Property exposes, so edits through either
            // reach the one config object.
            return this.uintConfig;
        }


        /// <summary>
        /// 配置信息 属性
        /// </summary>
        public override Hmi.OBVITEC.Core.Comm.BaseProperty Property
        {
            get
            {
                return this.uintConfig;
            }
            // The as cast yields null for any value that is not a GRectangle, and that null then
            // replaces the config.
            set
            {
                this.uintConfig = value as GRectangle;
            }
        }
        #endregion

        #region 【配置中心】-- 配置信息
        /// <summary>
        /// 【配置中心】-- 配置信息
        /// </summary>
        /// <returns></returns>
        public override BaseDefCtrlConfig GetConfig()
        {
            // Returns the static Config shared by all instances, which is null until something
            // assigns it.
            return Config;
        }
        #endregion

        #region 【主渲染方法】
        /// <summary>
        /// 绘制方法
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
             // The shape is rendered first and base drawing follows, so anything the base class
             // paints lies over the rectangle.
             HmiRenderHelper.Render(g, this);
             base.Draw(g);
        }
        /// <summary>
        /// 绘制方法
        /// </summary>
        /// <param name="hdc"></param>
        public override void Draw(IntPtr hdc)
        {
            // Same order as the Graphics overload, rendering onto a device context handle instead.
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }
        #endregion

        /// <summary>
        /// 尺寸改变结束
        /// </summary>
        /// <param name="flag"></param>
        public override void SizeChangeEnd(int flag = 0)
        {
            // Clears the flag when any resize ends, so later moves and resizes update RotateCenter
            // again.
            isUpdateProperty = false;
        }

        /// <summary>
        /// 尺寸改变开始
        /// </summary>
        /// <param name="flag"></param>
        public override void SizeChangeStart(int flag = 0)
        {
            // Only flag 0 suppresses RotateCenter updates for the resize; any other flag leaves
            // the flag false, so OnResized keeps recentring the rotation point while the size
            // changes.
            isUpdateProperty = flag == 0;
        }

        /// <summary>
        /// 双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnDoubleClick(object sender, MouseEventArgs e)
        {
            // Defers entirely to the base class handling.
            base.OnDoubleClick(sender, e);
        }

        /// <summary>
        /// 当按下SHIFT + 双击 时，显示属性框时调用的函数
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        { 
            #region 重新给uintConfig 赋值，防止ctrl.Size.Width 与 uintConfig.Width 不一致的问题。这个麻烦啊
            // The control size can differ from the config width and height, so it is copied in
            // first; without this the dialog would open with stale dimensions.
            uintConfig.Width = this.Size.Width;
            uintConfig.Height = this.Size.Height;
            #endregion

            // The dialog edits a deep clone, so cancelling leaves the live config untouched; the
            // edited values come back only through DoUpdateProperty after OK.
            GRectangle tempRect = Hmi.OBVITEC.Core.Tool.ObjectClone.DeepClone<GRectangle>(this.uintConfig);
            // The same DoUpdateProperty handler is handed to the form and is also called directly
            // below on OK.
            UpdatePropertyDel update = new UpdatePropertyDel(DoUpdateProperty);
            // The using block disposes the form on both the OK and the cancel path.
            using (RectForm rectForm = new RectForm(tempRect, update,isOnCreat))
            {
                // Gives the form a reference to this control alongside the cloned config.
                rectForm.SetCtrl(this);
                // Modal: execution waits here until the form closes.
                DialogResult dr = rectForm.ShowDialog();
                // Only OK applies the edits; any other result takes the else branch and returns
                // false before UpdateRender and the base dialog handling run.
                if (dr == DialogResult.OK)
                {
                    //最重要的一步，重新属性对话框之后，这一步代码一定要保留!!!
                    isUpdateProperty = true;
                    // The rotation centre becomes the centre of the edited rectangle, truncated to
                    // integers; for X=10, Y=20, Width=101, Height=50 it is (10+50.5, 20+25),
                    // stored as (60, 45).
                    tempRect.RotateCenter = new SPoint((int)(tempRect.X + tempRect.Width * 0.5), (int)(tempRect.Y + tempRect.Height * 0.5));
                    // The flag is already true here, so a move or resize raised while the new
                    // properties are applied does not shift or recentre RotateCenter a second
                    // time.
                    DoUpdateProperty(rectForm.Rect);
                    // Cleared right after applying, so ordinary moves and resizes track the
                    // rotation centre again.
                    isUpdateProperty = false;
                }
                else
                {
                    // Drops the clone; uintConfig was never changed on this path, so nothing needs
                    // rolling back.
                    tempRect = null;
                    return false;
                }
            } 
            #region 统一设置图形内属性的width ,height值
            // Refreshes rendering once the new width, height and other values are in place.
            this.UpdateRender();
             #endregion
            // Base dialog handling runs only on the OK path, and its result becomes this method's
            // result.
            return base.ShowPropertyDialog(isOnCreat);
        }

        #region【5、图形尺寸改变，重新渲染】
        /// <summary>
        /// 图形尺寸改变，重新渲染
        /// </summary>
        /// <param name="size"></param>
        protected override void OnSizeChanged(Size size)
        {  
            //圆角矩形像素限制
            int width = size.Width;
            // The shorter side caps the corner diameter: at 80x50, rate is 50, so a CirDiameter of
            // 60 drops to 50 while 40 stays.
            int height = size.Height;
            //取直径时 保证其最大半径小于短的边的一半
            int rate = width < height ? width : height;
            // Only a diameter larger than the shorter side is reduced; equal or smaller values are
            // left as they are.
            if (uintConfig.CirDiameter > rate)
            {
                uintConfig.CirDiameter = rate;
            }
            // The clamp is applied before the base size handling runs.
            base.OnSizeChanged(size);
        }
        #endregion



        /// <summary>
        /// 移动位置变化
        /// </summary>
        /// <param name="offx"></param>
        /// <param name="offy"></param>
        public override void OnPositionChanged(int offx, int offy)
        {  
            // During a property apply or a flag-0 resize the rotation centre is left in place;
            // otherwise it moves with the control.
            if (!isUpdateProperty)
            {
                // A missing centre starts as a new SPoint before the offset is added.
                if (uintConfig.RotateCenter == null) uintConfig.RotateCenter = new SPoint();
                // Shifts the centre by the move offset: centre (60, 45) moved by (5, -3) becomes
                // (65, 42).
                uintConfig.RotateCenter.X = uintConfig.RotateCenter.X + offx;
                uintConfig.RotateCenter.Y = uintConfig.RotateCenter.Y + offy;
            }
            // Rendering is refreshed whether or not the centre moved, and before the base move
            // handling.
            base.UpdateRender();
            
            // Base move handling runs last, after the centre and rendering are updated.
            base.OnPositionChanged(offx, offy);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="oldRect"></param>
        /// <param name="newRect"></param>
        public override void OnResized(Rectangle oldRect,Rectangle newRect)
        {  
            // Same guard as OnPositionChanged, so a resize driven by the property dialog or by a
            // flag-0 resize keeps the current centre.
            if (!isUpdateProperty)
            {
                // Creates the centre if missing; both coordinates are then overwritten rather than
                // offset.
                if (uintConfig.RotateCenter == null) uintConfig.RotateCenter = new SPoint(); 
                // Recentres on the new bounds: newRect at (0, 0) with size 31x20 gives (15, 10),
                // since 15.5 is truncated.
                uintConfig.RotateCenter.X = (int)(newRect.X + 0.5 * newRect.Width);
                uintConfig.RotateCenter.Y = (int)(newRect.Y + 0.5 * newRect.Height); 
            }
            // Refreshes rendering before the base resize handling, whether or not the centre
            // changed.
            base.UpdateRender();
            base.OnResized(oldRect, newRect);
        }

        /// <summary>
        /// Maps a marker type to the matching corner or edge midpoint of rect, in rect's own
        /// coordinates, with midpoints truncated to integers. For rect (10, 20, 30, 41),
        /// CenterBottom gives (25, 61) and RightCenter gives (40, 40). Marker types without a case
        /// fall through to default and return (0, 0).
        /// </summary>
        public Point GetOuterPointByMarker(Rectangle rect, MarkerTypeEM markerTypeEM)
        {
            // Starts at (0, 0), which is what unhandled marker types return.
            Point p = new Point();

            switch (markerTypeEM)
            {
                case MarkerTypeEM.LeftTop:
                    p.X = rect.X;
                    p.Y = rect.Y;
                    break;
                case MarkerTypeEM.CenterTop:
                    p.X = (int)(rect.X + 0.5 * rect.Width);
                    p.Y = rect.Y;
                    break;
                case MarkerTypeEM.RightTop:
                    // Right and bottom coordinates are X + Width and Y + Height, the same values
                    // as Rectangle.Right and Rectangle.Bottom.
                    p.X = rect.X + rect.Width;
                    p.Y = rect.Y;
                    break;
                case MarkerTypeEM.RightCenter:
                    p.X = rect.X + rect.Width;
                    p.Y = (int)(rect.Y + 0.5 * rect.Height);
                    break;
                case MarkerTypeEM.RightBottom:
                    p.X = rect.X + rect.Width;
                    p.Y = rect.Y + rect.Height;
                    break;
                case MarkerTypeEM.LeftCenter:
                    p.X = rect.X;
                    p.Y = (int)(rect.Y + 0.5 * rect.Height);
                    break;
                case MarkerTypeEM.CenterBottom:
                    p.X = (int)(rect.X + 0.5 * rect.Width);
                    p.Y = rect.Y + rect.Height;
                    break;
                case MarkerTypeEM.LeftBottom:
                    p.X = rect.X;
                    p.Y = rect.Y + rect.Height;
                    break;
                // Marker types such as None and Center have no point of their own here.
                default:

                    break;
            }

            return p;

        }

        /// <summary>
        /// 根据鼠标指针的方位，计算矩形控件的整体大小（不含旋转），注意，只会修改宽和高
        /// </summary>
        /// <param name="srect"></param>
        /// <param name="typePosition"></param>
        /// <param name="raw"></param>
        /// <param name="loc"></param>
        /// <param name="rotateAngle"></param>
        private Size ModifyRect(Rectangle srect, MarkerTypeEM typePosition, Point raw, Point loc, float rotateAngle)
        {
            #region 进入旋转前的初始坐标信息
            // Working copies of the starting location and size that the switch below adjusts.
            Point p = srect.Location;
            Size s = srect.Size;
            #endregion

            // Drag vector from raw to loc; its sign pattern picks one of the eight branches in
            // each marker case. A zero vector matches no branch, so the size comes back unchanged.
            int xlen = loc.X - raw.X;
            int ylen = loc.Y - raw.Y;
            double lengthx = 0;
            double lengthy = 0;
            // Length of the drag vector, later split into components along the rotated axes.
            double len = Math.Sqrt(Math.Pow(xlen, 2) + Math.Pow(ylen, 2));
            // Degrees to radians; 90 degrees gives PI/2.
            double rotateRad = rotateAngle * Math.PI / 180;  //旋转角度 的 弧度
            // Quarter turn, used for purely vertical drags. The switch below runs only for angles
            // from 0 to 360 inclusive; any other angle returns the starting size.
            double piRad = Math.PI / 2;
            double rad = 0;  //鼠标指针相对于当前控件中心的夹角弧度，是正值
            // Angle of the drag from the horizontal, between 0 and PI/2, taken from the absolute
            // components; a vertical drag leaves it at 0 and is handled by the xlen == 0 branches
            // with piRad instead.
            if (xlen != 0)
            {
                rad = (Math.Atan(Math.Abs(ylen) * 1.0 / Math.Abs(xlen)));
            }


            //无旋转时也按照比例进行变化
            if (rotateAngle >= 0 && rotateAngle <= 360)
            {
                //LeftTop CenterTop RightTop RightCenter RightBottom LeftCenter CenterBottom LeftBottom
                switch (typePosition)
                {
                    // LeftTop moves the top-left corner, so width and height both change and the
                    // location moves the opposite way. With angle 0, a drag from (100, 100) to
                    // (90, 96) gives xlen -10, ylen -4, len about 10.77 and rad = atan(0.4); the
                    // projections are 10 and 4, so width grows by 10, height by 4 and the location
                    // shifts by (-10, -4).
                    case MarkerTypeEM.LeftTop:
                        if (xlen < 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(rad + rotateRad);
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height + lengthy);
                            p.X = (int)(p.X - lengthx);
                            p.Y = (int)(p.Y - lengthy);
                        }
                        if (xlen > 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(rad + rotateRad);
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height - lengthy);
                            p.X = (int)(p.X + lengthx);
                            p.Y = (int)(p.Y + lengthy);
                        }
                        // Mixed signs use rad - rotateRad in place of rad + rotateRad; with angle
                        // 0, a drag of (+6, -3) shrinks width by 6 and grows height by 3.
                        if (xlen > 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(rad - rotateRad);
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height + lengthy);
                            p.X = (int)(p.X + lengthx);
                            p.Y = (int)(p.Y - lengthy);
                        }
                        if (xlen < 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(rad - rotateRad);
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height - lengthy);
                            p.X = (int)(p.X - lengthx);
                            p.Y = (int)(p.Y + lengthy);
                        }
                        // A vertical drag has rad 0, so piRad - rotateRad is used; at angle 0 the
                        // cosine is about 0 and the sine 1, so only the height changes, by len.
                        if (xlen == 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(piRad - rotateRad);
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height + lengthy);
                            p.X = (int)(p.X + lengthx);
                            p.Y = (int)(p.Y - lengthy);
                        }
                        if (xlen == 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(piRad - rotateRad);
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height - lengthy);
                            p.X = (int)(p.X - lengthx);
                            p.Y = (int)(p.Y + lengthy);
                        }
                        // A horizontal drag uses the rotation angle alone; at angle 0 the sine is
                        // 0 and the whole length goes to the width.
                        if (ylen == 0 && xlen < 0)
                        {
                            lengthx = len * Math.Cos(rotateRad);
                            lengthy = len * Math.Sin(rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height + lengthy);
                            p.X = (int)(p.X - lengthx);
                            p.Y = (int)(p.Y - lengthy);
                        }
                        if (ylen == 0 && xlen > 0)
                        {
                            lengthx = len * Math.Cos(rotateRad);
                            lengthy = len * Math.Sin(rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height - lengthy);
                            p.X = (int)(p.X + lengthx);
                            p.Y = (int)(p.Y + lengthy);
                        }
                        break;
                    // CenterTop moves only the top edge, so only height and Y change and lengthx
                    // is set to 0. At angle 0, a drag from (50, 100) to (53, 94) takes the xlen >
                    // 0, ylen < 0 branch, lengthy is 6 and the height grows by 6.
                    case MarkerTypeEM.CenterTop:
                        if (xlen < 0 && ylen < 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Height = (int)(s.Height + lengthy);
                            p.Y = (int)(p.Y - lengthy);
                        }
                        if (xlen > 0 && ylen > 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Height = (int)(s.Height - lengthy);
                            p.Y = (int)(p.Y + lengthy);
                        }
                        if (xlen > 0 && ylen < 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Height = (int)(s.Height + lengthy);
                            p.Y = (int)(p.Y - lengthy);
                        }
                        if (xlen < 0 && ylen > 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Height = (int)(s.Height - lengthy);
                            p.Y = (int)(p.Y + lengthy);
                        }
                        if (xlen == 0 && ylen < 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Height = (int)(s.Height + lengthy);
                            p.Y = (int)(p.Y - lengthy);
                        }
                        if (xlen == 0 && ylen > 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Height = (int)(s.Height - lengthy);
                            p.Y = (int)(p.Y + lengthy);
                        }
                        if (ylen == 0 && xlen < 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(rotateRad);
                            s.Height = (int)(s.Height + lengthy);
                            p.Y = (int)(p.Y - lengthy);
                        }
                        if (ylen == 0 && xlen > 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(rotateRad);
                            s.Height = (int)(s.Height - lengthy);
                            p.Y = (int)(p.Y + lengthy);
                        }
                        break;
                    // RightTop keeps the left edge, so X stays and only Y moves with the top edge;
                    // width follows the horizontal projection with its sign, height the vertical
                    // one reversed. At angle 0, a drag of (+8, -5) grows width by 8 and height by
                    // 5.
                    case MarkerTypeEM.RightTop:
                        if (xlen < 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(rad + rotateRad);
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height + lengthy);
                            p.Y = (int)(p.Y - lengthy);
                        }
                        if (xlen > 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(rad + rotateRad);
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height - lengthy);
                            p.Y = (int)(p.Y + lengthy);
                        }
                        if (xlen > 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(rad - rotateRad);
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height + lengthy);
                            p.Y = (int)(p.Y - lengthy);
                        }
                        if (xlen < 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(rad - rotateRad);
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height - lengthy);
                            p.Y = (int)(p.Y + lengthy);
                        }
                        if (xlen == 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(piRad - rotateRad);
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height + lengthy);
                            p.Y = (int)(p.Y - lengthy);
                        }
                        if (xlen == 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(piRad - rotateRad);
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height - lengthy);
                            p.Y = (int)(p.Y + lengthy);
                        }
                        if (ylen == 0 && xlen < 0)
                        {
                            lengthx = len * Math.Cos(rotateRad);
                            lengthy = len * Math.Sin(rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height + lengthy);
                            p.Y = (int)(p.Y - lengthy);
                        }
                        if (ylen == 0 && xlen > 0)
                        {
                            lengthx = len * Math.Cos(rotateRad);
                            lengthy = len * Math.Sin(rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height - lengthy);
                            p.Y = (int)(p.Y + lengthy);
                        }
                        break;
                    // RightCenter moves only the right edge, so only width changes and the
                    // location stays; at angle 0 a drag of (+7, +2) widens the rectangle by 7.
                    case MarkerTypeEM.RightCenter:
                        if (xlen < 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(rad + rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                        }
                        if (xlen > 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(rad + rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                        }
                        if (xlen > 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(rad - rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                        }
                        if (xlen < 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(rad - rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                        }
                        if (xlen == 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(piRad - rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                        }
                        if (xlen == 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(piRad - rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                        }
                        if (ylen == 0 && xlen < 0)
                        {
                            lengthx = len * Math.Cos(rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                        }
                        if (ylen == 0 && xlen > 0)
                        {
                            lengthx = len * Math.Cos(rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                        }
                        break;
                    // RightBottom keeps the top-left corner fixed, so the location is never
                    // adjusted. At angle 0 a drag of (+6, +4) adds 6 to width and 4 to height.
                    case MarkerTypeEM.RightBottom:
                        if (xlen < 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(rad + rotateRad);
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height - lengthy);
                        }
                        if (xlen > 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(rad + rotateRad);
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height + lengthy);
                        }
                        if (xlen > 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(rad - rotateRad);
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height - lengthy);
                        }
                        if (xlen < 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(rad - rotateRad);
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height + lengthy);
                        }
                        if (xlen == 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(piRad - rotateRad);
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height - lengthy);
                        }
                        if (xlen == 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(piRad - rotateRad);
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height + lengthy);
                        }
                        if (ylen == 0 && xlen < 0)
                        {
                            lengthx = len * Math.Cos(rotateRad);
                            lengthy = len * Math.Sin(rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height - lengthy);
                        }
                        if (ylen == 0 && xlen > 0)
                        {
                            lengthx = len * Math.Cos(rotateRad);
                            lengthy = len * Math.Sin(rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height + lengthy);
                        }
                        break;
                    // CenterBottom moves only the bottom edge, so height changes and Y stays. At
                    // angle 0 a drag of (-2, +9) takes the xlen < 0, ylen > 0 branch and adds 9 to
                    // height.
                    case MarkerTypeEM.CenterBottom:
                        if (xlen < 0 && ylen < 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Height = (int)(s.Height - lengthy);
                        }
                        if (xlen > 0 && ylen > 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Height = (int)(s.Height + lengthy);
                        }
                        if (xlen > 0 && ylen < 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Height = (int)(s.Height - lengthy);
                        }
                        if (xlen < 0 && ylen > 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Height = (int)(s.Height + lengthy);
                        }
                        if (xlen == 0 && ylen < 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Height = (int)(s.Height - lengthy);
                        }
                        if (xlen == 0 && ylen > 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Height = (int)(s.Height + lengthy);
                        }
                        if (ylen == 0 && xlen < 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(rotateRad);
                            s.Height = (int)(s.Height - lengthy);
                        }
                        if (ylen == 0 && xlen > 0)
                        {
                            lengthx = 0;
                            lengthy = len * Math.Sin(rotateRad);
                            s.Height = (int)(s.Height + lengthy);
                        }
                        break;
                    // LeftBottom moves the left and bottom edges, so X shifts opposite to the
                    // width change and Y stays. At angle 0 a drag of (-5, +3) adds 5 to width and
                    // 3 to height and moves X by -5.
                    case MarkerTypeEM.LeftBottom:
                        if (xlen < 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(rad + rotateRad);
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height - lengthy);
                            p.X = (int)(p.X - lengthx);
                        }
                        if (xlen > 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(rad + rotateRad);
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height + lengthy);
                            p.X = (int)(p.X + lengthx);
                        }
                        if (xlen > 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(rad - rotateRad);
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height - lengthy);
                            p.X = (int)(p.X + lengthx);
                        }
                        if (xlen < 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(rad - rotateRad);
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height + lengthy);
                            p.X = (int)(p.X - lengthx);
                        }
                        if (xlen == 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(piRad - rotateRad);
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height - lengthy);
                            p.X = (int)(p.X + lengthx);
                        }
                        if (xlen == 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(piRad - rotateRad);
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height + lengthy);
                            p.X = (int)(p.X - lengthx);
                        }
                        if (ylen == 0 && xlen < 0)
                        {
                            lengthx = len * Math.Cos(rotateRad);
                            lengthy = len * Math.Sin(rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            s.Height = (int)(s.Height - lengthy);
                            p.X = (int)(p.X - lengthx);
                        }
                        if (ylen == 0 && xlen > 0)
                        {
                            lengthx = len * Math.Cos(rotateRad);
                            lengthy = len * Math.Sin(rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            s.Height = (int)(s.Height + lengthy);
                            p.X = (int)(p.X + lengthx);
                        }
                        break;
                    // LeftCenter moves only the left edge: width changes and X moves by the same
                    // amount the other way. At angle 0 a drag of (+4, -1) narrows width by 4 and
                    // moves X right by 4.
                    case MarkerTypeEM.LeftCenter:
                        if (xlen < 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(rad + rotateRad);
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            p.X = (int)(p.X - lengthx);
                        }
                        if (xlen > 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(rad + rotateRad);
                            lengthy = len * Math.Sin(rad + rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            p.X = (int)(p.X + lengthx);
                        }
                        if (xlen > 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(rad - rotateRad);
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            p.X = (int)(p.X + lengthx);
                        }
                        if (xlen < 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(rad - rotateRad);
                            lengthy = len * Math.Sin(rad - rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            p.X = (int)(p.X - lengthx);
                        }
                        if (xlen == 0 && ylen < 0)
                        {
                            lengthx = len * Math.Cos(piRad - rotateRad);
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            p.X = (int)(p.X + lengthx);
                        }
                        if (xlen == 0 && ylen > 0)
                        {
                            lengthx = len * Math.Cos(piRad - rotateRad);
                            lengthy = len * Math.Sin(piRad - rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            p.X = (int)(p.X - lengthx);
                        }
                        if (ylen == 0 && xlen < 0)
                        {
                            lengthx = len * Math.Cos(rotateRad);
                            lengthy = len * Math.Sin(rotateRad);
                            s.Width = (int)(s.Width + lengthx);
                            p.X = (int)(p.X - lengthx);
                        }
                        if (ylen == 0 && xlen > 0)
                        {
                            lengthx = len * Math.Cos(rotateRad);
                            lengthy = len * Math.Sin(rotateRad);
                            s.Width = (int)(s.Width - lengthx);
                            p.X = (int)(p.X + lengthx);
                        }
                        break;
                    // None and Center do not resize, so the size comes back unchanged.
                    case MarkerTypeEM.None:
                        break;
                    case MarkerTypeEM.Center:
                        break;
                    default:
                        break;
                }
            }
            // Returns the adjusted width and height; on a zero drag, an angle outside 0 to 360 or
            // a marker without a case this is the starting size.
            return s;
        }
        /// <summary>
        /// 旋转当前控件
        /// </summary>
        public override void OnRoate()
        {
            // Rotation reaches the base class only when EnableRoate allows it; otherwise the call
            // does nothing.
            if (this.EnableRoate())
            {
                base.OnRoate();
            }
        }

        /// <summary>
        /// Before mirroring, clamps the corner diameter to the shorter side, the same rule
        /// OnSizeChanged applies.
        /// </summary>
        public override void OnMirror()
        {
            // When EnableMirror returns false nothing happens, not even the clamp.
            if (this.EnableMirror())
            {
                // Uses the config's stored width and height rather than the control Size: at 40x90
                // a CirDiameter of 60 becomes 40.
                int width = uintConfig.Width;
                int height = uintConfig.Height;
                int rate = width < height ? width : height;
                if (uintConfig.CirDiameter > rate)
                {
                    uintConfig.CirDiameter = rate;
                }
                // The base mirror runs after the clamp.
                base.OnMirror();
            }
        }

        #region 【IPointsNeedToHandle 接口实现】
        /// <summary>
        /// 关于定点旋转中的修改点的方法：点移动之后 ctrl所在区域该变
        /// </summary>
        /// <param name="oldLocation"></param>
        /// <param name="newLocation"></param>
        public void HandlePoints(Point oldLocation, Point newLocation)
        {
                // The point's movement delta is applied to the rotation centre; moving from (10,
                // 10) to (14, 7) shifts the centre by (4, -3).
                int marginx = newLocation.X - oldLocation.X;
                int marginy = newLocation.Y - oldLocation.Y;
                // Expects RotateCenter to be set already; it is not created here.
                uintConfig.RotateCenter.X = uintConfig.RotateCenter.X + marginx;
                uintConfig.RotateCenter.Y = uintConfig.RotateCenter.Y + marginy;
            // Redraws after the centre moves; the isUpdateProperty flag is not consulted on this
            // path.
            base.UpdateRender();
        }
        #endregion

    }
}
