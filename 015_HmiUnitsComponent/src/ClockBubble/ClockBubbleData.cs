/*
 * Holds the serializable settings of a clock bubble: a background image reference, a font style, a
 * time format index that defaults to 0, and an hour type that defaults to 1.
 */
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using System;

namespace Hmi.Units.Component.ClockBubble
{
    /// <summary>
    /// 时间气泡单元数据类
    /// </summary>
    [Serializable]
    public class ClockBubbleData : MoveableDisplayUnit
    {
        /// <summary>
        /// 背景图片
        /// </summary>
        ResIdRef backUpImg = new ResIdRef();

        /// <summary>
        /// 背景图片获取或设置
        /// </summary>
        public ResIdRef BackUpImg
        {
            get
            {
                return backUpImg;
            }
            set => backUpImg = value;
        }

        private StringStyle clockFontStyle;

        /// <summary>
        /// 字符串样式
        /// </summary>
        public StringStyle ClockFontStyle
        {
            get
            {
                // The style is created on first access with a 15-point font, so this getter never
                // returns null.
                if (clockFontStyle == null)
                {
                    clockFontStyle = new StringStyle();
                    clockFontStyle.Fonts.Size = 15f;
                }
                return clockFontStyle;
            }
            set => clockFontStyle = value;
        }


        /// <summary>
        /// 时间 格式
        /// </summary>
        public int TimeFormat = 0;

        /// <summary>
        /// 12小时制或 24小时制
        /// </summary>
        public int HourType = 1;
    }
}
