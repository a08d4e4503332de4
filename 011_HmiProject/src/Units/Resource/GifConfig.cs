/*
 * Holds settings for animated image resources; the nested PictureFormat names the transfer format
 * an image uses.
 */
using System;

namespace Hmi.Project.Units.Resource
{
    /// <summary>
    /// 动图资源的配置（GifProjectResourceItem.GifConfig）；旧版本保存的资源没有它，打开时补上
    /// </summary>
    [Serializable]
    public class GifConfig
    {
        /// <summary>
        /// 传输格式：Gif、Svg，其余图片（bmp、jpg、png…）为 Auto
        /// </summary>
        public enum PictureFormat
        {
            Gif = 0,
            Auto = 1,
            Svg = 2,
            /// <summary>
            /// The upper-case names are aliases that share the values of Gif, Auto and Svg, so
            /// either spelling gives the same format; PNG is the same as Auto.
            /// </summary>
            GIF = Gif,
            PNG = Auto,
            SVG = Svg,
        }
    }
}
