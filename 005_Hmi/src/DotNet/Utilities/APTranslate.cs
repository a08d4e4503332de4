using System;
using System.Drawing;

namespace DotNet.Utilities
{
    /// <summary>
    /// Angles and points of pointers and arcs in screen coordinates (y grows downwards), so an
    /// angle turns clockwise on screen, as GDI+ arc angles do.
    /// </summary>
    public static class APTranslate
    {
        private const double Degree = Math.PI / 180;

        /// <summary>The angle, in radians from 0 to 2π, of a point seen from the centre of a w × h area; the centre itself keeps current.</summary>
        public static double CalculateAngleOfPointByRectSize(Point point, int width, int height, double current)
        {
            return CalculateAngleOfPointByCenterPoint(point, width / 2, height / 2, current);
        }

        /// <summary>The angle, in radians from 0 to 2π, of a point seen from (centerX, centerY); the centre itself gives 0.</summary>
        public static double CalculateAngleOfPointByCenterPoint(Point point, int centerX, int centerY)
        {
            return CalculateAngleOfPointByCenterPoint(point, centerX, centerY, 0);
        }

        private static double CalculateAngleOfPointByCenterPoint(Point point, int centerX, int centerY, double current)
        {
            if (point.X == centerX && point.Y == centerY)
                return current;
            return CalculateAngleOfPointByCenterPoint(point.X, point.Y, centerX, centerY);
        }

        /// <summary>The angle, in radians from 0 to 2π, of (x, y) seen from (centerX, centerY); the centre itself gives 0.</summary>
        public static double CalculateAngleOfPointByCenterPoint(double x, double y, double centerX, double centerY)
        {
            double angle = Math.Atan2(y - centerY, x - centerX);
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        /// <summary>X of the point where the ray at angle (radians, or degrees when isRadian is false) from the centre meets the ellipse of half axes a and b.</summary>
        public static double CalculatePointOfByArcX(double centerX, double centerY, double a, double b, double angle, bool isRadian)
        {
            double t = isRadian ? angle : angle * Degree;
            return centerX + EllipseRadius(a, b, t) * Math.Cos(t);
        }

        /// <summary>Y of the point where the ray at angle (radians, or degrees when isRadian is false) from the centre meets the ellipse of half axes a and b.</summary>
        public static double CalculatePointOfByArcY(double centerX, double centerY, double a, double b, double angle, bool isRadian)
        {
            double t = isRadian ? angle : angle * Degree;
            return centerY + EllipseRadius(a, b, t) * Math.Sin(t);
        }

        /// <summary>
        /// The bounds of an arc of the ellipse with half axes a and b from startAngle over sweepAngle
        /// (degrees): its end points, the ends of the axes that the sweep passes, and the centre
        /// for a sector.
        /// </summary>
        public static Rectangle GetArcRect(double a, double b, double startAngle, double sweepAngle, bool isSector, Point center, Point start, Point end)
        {
            int left = Math.Min(start.X, end.X), right = Math.Max(start.X, end.X);
            int top = Math.Min(start.Y, end.Y), bottom = Math.Max(start.Y, end.Y);
            if (isSector)
            {
                left = Math.Min(left, center.X); right = Math.Max(right, center.X);
                top = Math.Min(top, center.Y); bottom = Math.Max(bottom, center.Y);
            }
            double from = ((sweepAngle >= 0 ? startAngle : startAngle + sweepAngle) % 360 + 360) % 360;
            double span = Math.Min(360, Math.Abs(sweepAngle));
            for (int axis = 0; axis < 720; axis += 90)
            {
                if (axis < from || axis > from + span) continue;
                switch (axis % 360)
                {
                    case 0: right = Math.Max(right, (int)Math.Round(center.X + a)); break;
                    case 90: bottom = Math.Max(bottom, (int)Math.Round(center.Y + b)); break;
                    case 180: left = Math.Min(left, (int)Math.Round(center.X - a)); break;
                    case 270: top = Math.Min(top, (int)Math.Round(center.Y - b)); break;
                }
            }
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        private static double EllipseRadius(double a, double b, double t)
        {
            double c = b * Math.Cos(t), s = a * Math.Sin(t);
            double d = Math.Sqrt(c * c + s * s);
            return d == 0 ? 0 : a * b / d;
        }
    }
}
