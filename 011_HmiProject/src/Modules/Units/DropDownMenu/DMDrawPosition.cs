using System;
using Hmi.Project.Modules.Units.TrendChart;

namespace Hmi.Project.Modules.Units.DropDownMenu
{
    /// <summary>
    /// 下拉菜单箭头的绘制位置
    /// </summary>
    [Serializable]
    public class DMDrawPosition
    {
        /// <summary>
        /// 箭头起点
        /// </summary>
        public CoordinatePoint OriginPos { get; set; } = new CoordinatePoint();
    }
}
