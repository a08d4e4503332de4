/*
 * Describes how text is drawn: font, style flags, colour, opacity and alignment, with an optional
 * list of per-language styles. CreateNew builds that list from this style. DeepClone copies via
 * JSON, so the nested font and per-language styles are copied as well.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Hmi.Project.Units.Style
{
    /// <summary>
    /// 文本样式：字体、字形、颜色、透明度、对齐，以及各语言各自的样式
    /// </summary>
    [Serializable]
    public class StringStyle
    {
        public XJFont Fonts = new XJFont();
        public FontStyle Style = FontStyle.Regular;
        /// <summary>
        /// 颜色，ConvertHelper.ColorToInt 的值
        /// </summary>
        public int Colors;
        public int Alpha = 255;
        /// <summary>
        /// 对齐，Alignments 的值
        /// </summary>
        public int Align;
        public string Desc = string.Empty;
        /// <summary>
        /// 下划线、删除线的条数
        /// </summary>
        public int UnderLineLines;
        public int StrikeoutLines;
        /// <summary>
        /// 是否按语言使用 MutiStyles
        /// </summary>
        public bool MultiStyleUsed;
        /// <summary>
        /// Stays null until assigned, for example from CreateNew.
        /// </summary>
        public List<StringStyle> MutiStyles;

        /// <summary>
        /// 按本样式建立 count 个样式，供各语言使用
        /// </summary>
        public List<StringStyle> CreateNew(int count)
        {
            var list = new List<StringStyle>(count);
            // For example, a count of 3 gives three independent copies, and a count of 0 gives an
            // empty list.
            for (int i = 0; i < count; i++)
            {
                var style = DeepClone();
                // Each copy drops its own per-language list and flag, so per-language styles never
                // nest, while font, colour and alignment are kept.
                style.MutiStyles = null;
                style.MultiStyleUsed = false;
                list.Add(style);
            }
            return list;
        }

        public StringStyle DeepClone()
        {
            return JsonConvert.DeserializeObject<StringStyle>(JsonConvert.SerializeObject(this));
        }
    }
}
