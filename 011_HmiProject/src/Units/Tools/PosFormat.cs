/*
 * A screen position as two integer coordinates, both 0 in a new instance.
 */
using System;

namespace Hmi.Project.Units.Tools
{
    /// <summary>
    /// 画面位置
    /// </summary>
    [Serializable]
    public class PosFormat
    {
        public int X;
        public int Y;
    }
}
