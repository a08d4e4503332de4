/*
 * Serializable movable display unit that stores an arc's geometry (start and sweep angles, a
 * sector flag, a center point, a two-slot point array and two lengths) together with outline and
 * fill styling. The constructor gives the outline default values and allows X and Y resizing; the
 * setters apply no checks.
 */
using System;
using DotNet.Hmi.Core.Tool.ColorParse;
using Hmi.Project.Units.Comm;
using System.Drawing;
using Hmi.Project.Units.Graphic;
using Hmi.OBVITEC.Core.Comm;

namespace Hmi.Units.Component.GraphicArc
{
    [Serializable]
    public class GArc : MoveableDisplayUnit
    {
        private BaseLine line = new BaseLine( ); 

        public BaseLine Line
        {
            get => line;
            set => line = value;
        }

        /// <summary>
        /// The outline is used by default until this is set false.
        /// </summary>
        private bool useLine = true;
        public bool UseLine
        {
            get => useLine;
            set => useLine = value;
        }

        public double StartAngle { get; set; }

        public double SweepAngle { get; set; }

        public bool IsSector { get; set; }

        private BaseFillin fill = new BaseFillin();

        public BaseFillin Fill
        {
            get => fill;
            set => fill = value;
        }

        private SinglePoint centerPoint = new SinglePoint();
        public SinglePoint CenterPoint
        {
            get => centerPoint;
            set => centerPoint = value;
        }

        /// <summary>
        /// Starts with two slots, but the setter accepts an array of any length.
        /// </summary>
        private SinglePointD[] ptSE = new SinglePointD[2];
        public SinglePointD[] PtSE
        {
            get => ptSE;
            set => ptSE = value;
        }

        public int LengthA { get; set; }

        public int LengthB { get; set; }

        public GArc()
        {
            // Alpha 255 makes the default outline fully opaque.
            Line.Alpha = 255;
            Line.Color = DotNet.Hmi.Core.Tool.ColorParse.ColorParseHelper.RGB2Int(Color.Black);
            Line.Weight = 1;
            Line.Type = 0;
            // The arc is stretched both ways.
            SupportOPMethod = OPMethodEM.ResizeX | OPMethodEM.ResizeY;
        }
    }
}
