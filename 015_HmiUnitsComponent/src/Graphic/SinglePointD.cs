/*
 * Holds a double coordinate pair as public fields. The Point constructor widens its integer X and
 * Y to double, and the parameterless constructor leaves both at zero.
 */
using System;
using System.Drawing;

namespace Hmi.Project.Units.Graphic
{
    /// <summary>
    /// 图元中保存的浮点坐标点（或相对比例）
    /// </summary>
    [Serializable]
    public class SinglePointD
    {
        public double X;
        public double Y;

        public SinglePointD()
        {
        }

        public SinglePointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        public SinglePointD(Point pt) : this(pt.X, pt.Y)
        {
        }
    }
}
