using GalaSoft.MvvmLight;
using Hmi.BaseTool;
using System;

namespace Hmi.Project.Format
{
    /// <summary>
    /// Marker attribute with no members; it carries no data and only tags whatever it is applied
    /// to.
    /// </summary>
    public class GrainJsonIgnoreAttribute : Attribute { }
    /// <summary>
    /// 日期格式类
    /// </summary>
    [Serializable]
    public class DateFormat
    {
        /// <summary>
        /// 显示模式：0 不显示，1 显示数值，2 显示百分比
        /// </summary>
        public int Mod { get; set; }

        /// <summary>
        /// 整数位数
        /// </summary>
        public int Act { get; set; }

        /// <summary>
        /// 小数位数
        /// </summary>
        public int Bct { get; set; }

        public Hmi.Project.Units.Style.StringStyle TextStyle { get; set; } = new Hmi.Project.Units.Style.StringStyle();
    }
}
