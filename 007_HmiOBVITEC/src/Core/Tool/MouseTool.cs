/*
 * Picks the Windows Forms mouse cursor for a shape's handle markers and inner moves. The
 * single-argument GetCursor gives the unrotated mapping. The angle overload reproduces that
 * mapping shifted in 45-degree bands as the shape turns. The int overload then swaps the two
 * diagonal resize cursors for mirror states. GetRoateCursor separately draws a small
 * circular-arrow cursor into a bitmap. The class is static and keeps no state, so calls can be
 * made in any order and the results chained.
 */
using System.Drawing;
using System.Windows.Forms;

using Hmi.OBVITEC.Core.Comm;

namespace Hmi.OBVITEC.Core.Tool
{

    /// <summary>
    /// Provide features correlated with mouse.
    /// 与鼠标相关联的功能提供
    /// </summary>
    public static class MouseTool
    {

        /// <summary>
        /// 获取鼠标样式
        /// </summary>
        public static Cursor GetCursor(MarkerTypeEM posTP)
        {

            // Any marker type not listed in the switch, including values reaching the default
            // branch, keeps the arrow cursor.
            Cursor cursor = Cursors.Default;

            // Corners get the diagonal cursor along their own diagonal, so TopLeft and BottomRight
            // share SizeNWSE while TopRight and BottomLeft share SizeNESW. Edge centers get the
            // cursor along the axis they resize, the line point gets a cross, and the rotate point
            // gets a hand.
            switch (posTP)
            {
                case MarkerTypeEM.TopLeft:
                    cursor = Cursors.SizeNWSE;
                    break;
                case MarkerTypeEM.TopCenter:
                    cursor = Cursors.SizeNS;
                    break;
                case MarkerTypeEM.TopRight:
                    cursor = Cursors.SizeNESW;
                    break;
                case MarkerTypeEM.MiddleLeft:
                    cursor = Cursors.SizeWE;
                    break;
                case MarkerTypeEM.MiddleRight:
                    cursor = Cursors.SizeWE;
                    break;
                case MarkerTypeEM.BottomLeft:
                    cursor = Cursors.SizeNESW;
                    break;
                case MarkerTypeEM.BottomCenter:
                    cursor = Cursors.SizeNS;
                    break;
                case MarkerTypeEM.BottomRight:
                    cursor = Cursors.SizeNWSE;
                    break;
                case MarkerTypeEM.LinePoint:
                    cursor = Cursors.Cross;
                    break;
                case MarkerTypeEM.RoatePoint:
                    cursor = Cursors.Hand;
                    break;
                default:
                    break;
            }

            return cursor;

        }

