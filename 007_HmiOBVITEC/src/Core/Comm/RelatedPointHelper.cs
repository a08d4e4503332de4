/*
 * Keeps a point as a double offset from a base position, so it can be shifted with AddOffset,
 * scaled with ScaleOffset and placed again with GetTranslatedPos. Rounding happens only on output,
 * so repeated scaling does not pile up integer error.
 */
using System;
using System.Drawing;

namespace Hmi.OBVITEC.Core.Comm
{
    /// <summary>
    /// 附着点位置计算：以图元坐标为基准保存偏移，图元移动后附着点随之移动
    /// </summary>
    [Serializable]
    public class RelatedPointHelper
    {
        public double OffsetX;

        public double OffsetY;

        public void SaveOffset(Point basePos, Point pt)
        {
            SaveOffset(basePos.X, basePos.Y, pt.X, pt.Y);
        }

        public void SaveOffset(double baseX, double baseY, double x, double y)
        {
            OffsetX = x - baseX;
            OffsetY = y - baseY;
        }

        public void AddOffset(int offx, int offy)
        {
            OffsetX += offx;
            OffsetY += offy;
        }

        public void ScaleOffset(double widthScale, double heightScale)
        {
            OffsetX *= widthScale;
            OffsetY *= heightScale;
        }

        public Point GetTranslatedPos(Point basePos)
        {
            // Base (100,50) and point (130,40) save the offset (30,-10). ScaleOffset(1.5,1.5)
            // makes it (45,-15), and base (200,100) then yields (245,85). Math.Round rounds halves
            // to even.
            return new Point((int)Math.Round(basePos.X + OffsetX), (int)Math.Round(basePos.Y + OffsetY));
        }
    }
}
