/*
 * Holds where and how large an XY chart is drawn: an origin point, the lengths of both axes, a
 * list of scale entries for each axis and a scroll height. The class is marked serializable and
 * has no behaviour beyond getting and setting these values. Axis lengths start at 100 and both
 * scale lists start empty, so a new instance can be drawn without setting anything first.
 */
using System;
using System.Collections.Generic;

using Hmi.Project.Modules.Units.TrendChart;

namespace Hmi.Project.Modules.Units.XYLineChart
{
    /// <summary>
    /// xy趋势图绘制位置
    /// </summary>
    [Serializable]
    public class XYDrawPosition
    {
        /// <summary>
        /// 坐标原点
        /// </summary>
        public CoordinatePoint OriginPos { get; set; }
        /// <summary>
        /// X长度
        /// </summary>
        public int XaxisLen 
        {
            // Lengths are stored without any check, so zero or negative values are kept as given.
            get
            {
                return xaxisLen;
            }
            set
            {
                xaxisLen = value;
            }
        }
        /// <summary>
        /// Y长度
        /// </summary>
        public int YaxisLen
        {
            get
            {
                return yaxisLen;
            }
            set
            {
                yaxisLen = value;
            }
        }
        /// <summary>
        /// X刻度尺信息
        /// </summary>
        public List<ScaleInfo> XscaleInfo
        {
            // The setter replaces the list reference, and a null passed in is stored as is.
            get
            {
                return xscaleInfo;
            }
            set
            {
                xscaleInfo = value;
            }
        }
        /// <summary>
        /// Y刻度尺信息
        /// </summary>
        public List<ScaleInfo> YscaleInfo
        {
            get
            {
                return yscaleInfo;
            }
            set
            {
                yscaleInfo = value;
            }
        }

        /// <summary>
        /// 指向下方翻滚条的指示
        /// </summary>
        public int ScrollHeight
        {
            // This is 0 until it is set.
            get
            {
                return scrollHeight;
            }
            set
            {
                scrollHeight = value;
            }
        }
        /// <summary>
        /// X长度
        /// </summary>
        private int xaxisLen = 100;
        /// <summary>
        /// Y长度
        /// </summary>
        private int yaxisLen = 100;
        /// <summary>
        /// X刻度尺信息
        /// </summary>
        private List<ScaleInfo> xscaleInfo = new List<ScaleInfo>();
        /// <summary>
        /// Y刻度尺信息
        /// </summary>
        private List<ScaleInfo> yscaleInfo = new List<ScaleInfo>();
        /// <summary>
        /// 指向下方翻滚条的指示
        /// </summary>
        private int scrollHeight;
    }
    
}