        /// <summary>
        /// Get rotate cursor
        /// 获取鼠标旋转样式
        /// </summary>
        /// <returns></returns>
        private static Cursor GetRoateCursor()
        {
            // The cursor image is a 20 by 20 pixel bitmap, so every coordinate below is in that
            // pixel space.
            Bitmap bitmap = new Bitmap(20,20);

            Graphics g = Graphics.FromImage(bitmap);

            // Clearing to zero alpha makes every pixel not drawn below transparent, leaving only
            // the arc and arrowhead visible in the cursor.
            g.Clear(Color.FromArgb(0, 0, 0, 0));

            Pen pen = new Pen(Color.Black);

            // The arc is a circle of radius 5 centred at (10,10). GDI+ measures angles clockwise
            // from the positive x axis, so it starts at the bottom point (10,15), sweeps 270
            // degrees through left and top, and ends at the right point (15,10). The bottom-right
            // quarter is left open.
            g.DrawArc(pen,new Rectangle( 5,5,10,10), 90, 270);

            // The triangle (12,10), (18,10), (15,14) sits on the arc's end point (15,10) and
            // points downward. This forms an arrowhead that continues the clockwise sweep.
            PointF[] pfs = new PointF[3] ;
            pfs[0] = new Point( 12,10);
            pfs[1] = new Point(18, 10);
            pfs[2] = new Point(15, 14);

            g.FillPolygon(new SolidBrush(Color.Black), pfs);

            // Stays null if both conversion attempts below throw, so the method can return null.
            Cursor cursor = null;

            try
            {
                // GetHicon builds a separate icon handle from the bitmap's pixels, and the Cursor
                // is created from that handle.
                cursor = new Cursor(bitmap.GetHicon());
            }
            catch (System.Exception)
            {
                // Second attempt after the first conversion threw: the new icon handle is wrapped
                // in an Icon and that Icon's handle is passed to the Cursor. A failure here is
                // swallowed.
                try
                {
                    if (bitmap != null)
                    {
                        cursor = new Cursor(Icon.FromHandle(bitmap.GetHicon()).Handle);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            finally
            {
                // Runs whether or not the conversions succeeded. The drawing surface and bitmap
                // are released because the cursor was built from the separate icon handle, not
                // from the bitmap itself.
                g.Dispose();

                bitmap.Dispose();

                g = null;

                bitmap = null;
            }

            // Either a cursor with the drawn circular arrow or null when both attempts failed.
            return cursor;

        }


        /// <summary>
        /// 获取鼠标样式
        /// </summary>
        public static Cursor GetCursor(MarkerTypeEM posTP,double rotateAngle)
        {

            // Returned unchanged when the angle is outside [0, 360], and also when it is NaN,
            // since every comparison with NaN is false.
            Cursor cursor = Cursors.Default;

            // Angles are not normalised: -10 or 370 skip every band and yield the default arrow
            // for all markers, including LinePoint and RoatePoint.
            if (rotateAngle >= 0 && rotateAngle <= 360)
            {
                #region 第一象限 [0,22.5]
                // The nine bands are 45 degrees wide and centred on multiples of 45. Each includes
                // its upper bound, so 22.5 falls here and 22.6 falls in the next band. The bands
                // are disjoint, so at most one of the separate if blocks assigns the cursor. This
                // band matches the unrotated mapping of the single-argument overload.
                if (rotateAngle >= 0 && rotateAngle <= 22.5)
                {
                    switch (posTP)
                    {
                        case MarkerTypeEM.TopLeft:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.TopCenter:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.TopRight:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.MiddleLeft:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.MiddleRight:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.BottomLeft:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.BottomCenter:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.BottomRight:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.LinePoint:
                            cursor = Cursors.Cross;
                            break;
                        case MarkerTypeEM.RoatePoint:
                            cursor = Cursors.Hand;
                            break;
                        default:
                            break;
                    }
                }
                #endregion
                #region 第二象限(22.5，67.5]
                // Around 45 degrees each handle's cursor advances one step in the cycle SizeNS,
                // SizeNWSE, SizeWE, SizeNESW and back to SizeNS. For example, at 30 degrees
                // TopCenter moves from SizeNS to SizeNWSE and TopLeft from SizeNWSE to SizeWE.
                if (rotateAngle > 22.5 && rotateAngle <= 67.5)
                {
                    switch (posTP)
                    {
                        case MarkerTypeEM.TopLeft:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.TopCenter:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.TopRight:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.MiddleRight:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.BottomRight:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.BottomCenter:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.BottomLeft:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.MiddleLeft:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.LinePoint:
                            cursor = Cursors.Cross;
                            break;
                        case MarkerTypeEM.RoatePoint:
                            cursor = Cursors.Hand;
                            break;
                        default:
                            break;
                    }
                }
                #endregion
                #region 第三象限(67.5 ,112.5]
                // Around 90 degrees each handle is two steps along the cycle. For example, at 100
                // degrees TopCenter gets SizeWE and MiddleLeft gets SizeNS, as the edges have
                // swapped axes.
                if (rotateAngle > 67.5 && rotateAngle <= 112.5)
                {
                    switch (posTP)
                    {
                        case MarkerTypeEM.TopLeft:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.TopCenter:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.TopRight:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.MiddleRight:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.BottomRight:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.BottomCenter:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.BottomLeft:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.MiddleLeft:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.LinePoint:
                            cursor = Cursors.Cross;
                            break;
                        case MarkerTypeEM.RoatePoint:
                            cursor = Cursors.Hand;
                            break;
                        default:
                            break;
                    }
                }
                #endregion
                #region 第四象限 (112.5 157.5]
                // Around 135 degrees each handle is three steps along the cycle, so TopCenter gets
                // SizeNESW and TopRight gets SizeWE.
                if (rotateAngle > 112.5 && rotateAngle <= 157.5)
                {
                    switch (posTP)
                    {
                        case MarkerTypeEM.TopLeft:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.TopCenter:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.TopRight:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.MiddleRight:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.BottomRight:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.BottomCenter:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.BottomLeft:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.MiddleLeft:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.LinePoint:
                            cursor = Cursors.Cross;
                            break;
                        case MarkerTypeEM.RoatePoint:
                            cursor = Cursors.Hand;
                            break;
                        default:
                            break;
                    }
                }
                #endregion
                #region  第五象限 (157.5 ,202.5]
                // Four steps return to the start of the cycle, so around 180 degrees the mapping
                // equals the unrotated one. Each resize cursor points both ways, so a half turn
                // looks the same.
                if (rotateAngle > 157.5 && rotateAngle <= 202.5)
                {
                    switch (posTP)
                    {
                        case MarkerTypeEM.TopLeft:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.TopCenter:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.TopRight:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.MiddleRight:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.BottomRight:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.BottomCenter:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.BottomLeft:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.MiddleLeft:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.LinePoint:
                            cursor = Cursors.Cross;
                            break;
                        case MarkerTypeEM.RoatePoint:
                            cursor = Cursors.Hand;
                            break;
                        default:
                            break;
                    }
                }
                #endregion
                #region 第六象限 (202.5 ,247.5]
                // Around 225 degrees the mapping repeats the 45-degree band, because the pattern
                // has a 180-degree period.
                if (rotateAngle > 202.5 && rotateAngle <= 247.5)
                {
                    switch (posTP)
                    {
                        case MarkerTypeEM.TopLeft:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.TopCenter:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.TopRight:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.MiddleRight:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.BottomRight:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.BottomCenter:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.BottomLeft:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.MiddleLeft:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.LinePoint:
                            cursor = Cursors.Cross;
                            break;
                        case MarkerTypeEM.RoatePoint:
                            cursor = Cursors.Hand;
                            break;
                        default:
                            break;
                    }
                }
                #endregion
                #region  第七象限  (247.5 ,292.5]
                // Around 270 degrees the mapping repeats the 90-degree band; for example,
                // TopCenter gets SizeWE.
                if (rotateAngle > 247.5 && rotateAngle <= 292.5)
                {
                    switch (posTP)
                    {
                        case MarkerTypeEM.TopLeft:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.TopCenter:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.TopRight:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.MiddleRight:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.BottomRight:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.BottomCenter:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.BottomLeft:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.MiddleLeft:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.LinePoint:
                            cursor = Cursors.Cross;
                            break;
                        case MarkerTypeEM.RoatePoint:
                            cursor = Cursors.Hand;
                            break;
                        default:
                            break;
                    }
                }
                #endregion
                #region 第八象限  (292.5 ,337.5]
                // Around 315 degrees the mapping repeats the 135-degree band.
                if (rotateAngle > 292.5 && rotateAngle <= 337.5)
                {
                    switch (posTP)
                    {
                        case MarkerTypeEM.TopLeft:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.TopCenter:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.TopRight:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.MiddleRight:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.BottomRight:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.BottomCenter:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.BottomLeft:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.MiddleLeft:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.LinePoint:
                            cursor = Cursors.Cross;
                            break;
                        case MarkerTypeEM.RoatePoint:
                            cursor = Cursors.Hand;
                            break;
                        default:
                            break;
                    }
                }
                #endregion
                #region 第九象限 (337.5 ,360]
                // The final band runs up to and includes 360, matching the unrotated mapping so
                // the full turn joins back to the 0-degree band.
                if (rotateAngle > 337.5 && rotateAngle <= 360)
                {
                    switch (posTP)
                    {
                        case MarkerTypeEM.TopLeft:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.TopCenter:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.TopRight:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.MiddleRight:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.BottomRight:
                            cursor = Cursors.SizeNWSE;
                            break;
                        case MarkerTypeEM.BottomCenter:
                            cursor = Cursors.SizeNS;
                            break;
                        case MarkerTypeEM.BottomLeft:
                            cursor = Cursors.SizeNESW;
                            break;
                        case MarkerTypeEM.MiddleLeft:
                            cursor = Cursors.SizeWE;
                            break;
                        case MarkerTypeEM.LinePoint:
                            cursor = Cursors.Cross;
                            break;
                        case MarkerTypeEM.RoatePoint:
                            cursor = Cursors.Hand;
                            break;
                        default:
                            break;
                    }
                }
                #endregion
            }

          

            return cursor;

        }

        /// <summary>
        /// Adjusts an already chosen cursor for the mirror state given as an int, which is matched
        /// against the MirrorStateEM constants. Its input can be the result of either marker-based
        /// overload.
        /// </summary>
        public static Cursor GetCursor(Cursor cursor,int mirrorStatus)
        {
            switch (mirrorStatus)
            {
                // Reflecting swaps the two diagonals, so SizeNWSE and SizeNESW trade places.
                // SizeNS and SizeWE, the cross and the hand come through unchanged, since they
                // look the same after the reflection.
                case MirrorStateEM.PortraitMirror:
                    if (cursor == Cursors.SizeNWSE)
                    {
                        cursor = Cursors.SizeNESW;
                    }
                    else if (cursor == Cursors.SizeNESW)
                    {
                        cursor = Cursors.SizeNWSE;
                    }
                    break;
                // This state gets the same diagonal swap as the portrait mirror.
                case MirrorStateEM.F_diagonalMirror:
                    if (cursor == Cursors.SizeNWSE)
                    {
                        cursor = Cursors.SizeNESW;
                    }
                    else if (cursor == Cursors.SizeNESW)
                    {
                        cursor = Cursors.SizeNWSE;
                    }
                    break;
                // Any other mirror value returns the cursor exactly as passed in.
                default:
                    break;
            }


            return cursor;

        }
        /// <summary>
        ///   Gets the cursor displayed when the shape is moved by the mouse.
        /// </summary>
        /// <param name="type">
        ///   Moving direction type
        ///   移动方向类型
        /// </param>
        /// <returns>Corresponding mouse styles</returns>      
        public static Cursor GetInnerMoveCursor(CursorTypeInnerMove type)
        {
            // Chooses the cursor for moving the shape as a whole: an axis-restricted move shows
            // the matching two-way arrow and the configure state shows a hand.
            switch (type)
            {
                case CursorTypeInnerMove.TopBottom:
                    return Cursors.SizeNS;
                case CursorTypeInnerMove.LeftRight:
                    return Cursors.SizeWE;
                case CursorTypeInnerMove.Configure:
                    return Cursors.Hand;
                // Unlisted move types fall back to the standard arrow.
                default:
                    return Cursors.Default;
            }
        }
    }
}
