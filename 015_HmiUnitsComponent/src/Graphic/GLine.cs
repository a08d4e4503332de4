/*
 * Serializable straight-line unit holding two end points in PtSE, a BaseLine style, and separate
 * arrow flag, type and size for each end. The constructor sets the style to opaque black, width 1,
 * type 0; both arrows start off, with type 0 and size 8.
 */
using System;
using System.Drawing;
using Hmi.Project.Units.Comm;

namespace Hmi.Project.Units.Graphic
{
    /// <summary>
    /// 直线图元：起点与终点（PtSE），线条样式，两端箭头
    /// </summary>
    [Serializable]
    public class GLine : MoveableDisplayUnit
    {
        private SinglePoint[] ptSE = new SinglePoint[] { new SinglePoint(), new SinglePoint() };
        /// <summary>
        /// Starts with two points, but the setter takes any array, so readers cannot rely on the
        /// length after an assignment.
        /// </summary>
        public SinglePoint[] PtSE
        {
            get { return ptSE; }
            set { ptSE = value; }
        }

        private BaseLine line = new BaseLine();
        public BaseLine Line
        {
            get { return line; }
            set { line = value; }
        }

        private bool sIsArrow = false;
        public bool SIsArrow
        {
            get { return sIsArrow; }
            set { sIsArrow = value; }
        }

        private bool eIsArrow = false;
        public bool EIsArrow
        {
            get { return eIsArrow; }
            set { eIsArrow = value; }
        }

        private int typeHead = 0;
        public int TypeHead
        {
            get { return typeHead; }
            set { typeHead = value; }
        }

        private int typeTail = 0;
        public int TypeTail
        {
            get { return typeTail; }
            set { typeTail = value; }
        }

        private int sizeHead = 8;
        public int SizeHead
        {
            get { return sizeHead; }
            set { sizeHead = value; }
        }

        private int sizeTail = 8;
        public int SizeTail
        {
            get { return sizeTail; }
            set { sizeTail = value; }
        }

        public GLine()
        {
            // Only Color differs from BaseLine's own defaults; the alpha, width and type
            // assignments restate them.
            Line.Alpha = 255;
            Line.Color = DotNet.Hmi.Core.Tool.ColorParse.ColorParseHelper.RGB2Int(Color.Black);
            Line.Weight = 1;
            Line.Type = 0;
        }
    }
}
