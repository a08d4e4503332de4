using System.Drawing;

namespace Hmi.OBVITEC.Core.Extend
{
    /// <summary>
    /// 支持位移值处理
    /// </summary>
    public interface IPointsNeedToHandle
    {
        /// <summary>
        /// Receives the old and new location so points can be shifted by the offset.
        /// </summary>
        void HandlePoints(Point oldLocation, Point newLocation);
    }
}//end namespace
