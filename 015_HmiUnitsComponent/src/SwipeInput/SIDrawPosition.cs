/*
 * Holds a swipe input's drawing geometry as plain get/set pairs that perform no checks. Each field
 * starts as a new point, zero or an empty list, so a fresh instance holds no nulls. It is
 * Serializable so it can be serialized along with objects that hold it.
 */
using Hmi.Project.Modules.Units.TrendChart;
using System;
using System.Collections.Generic;

namespace Hmi.Units.Component.SwipeInput
{
    /// <summary>
    /// 滑动输入的绘制位置：刻度原点、滑轨起点、滑块可移动的长度和各刻度标签，由 SwipeInputControl 计算
    /// </summary>
    [Serializable]
    public class SIDrawPosition
    {
        private CoordinatePoint originPos = new CoordinatePoint();
        private CoordinatePoint slideRailStartPos = new CoordinatePoint();
        private int xaxisLen;
        /// <summary>
        /// The setter accepts any list, null included, in place of the initial empty one.
        /// </summary>
        private List<ScaleInfo> scaleInfo = new List<ScaleInfo>();

        /// <summary>
        /// 刻度原点
        /// </summary>
        public CoordinatePoint OriginPos
        {
            get { return originPos; }
            set { originPos = value; }
        }

        /// <summary>
        /// 滑轨起点
        /// </summary>
        public CoordinatePoint SlideRailStartPos
        {
            get { return slideRailStartPos; }
            set { slideRailStartPos = value; }
        }

        /// <summary>
        /// 滑块可移动的长度
        /// </summary>
        public int XaxisLen
        {
            get { return xaxisLen; }
            set { xaxisLen = value; }
        }

        /// <summary>
        /// 刻度标签
        /// </summary>
        public List<ScaleInfo> ScaleInfo
        {
            get { return scaleInfo; }
            set { scaleInfo = value; }
        }
    }
}
