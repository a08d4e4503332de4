/*
 * Serializable line settings; defaults are width 1, fully opaque alpha 255, color and type 0.
 */
using System;

namespace Hmi.Project.Units.Graphic
{
    /// <summary>
    /// 线条样式：线宽、透明度、颜色（RGB 整数）、线型
    /// </summary>
    [Serializable]
    public class BaseLine
    {
        public int Weight = 1;
        public int Alpha = 255;
        public int Color;
        public int Type;
    }
}
