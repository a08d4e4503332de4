/*
 * Declares gdi32 entry points for drawing a rectangle with the current pen and brush and for
 * block-copying pixels between device contexts with a raster operation.
 */
using System;
using System.Runtime.InteropServices;

namespace Hmi.OBVITEC.Core.DrawLayer
{
    public class GDI
    {
        [DllImport("gdi32.dll")]
        internal static extern bool Rectangle(IntPtr hdc, int ulCornerX, int ulCornerY, int lrCornerX, int lrCornerY);

        [DllImport("gdi32.dll")]
        internal static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
    }
}
