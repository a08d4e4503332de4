/*
 * Holds an image resource's display settings: source path, size, rotation, and the SVG fill, grid
 * and text layers. Clone and IsEqual both go through JSON, so a copy or a comparison covers every
 * public field, including the nested layers.
 */
using Hmi.Project.Units.Style;
using Newtonsoft.Json;
using System;
using System.Drawing;

namespace Hmi.Project.Units.Resource
{
    /// <summary>
    /// 图片资源的显示配置：源文件、大小、旋转，以及 SVG 的填充层、边框层与文字层
    /// </summary>
    [Serializable]
    public class ResImageConfig
    {
        public string Path = string.Empty;
        /// <summary>
        /// A new config starts at 60 by 60.
        /// </summary>
        public Size Size = new Size(60, 60);
        public int RotateAngle;
        /// <summary>
        /// FillLayer is created up front, while GridLayer and TextLayer stay null until set.
        /// </summary>
        public ResImageFillLayer FillLayer = new ResImageFillLayer();
        public ResImageLayer GridLayer;
        public ResImageTextLayer TextLayer;

        public static ResImageConfig Clone(ResImageConfig cfg)
        {
            if (cfg == null) return null;
            // Deep copy by a JSON round trip, so the copy shares no layer objects with the
            // original.
            return JsonConvert.DeserializeObject<ResImageConfig>(JsonConvert.SerializeObject(cfg));
        }

        /// <summary>
        /// 两个配置的各项设置是否相同
        /// </summary>
        public static bool IsEqual(ResImageConfig a, ResImageConfig b)
        {
            // Two nulls count as equal; null against a non-null config does not.
            if (a == null || b == null) return a == b;
            // The configs count as equal when both serialize to the same JSON text, so a
            // difference in any nested layer field makes them unequal.
            return JsonConvert.SerializeObject(a) == JsonConvert.SerializeObject(b);
        }
    }

    /// <summary>
    /// SVG 的一个着色层：单色、渐变（Gradient 为方向）
    /// </summary>
    [Serializable]
    public class ResImageLayer
    {
        public string LayerName = string.Empty;
        public bool IsFillUsed;
        /// <summary>
        /// 0 单色，1 渐变，2 图案
        /// </summary>
        public int FillStyle;
        public int Gradient;
        public Color BeginColor;
        public Color EndColor;
    }

    /// <summary>
    /// 填充层，另可用图案填充
    /// </summary>
    [Serializable]
    public class ResImageFillLayer : ResImageLayer
    {
        /// <summary>
        /// 图案，HatchStyle 的值
        /// </summary>
        public int Pattern;
        public Color PatternColor;
    }

    /// <summary>
    /// 叠加在图片上的文字
    /// </summary>
    [Serializable]
    public class ResImageTextLayer
    {
        public string Txt = string.Empty;
        public StringStyle Css = new StringStyle();
    }
}
