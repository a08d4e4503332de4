namespace Hmi.OBVITEC.Core.Comm
{
    /// <summary>
    /// 胖接口方法常量
    /// </summary>
    public enum OBVITECInterfaceMethod
    {
        /// <summary>放置控件</summary>
        PlaceControl = 0,
        /// <summary>画控件</summary>
        DrawControl = 1,
        /// <summary>自动排列控件</summary>
        DrawAutoArrangeControl = 2,
        /// <summary>单击画控件</summary>
        ClickDrawControl = 3,
        /// <summary>单击画单个线条</summary>
        ClickDrawSingleLineControl = 4,
        /// <summary>单击画直角折线</summary>
        ClickDrawRightAngleControl = 5,
        /// <summary>单击画曲线</summary>
        ClickDrawArcControl = 6,
        /// <summary>画矩形</summary>
        DrawRectControl = 7,
        /// <summary>画圆形</summary>
        DrawCircleControl = 8
    }
}
