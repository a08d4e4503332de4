using System;

namespace Hmi.Project.Units.Style
{
    /// <summary>
    /// 画点样式：点形（ComboxDotStyle 的序号）、大小与颜色
    /// </summary>
    [Serializable]
    public class DotStyles
    {
        public int Size = 1;
        public int Style;
        /// <summary>
        /// 颜色，ConvertHelper.ColorToInt 的值
        /// </summary>
        public int Colors;
    }
}
