/*
 * Holds an integer coordinate pair as public fields. It converts to and from System.Drawing.Point,
 * and the parameterless constructor leaves both coordinates at zero.
 */
using System;
using System.Drawing;

namespace Hmi.Project.Units.Graphic
{
    /// <summary>
    /// 图元中保存的整数坐标点
    /// </summary>
    [Serializable]
    public class SinglePoint
    {
        public int X;
        public int Y;

        public SinglePoint()
        {
        }

        public SinglePoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public SinglePoint(Point pt) : this(pt.X, pt.Y)
        {
        }

        public Point GetPoint()
        {
            return new Point(X, Y);
        }
    }
}
