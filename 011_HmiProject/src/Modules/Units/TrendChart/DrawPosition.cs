/*
 * Holds the drawing geometry of a trend chart: origin, axis lengths, tick scales and scroll
 * height, all as plain read/write properties over fields, with no validation or derived values.
 * The class is marked serializable, so the backing fields are what gets stored, including their
 * defaults of 100 for both axes and 10 for scroll height.
 */
using System;
using System.Collections.Generic;

namespace Hmi.Project.Modules.Units.TrendChart
{
    [Serializable]
    public class DrawPosition
    {
        /// <summary>
        /// 坐标原点位置
        /// </summary>
        public CoordinatePoint OriginPos
        {
            get;
            set;
        }

        /// <summary>
        /// 横坐标长度
        /// </summary>
        public int XaxisLen
        {
            get
            {
                return this.xaxisLen;
            }
            set
            {
                // Any int is stored as given, including zero or negative lengths.
                this.xaxisLen = value;
            }
        }
        /// <summary>
        /// 纵坐标长度
        /// </summary>
        public int YaxisLen
        {
            get
            {
                return this.yaxisLen;
            }
            set
            {
                this.yaxisLen = value;
            }
        }

        /// <summary>
        /// 横坐标刻度集合
        /// </summary>
        public List<ScaleInfo> XscaleInfo
        {
            get
            {
                return this.xscaleInfo;
            }
            set
            {
                // The list starts empty, but the setter can replace it with null.
                this.xscaleInfo = value;
            }
        }

        /// <summary>
        /// 纵坐标刻度集合
        /// </summary>
        public List<List<ScaleInfo>> YscaleInfo
        {
            get
            {
                // The outer list allows several vertical tick sets, each its own inner list; it
                // starts empty.
                return this.yscaleInfo;
            }
            set
            {
                this.yscaleInfo = value;
            }
        }

        /// <summary>
        /// 右侧滚动条长度
        /// </summary>
        public int ScrollHeight
        {
            get
            {
                return this.scrollHeight;
            }
            set
            {
                // The value is stored with no link to the axis lengths.
                this.scrollHeight = value;
            }
        }

        /// <summary>
        /// 横坐标长度
        /// </summary>
        private int xaxisLen = 100;
        /// <summary>
        /// 纵坐标长度
        /// </summary>
        private int yaxisLen = 100;
        /// <summary>
        /// 横坐标刻度集合
        /// </summary>
        private List<ScaleInfo> xscaleInfo = new List<ScaleInfo>();
        /// <summary>
        /// 纵坐标刻度集合
        /// </summary>
        private List<List<ScaleInfo>> yscaleInfo = new List<List<ScaleInfo>>();
        /// <summary>
        /// 右侧的滚动条
        /// </summary>
        private int scrollHeight = 10;
    }
}
