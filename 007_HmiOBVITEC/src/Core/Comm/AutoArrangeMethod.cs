using Hmi.OBVITEC.Core.Action;
using Hmi.OBVITEC.Core.Shape;
using System.Drawing.Drawing2D;

namespace Hmi.OBVITEC.Core.Comm
{
    #region 排列对齐控件枚举
    /// <summary>
    /// 排列对齐控件枚举类型
    /// </summary>
    public enum AutoArrangeMethod
    {
        #region 方形排列
        /// <summary>
        /// 方形排列
        /// </summary>
        RectArrange,
        #endregion 方形排列

        #region 方形线条排列
        /// <summary>
        /// 方形线条排列
        /// </summary>
        RectLineArrange,
        #endregion 方形线条排列

        #region  圆形线条排列
        /// <summary>
        /// 圆形线条排列
        /// </summary>
        CircleLineArrange,
        #endregion

        #region 直线排列
        /// <summary>
        /// 直线排列
        /// </summary>
        LineArrange,
        #endregion 直线排列

        #region 点线排列
        /// <summary>
        /// 点线排列
        /// </summary>
        DotArrange,
        #endregion 点线排列

        #region 多段线
        /// <summary>
        /// 多段线
        /// </summary>
        PolygonalLineArrange,
        #endregion 多段线

        // 排列命令使用的名称
        Rect = RectArrange,
        RectLine = RectLineArrange,
        CircleLine = CircleLineArrange,
        Line = LineArrange,
        Dot = DotArrange,
        PolygonalLine = PolygonalLineArrange
    }
    #endregion 排列对齐控件枚举
}//end namespace
