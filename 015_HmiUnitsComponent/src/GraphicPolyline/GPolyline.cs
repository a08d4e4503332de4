/*
 * A movable display unit holding an ordered point list, a line style, fill settings and optional
 * start and end arrows with their own type and size. The constructor gives it an opaque black line
 * of weight 1 and allows move, size and rotate operations. OutRect derives the outer bounds from
 * the position, size and rotation, then widens them for the stroke and arrowheads when a line is
 * drawn.
 */
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Graphic;

using System;
using System.Collections.Generic;
using System.Drawing;

namespace Hmi.Units.Component.GraphicPolyline
{
    /// <summary>
    /// Polyline
    /// </summary>
    [Serializable]
    public class GPolyline : MoveableDisplayUnit
    {
        /// <summary>
        /// Starts empty; the setter stores the given list reference as is, so the caller and this
        /// unit share one list.
        /// </summary>
        private List<SinglePoint> points = new List<SinglePoint>();
        /// <summary>
        /// Points
        /// </summary>
        public List<SinglePoint> Points
        {
            get { return points; }
            set { points = value; }
        }

        private BaseLine line = new BaseLine();
        /// <summary>
        /// Line 
        /// </summary>
        public BaseLine Line
        {
            get { return line; }
            set { line = value; }
        }

        private int mode = 0;
        public int Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        private bool useLine = true;
        public bool UseLine
        {
            get { return useLine; }
            set { useLine = value; }
        }


        private BaseFillin fill = new BaseFillin();
        public BaseFillin Fill
        {
            get { return fill; }
            set { fill = value; }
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


        /// <summary>
        /// Besides its drawing use, half of this value (rounded up) widens OutRect when SIsArrow is
        /// set.
        /// </summary>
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

        public GPolyline()
        {
            Line.Alpha = 255;
            Line.Color = DotNet.Hmi.Core.Tool.ColorParse.ColorParseHelper.RGB2Int(Color.Black);
            Line.Weight = 1;
            Line.Type = 0;

            // Flags are OR-combined, so all three operations are supported at once.
            SupportOPMethod = Hmi.OBVITEC.Core.Comm.OPMethodEM.Move
                | Hmi.OBVITEC.Core.Comm.OPMethodEM.Size
                | Hmi.OBVITEC.Core.Comm.OPMethodEM.Rotate;
        }

        /// <summary>
        /// Derived on each read from other properties, so it is left out of JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public override Rectangle OutRect
        {
            get
            {
                var rect = new Rectangle(Position, Size);
                // Takes the smallest upright rectangle enclosing the box rotated by 360 minus
                // RotateAngle.
                var orect = Hmi.OBVITEC.Core.RectTool.GetRotateRectOuterMinRect(rect, 360f - RotateAngle);
                if (UseLine == true)
                {
                    // With weight 3 and an 8-size head arrow, the margin is max(ceil(1.5)=2,
                    // ceil(4.0)=4) = 4.
                    var v = (int)Math.Ceiling(Line.Weight * 0.5);
                    if (SIsArrow)
                    {
                        v = Math.Max(v, (int)Math.Ceiling(SizeHead * 0.5));
                    }
                    if (EIsArrow)
                    {
                        v = Math.Max(v, (int)Math.Ceiling(SizeTail * 0.5));
                    }
                    // Only the largest margin applies, on every side, so each dimension grows by
                    // twice the margin; 4 adds 8 to the width and height.
                    orect.Inflate(v, v);
                }
                return orect;
            }
        }

    }
}
