/*
 * Describes a border line; DeepClone copies it by a JSON round trip, so the copy is independent of
 * the original.
 */
using Newtonsoft.Json;
using System;

namespace Hmi.Project.Units.Style
{
    /// <summary>
    /// 边框样式：线宽（0 为无边框）、线型、颜色与透明度
    /// </summary>
    [Serializable]
    public class BorderStyles
    {
        public int Size = 1;
        public int Style;
        /// <summary>
        /// 颜色，ConvertHelper.ColorToInt 的值
        /// </summary>
        public int Colors;
        /// <summary>
        /// 255 is fully opaque.
        /// </summary>
        public int Alpha = 255;

        public BorderStyles DeepClone()
        {
            return JsonConvert.DeserializeObject<BorderStyles>(JsonConvert.SerializeObject(this));
        }
    }
}
