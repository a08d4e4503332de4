/*
 * Event-argument classes that carry either points or shape lists to shape event handlers. Each
 * constructor fills only its own fields and leaves the rest at default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.OBVITEC.Core.Events
{
    public class ShapeEventArgs : EventArgs
    {
        public List<Point> points;
        public Point point;
        /// <summary>
        /// Only point is set here; points stays null.
        /// </summary>
        public ShapeEventArgs(Point p)
        {
            point = p;
        }
        /// <summary>
        /// Only points is set here; point stays Point.Empty.
        /// </summary>
        public ShapeEventArgs(List<Point> points)
        {
            this.points = points;
        }
    }

    public class ShapeBaseEventArgs : EventArgs
    {
        public List<BaseShape> Shapes;

        public ShapeBaseEventArgs()
        {
        }

        public ShapeBaseEventArgs(List<BaseShape> shapes)
        {
            Shapes = shapes;
        }
    }
    public class ShapeCopyEventArgs : ShapeBaseEventArgs
    {
        public BaseShape NewShape;
        /// <summary>
        /// Shapes is left null by this constructor; only NewShape is filled.
        /// </summary>
        public ShapeCopyEventArgs(BaseShape newShape)
        {
            NewShape = newShape;
        }
    }
    public class ShapeRectEventArgs : ShapeBaseEventArgs
    {
        public ShapeRectEventArgs(BaseShape newShape)
        {
        }
    }
}
