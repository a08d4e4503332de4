/*
 * Describes a scale label by its top-left point, size and text. The point and the text start
 * non-null.
 */
using System;

namespace Hmi.Project.Modules.Units.TrendChart
{
    /// <summary>
    /// 一个刻度标签：位置、大小与文本
    /// </summary>
    [Serializable]
    public class ScaleInfo
    {
        public CoordinatePoint Coordinate = new CoordinatePoint();
        public int Width;
        public int Height;
        public string Scalecontent = string.Empty;
    }
}
