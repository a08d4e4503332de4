/*
 * An integer point that starts at 0,0.
 */
using System;

namespace Hmi.Project.Modules.Units.TrendChart
{
    /// <summary>
    /// 图表上的一个点
    /// </summary>
    [Serializable]
    public class CoordinatePoint
    {
        public int x;
        public int y;
    }
}
