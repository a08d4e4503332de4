/*
 * Holds the serializable style state of a rectangle display unit: a border line, a fill, a flag
 * for whether the line is used, and an integer CirDiameter. The constructor gives the line its
 * defaults.
 */
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Graphic;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DotNet.Hmi.Core.Tool.ColorParse;

namespace Hmi.Units.Component.GraphicRect
{
    [Serializable]
    public class GRectangle : MoveableDisplayUnit
    {
        public int CirDiameter { get; set; }
        public BaseLine Line = new BaseLine();
        private BaseFillin fill = new BaseFillin();
        public BaseFillin Fill
        {
            get { return this.fill; }
            set { this.fill = value; }
        }
        private bool useLine = true;
        public bool UseLine
        {
            get { return this.useLine; }
            set { this.useLine = value; }
        }
          
        public GRectangle()
        {
            Line.Alpha = 255;
            // The color is stored as an integer converted from black, and the Alpha of 255 set
            // above keeps it opaque.
            Line.Color = DotNet.Hmi.Core.Tool.ColorParse.ColorParseHelper.RGB2Int(Color.Black);
            Line.Weight = 1;
            Line.Type = 0;
            // The flags are combined with bitwise OR, so only horizontal and vertical resizing are
            // advertised for this unit.
            this.SupportOPMethod = OPMethodEM.ResizeX | OPMethodEM.ResizeY;
        }
    }
}
