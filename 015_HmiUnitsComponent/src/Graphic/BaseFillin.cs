/*
 * Serializable fill settings kept as plain fields; colors are packed RGB integers, BackColor
 * defaults to white (0xFFFFFF) and the rest to zero or false.
 */
using System;

namespace Hmi.Project.Units.Graphic
{
    /// <summary>
    /// 填充（底纹）样式
    /// </summary>
    [Serializable]
    public class BaseFillin
    {
        public bool UseFillin;
        /// <summary>背景色（RGB 整数）</summary>
        public int BackColor = 0xFFFFFF;
        /// <summary>底纹（HatchStyle）</summary>
        public int FillinStyle;
        /// <summary>底纹颜色（RGB 整数）</summary>
        public int ColorFillinStyle;
        /// <summary>渐变百分比</summary>
        public int FadeoutPercent;
    }
}
