/*
 * A mutable integer point with public fields, marked Serializable, that converts to and from
 * System.Drawing.Point.
 */
using System;
using System.Drawing;

namespace Hmi.OBVITEC.Core.Comm
{
    /// <summary>
    /// 可序列化的整数点
    /// </summary>
    [Serializable]
    public class SPoint
    {
        public int X;

        public int Y;

        public SPoint()
        {
        }

        public SPoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public SPoint(Point pt) : this(pt.X, pt.Y)
        {
        }

        public Point GetPoint()
        {
            return new Point(X, Y);
        }
    }
}
