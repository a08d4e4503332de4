/*
 * Colour and flash flag applied when a value goes outside its limits.
 */
using System;

namespace Hmi.Project.Units.Style
{
    /// <summary>
    /// 越限报警样式：颜色（ConvertHelper.ColorToInt 的值）与是否闪烁
    /// </summary>
    [Serializable]
    public class WarnStyle
    {
        public int Color;
        public bool Flash;
    }
}
