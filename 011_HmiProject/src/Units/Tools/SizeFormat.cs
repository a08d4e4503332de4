/*
 * A screen size as integer width and height, both 0 in a new instance.
 */
using System;

namespace Hmi.Project.Units.Tools
{
    /// <summary>
    /// 画面大小
    /// </summary>
    [Serializable]
    public class SizeFormat
    {
        public int W;
        public int H;
    }
}
