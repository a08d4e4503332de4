/*
 * Lists nine drawing methods, valued 0 to 8, by which a control is put on the canvas, then maps
 * many command names onto them as aliases. Most aliases equal PlaceControl (0), so a switch on
 * this enum treats them all as plain placement.
 */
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
        DrawCircleControl = 8,

        // 各控件命令使用的名称，按控件的画法归到上面的方法
        None = PlaceControl,
        NONE = PlaceControl,
        Normal = PlaceControl,
        NormalAdd = PlaceControl,
        AddIN = PlaceControl,
        AddShape = PlaceControl,
        DoAddShape = PlaceControl,
        Create = PlaceControl,
        Created = PlaceControl,
        CreateType = PlaceControl,
        CreateFromMenuBarClick = PlaceControl,
        NewShape = PlaceControl,
        new_ = PlaceControl,
        Interface = PlaceControl,
        ObjectDisplay = PlaceControl,
        OPERATE = PlaceControl,
        OnMenu = PlaceControl,
        OnLButtonDown = PlaceControl,
        SelectedCreat = PlaceControl,
        Click = PlaceControl,
        Mouse = PlaceControl,
        MOUSE = PlaceControl,
        MouseUntilClick = PlaceControl,
        AttachMouse = PlaceControl,
        ShowPropertyDialog = PlaceControl,
        /// <summary>拖出区域的控件</summary>
        UserDraw = DrawControl,
        /// <summary>
        /// UserDraw and CONTINUEPEN share DrawControl (1). The last five aliases map one each to
        /// values 3 to 7, leaving DrawAutoArrangeControl and DrawCircleControl without aliases.
        /// </summary>
        CONTINUEPEN = DrawControl,
        /// <summary>自动排列</summary>
        /// <summary>折线</summary>
        DrawMouseInput = ClickDrawControl,
        /// <summary>直线</summary>
        LoadCtlToObvitec = ClickDrawSingleLineControl,
        /// <summary>管道</summary>
        opera_DrawCatheter = ClickDrawRightAngleControl,
        /// <summary>圆弧</summary>
        opera_DrawControl = ClickDrawArcControl,
        /// <summary>矩形</summary>
        ld__add = DrawRectControl
    }
}
