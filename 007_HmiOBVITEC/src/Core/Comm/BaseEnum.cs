/*
 * Defines the enums for selection markers, control template kinds, allowed edit operations and
 * supported resource kinds. Many members are aliases that share a value with a primary member.
 * Aliases compare equal to their primary, cannot both appear as switch cases, and ToString on a
 * shared value may return either name. The two [Flags] enums are combined with bitwise OR.
 */
using System;

namespace Hmi.OBVITEC.Core.Comm
{
    #region 控件标记类型枚举
    /// <summary>
    /// Values 0 to 8 are the nine handle spots of a box, and 9, 11 and 12 are special marks. No
    /// member has value 10, and Nothing is -1.
    /// </summary>
    public enum MarkerTypeEM
    {
        Nothing = -1,
        /// <summary>下部中间</summary>
        BottomCenter = 0,
        /// <summary>下部左边</summary>
        BottomLeft = 1,
        /// <summary>下部右边</summary>
        BottomRight = 2,
        /// <summary>中部中间</summary>
        MiddleCenter = 3,
        /// <summary>中部左边</summary>
        MiddleLeft = 4,
        /// <summary>中部右边</summary>
        MiddleRight = 5,
        /// <summary>顶部中间</summary>
        TopCenter = 6,
        /// <summary>顶部左边</summary>
        TopLeft = 7,
        /// <summary>顶部右边</summary>
        TopRight = 8,

        /// <summary>缩放</summary>
        ResizeMark = 9,
        /// <summary>线条点</summary>
        LinePoint = 11,

        /// <summary>旋转</summary>
        RoatePoint = 12,

        // 控件代码中使用的名称
        None = Nothing,
        /// <summary>
        /// These aliases name positions column first, then row, and map to the row-first members;
        /// for example LeftTop equals TopLeft (7).
        /// </summary>
        Center = MiddleCenter,
        LeftTop = TopLeft,
        CenterTop = TopCenter,
        RightTop = TopRight,
        LeftCenter = MiddleLeft,
        RightCenter = MiddleRight,
        LeftBottom = BottomLeft,
        CenterBottom = BottomCenter,
        RightBottom = BottomRight
    }
    #endregion 控件标记类型

    #region 控件模板类型
    /// <summary>
    /// Stored as short. Values run contiguously from 1 (CD) to 21 (DF) with no zero member, so
    /// default(CtrlFlag) matches no name.
    /// </summary>
    public enum CtrlFlag : short
    {
        /// <summary>数字显示组件</summary>
        CD = 1,
        /// <summary>单值输入组件</summary>
        CI = 2,
        /// <summary>数据块数据输入显示组件</summary>
        DB = 3,
        /// <summary>数字输入组件</summary>
        DI = 4,
        /// <summary>数据块数据显示组件</summary>
        DP = 5,
        /// <summary>动画组件</summary>
        FL = 6,
        /// <summary>标签动画组件</summary>
        FK = 7,
        /// <summary>单元组态动态图组件</summary>
        GA = 8,
        /// <summary>按钮式命令组件</summary>
        GB = 9,
        /// <summary>切换组件</summary>
        GC = 10,
        /// <summary>位操作置位/复位按钮式命令组件</summary>
        GL = 11,
        /// <summary>弹出式窗口组件</summary>
        GP = 12,
        /// <summary>返回按钮</summary>
        GR = 13,
        /// <summary>文本静态组件</summary>
        MT = 14,
        /// <summary>按钮命令组</summary>        
        SS = 15,
        /// <summary>滑动输入组件</summary>
        SF = 16,
        /// <summary>视频组件</summary>
        VS = 17,
        /// <summary>历史数据表组件</summary>
        DD = 18,
        /// <summary>位文本动画显示组件</summary>
        PLB = 19,
        /// <summary>位动画组件</summary>
        PL = 20,
        /// <summary>PDF文档组件</summary>
        DF = 21
    }
    #endregion 控件模板类型

    #region 组态控件的操作方式枚举
    /// <summary>
    /// 组态控件的操作方式枚举
    /// </summary>
    [Flags]
    public enum OPMethodEM
    {
        /// <summary>
        /// 不支持其中任何一种操作(拉伸,镜像,旋转)
        /// </summary>
        None = 0x0,
        /// <summary>
        /// 可横向拉伸
        /// </summary>
        ResizeX = 0x1,

        /// <summary>
        /// 可纵向拉伸
        /// </summary>
        ResizeY = 0x2,

        /// <summary>
        /// 可旋转操作
        /// </summary>
        Rotate = 0x4,

        /// <summary>
        /// 可镜像操作
        /// </summary>
        MirrorEnable = 0x8,

        // 控件代码中使用的名称
        Nothing = None,
        /// <summary>
        /// Move and the other zero aliases equal None, so HasFlag(Move) is true for every value and
        /// cannot test for any operation.
        /// </summary>
        OM_None = None,
        /// <summary>移动总是允许的</summary>
        Move = None,
        /// <summary>
        /// Both, BothDir, Size, Wandh and Line all equal 3, ResizeX|ResizeY; HorizonalLine is 1 and
        /// VerticalLine is 2.
        /// </summary>
        Both = ResizeX | ResizeY,
        BothDir = ResizeX | ResizeY,
        Size = ResizeX | ResizeY,
        Wandh = ResizeX | ResizeY,
        /// <summary>斜线：两个方向都可缩放</summary>
        Line = ResizeX | ResizeY,
        /// <summary>水平线：只改宽度</summary>
        HorizonalLine = ResizeX,
        /// <summary>竖直线：只改高度</summary>
        VerticalLine = ResizeY,
    }
    #endregion 组态控件的操作方式枚举

    #region 支持的资源类型
    /// <summary>
    /// 支持的资源类型
    /// </summary>
    [Flags]
    public enum SupportResTypes
    {
        /// <summary>
        /// Font is 1 and Image is 2, so All is 3; every other name below maps onto one of these
        /// values.
        /// </summary>
        None = 0x0,
        Font = 0x1,
        Image = 0x2,

        // 控件代码中使用的名称
        NONE = None,
        NULL = None,
        NONERES = None,
        FONT = Font,
        /// <summary>文字样式(字体)</summary>
        StrStyle = Font,
        String = Font,
        ImageRes = Image,
        All = Font | Image
    }
    #endregion 支持的资源类型
}
