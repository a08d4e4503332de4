/*
 * Holds a channel's font and background colors as integers made by ConvertHelper.ColorToInt. The
 * only constructor sets both through the properties, which store values without checks.
 */
using Hmi.BaseTool;
using System;
using System.Drawing;

namespace Hmi.Project.Units.Data
{
    /// <summary>
    /// 通道说明类
    /// </summary>
     [Serializable()]
    public class Channel
    {
        /// <summary>
        /// 字体颜色
        /// </summary>
        public int  FontColor
        {
            get
            {
                return fontColor;
            }
            set
            {
                fontColor = value;
            }
        }
        /// <summary>
        /// 背景颜色
        /// </summary>
        public int BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                backColor = value;
            }
        }
        /// <summary>
        /// These black and white defaults run before the constructor body, which then overwrites
        /// both fields with its arguments.
        /// </summary>
        private int fontColor = ConvertHelper.ColorToInt(Color.Black);
        private int backColor = ConvertHelper.ColorToInt(Color.White);

        public Channel(int fontColor, int backColor)
        {
            FontColor = fontColor;
            BackColor = backColor;
        }
    }
}
