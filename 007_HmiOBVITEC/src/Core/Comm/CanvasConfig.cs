/*
 * Holds the canvas size, the drawing area placed inside it at CtxLocation, grid spacing and
 * colors. Setting CtxWidth or CtxHeight also rewrites Width or Height as that area plus
 * CtxLocation on both sides, so CtxLocation must be set first. Rect is derived from Width and
 * Height and is kept out of JSON.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;

namespace Hmi.OBVITEC.Core.Comm
{
    /// <summary>
    /// 画布配置：Width/Height为整个画布，CtxLocation/CtxWidth/CtxHeight为其中的画面区域
    /// </summary>
    [Serializable]
    public class CanvasConfig
    {
        private int ctxWidth;

        private int ctxHeight;

        /// <summary>
        /// 画面四周留出的空白
        /// </summary>
        public const int Margin = 150;

        public int Width { get; set; }

        public int Height { get; set; }

        public Point CtxLocation { get; set; } = new Point(Margin, Margin);

        /// <summary>
        /// 设置画面宽度时，画布宽度随之加上两侧空白
        /// </summary>
        public int CtxWidth
        {
            get { return ctxWidth; }
            set
            {
                ctxWidth = value;
                // This uses CtxLocation as it is at the moment of assignment. With the default
                // (150,150), CtxWidth 800 gives Width 1100. Moving CtxLocation later leaves Width
                // unchanged, and whichever of Width or CtxWidth is assigned last wins.
                Width = value + CtxLocation.X * 2;
            }
        }

        public int CtxHeight
        {
            get { return ctxHeight; }
            set
            {
                ctxHeight = value;
                Height = value + CtxLocation.Y * 2;
            }
        }

        public bool HasGrid { get; set; }

        /// <summary>
        /// 栅格水平间距
        /// </summary>
        public int IH { get; set; } = 10;

        /// <summary>
        /// 栅格垂直间距
        /// </summary>
        public int IV { get; set; } = 10;

        public Color PointColor { get; set; } = Color.Black;

        public Color CtxBgColor { get; set; } = Color.White;

        public Color BgColor { get; set; } = Color.LightGray;

        public bool IsAlignUsed { get; set; }

        [JsonIgnore]
        public Rectangle Rect
        {
            get { return new Rectangle(0, 0, Width, Height); }
        }

        /// <summary>
        /// 给定屏幕尺寸的画面在画布中的位置：四周留出Margin
        /// </summary>
        public static Point CaculateCtxLocation(int height, int width)
        {
            return new Point(Margin, Margin);
        }
    }
}
