/*
 * Draws red dimension rulers beside the single selected shape: a vertical one to its right
 * labelled with the shape's height, and a horizontal one below it labelled with its width.
 * BeginDraw registers Draw as an assist-draw callback on sel.DrawTool, and EndDraw removes it and
 * repaints the last ruler areas. While the shape changes, a Refresh overload invalidates each
 * ruler's old area, moves vrect and hrect to the shape's new bounds, then invalidates the new
 * area, so the stale ruler and the fresh one are both repainted. Every public method returns at
 * once while ObvitecConfig.EnableDimensionShow is false.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.DrawLayer;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.OBVITEC.Core.Extend
{
    public class AssistDimensionShow
    {
        /// <summary>
        /// Tick length at each ruler end. It equals weightsize, so (weightsize - slen) / 2 is 0 and
        /// each tick starts at the ruler's edge and spans its full thickness.
        /// </summary>
        readonly int slen = 20;
        /// <summary>
        /// Gap in pixels between the shape's edge and its ruler.
        /// </summary>
        readonly int offset = 2;
        readonly int pensize = 2;
        readonly float fontsize = 10;
        /// <summary>
        /// Ruler thickness: the width of vrect and the height of hrect.
        /// </summary>
        readonly int weightsize = 20;
        Selection sel;
        /// <summary>
        /// Holds the ruler's previous bounds between Refresh calls, so the old area can be
        /// invalidated before the ruler moves.
        /// </summary>
        Rectangle vrect;
        Rectangle hrect;
        Color color = Color.Red;
        Brush brush;
        Font font;

        public AssistDimensionShow(Selection sel)
        {
            this.sel = sel;
            // Brush and font are created once and reused by every Draw call.
            brush = new SolidBrush(color);
            font = new Font("Arial", fontsize, FontStyle.Bold);
        }

        //在旋转中执行的方法
        public void Refresh()
        {
            if (!ObvitecConfig.EnableDimensionShow)
            {
                return;
            }
            //刷新竖直标尺
            RefreshRectOnRoate(sel.MShape.Property.RotateCenter.GetPoint(), vrect);
            // The old vertical area is repainted twice before vrect moves, once rotated through
            // RefreshRectOnRoate and once unrotated here. The new area gets the same pairing after
            // the move.
            sel.InvalidateRectWithoutShapes(RectTool.ExternalInflate(vrect, pensize));
            // Example: a shape at (100, 50) of size 80×40 puts vrect at (182, 50) with size 20×40,
            // and hrect at (100, 92) with size 80×20.
            vrect.Location = new Point(sel.MShape.Position.X + sel.MShape.Size.Width + offset, sel.MShape.Position.Y);
            vrect.Size = new Size(weightsize, sel.MShape.Size.Height);
            sel.InvalidateRectWithoutShapes(RectTool.ExternalInflate(vrect, pensize));
            RefreshRectOnRoate(sel.MShape.Property.RotateCenter.GetPoint(), vrect);
            //刷新水平标尺
            RefreshRectOnRoate(sel.MShape.Property.RotateCenter.GetPoint(), hrect);
            sel.InvalidateRectWithoutShapes(RectTool.ExternalInflate(hrect, pensize));
            hrect.Location = new Point(sel.MShape.Position.X, sel.MShape.Position.Y + sel.MShape.Size.Height + offset);
            hrect.Size = new Size(sel.MShape.Size.Width, weightsize);
            sel.InvalidateRectWithoutShapes(RectTool.ExternalInflate(hrect, pensize));
            RefreshRectOnRoate(sel.MShape.Property.RotateCenter.GetPoint(), hrect);
        }
        /// <summary>
        /// Invalidates only through InvalidateRectWithoutShapes. Each area is the ruler rectangle
        /// turned about cenRoate by angle via GetRoatRefreshRect: the old area before the move, the
        /// new one after.
        /// </summary>
        public void Refresh(Rectangle rec, Rectangle cen, Rectangle cenRoate, float angle)
        {
            if (!ObvitecConfig.EnableDimensionShow)
            {
                return;
            }
            //刷新竖直标尺
            sel.InvalidateRectWithoutShapes(GetRoatRefreshRect(vrect, cenRoate, angle));
            vrect.Location = new Point(sel.MShape.Position.X + sel.MShape.Size.Width + offset, sel.MShape.Position.Y);
            vrect.Size = new Size(weightsize, sel.MShape.Size.Height);
            sel.InvalidateRectWithoutShapes(GetRoatRefreshRect(vrect, cenRoate, angle));
            //刷新水平标尺
            sel.InvalidateRectWithoutShapes(GetRoatRefreshRect(hrect, cenRoate, angle));
            hrect.Location = new Point(sel.MShape.Position.X, sel.MShape.Position.Y + sel.MShape.Size.Height + offset);
            hrect.Size = new Size(sel.MShape.Size.Width, weightsize);
            sel.InvalidateRectWithoutShapes(GetRoatRefreshRect(hrect, cenRoate, angle));
        }
        /// <summary>
        /// Same order as the four-argument overload, but each rotated area is also passed through
        /// RectTool.GetMirrorResultRect with cenRoate and mirrorStatus before it is invalidated.
        /// </summary>
        public void Refresh(Rectangle rec, Rectangle cen, Rectangle cenRoate, float angle, int mirrorStatus)
        {
            if (!ObvitecConfig.EnableDimensionShow)
            {
                return;
            }
            //刷新竖直标尺
            var r = GetRoatRefreshRect(vrect, cenRoate, angle);
            r = RectTool.GetMirrorResultRect(r, cenRoate, mirrorStatus);
            sel.InvalidateRectWithoutShapes(r);
            vrect.Location = new Point(sel.MShape.Position.X + sel.MShape.Size.Width + offset, sel.MShape.Position.Y);
            vrect.Size = new Size(weightsize, sel.MShape.Size.Height);
            r = GetRoatRefreshRect(vrect, cenRoate, angle);
            r = RectTool.GetMirrorResultRect(r, cenRoate, mirrorStatus);
            sel.InvalidateRectWithoutShapes(r);
            //刷新水平标尺
            r = GetRoatRefreshRect(hrect, cenRoate, angle);
            r = RectTool.GetMirrorResultRect(r, cenRoate, mirrorStatus);
            sel.InvalidateRectWithoutShapes(r);
            hrect.Location = new Point(sel.MShape.Position.X, sel.MShape.Position.Y + sel.MShape.Size.Height + offset);
            hrect.Size = new Size(sel.MShape.Size.Width, weightsize);
            r = GetRoatRefreshRect(hrect, cenRoate, angle);
            r = RectTool.GetMirrorResultRect(r, cenRoate, mirrorStatus);
            sel.InvalidateRectWithoutShapes(r);
        }
        /// <summary>
        /// Relocates the rectangle by rotating its centre about cenRoate. It then pads the
        /// rectangle by 20 pixels on every side, so a 20×40 ruler becomes 60×80. Finally it passes
        /// the result to RectTool.GetRotateRectOuterMinRect with 360 - angle, the same complemented
        /// angle that Draw rotates by.
        /// </summary>
        Rectangle GetRoatRefreshRect(Rectangle cen, Rectangle cenRoate, float angle)
        {
            var r = GetRoateResultRect(cen, cenRoate, angle);
            r.Inflate(20, 20);
            r = RectTool.GetRotateRectOuterMinRect(r, 360 - angle);
            return r;
        }

        /// <summary>
        /// Keeps the size and moves only the position: the centre, truncated to integers, is
        /// rotated about cenRoate with RectTool.GetRotatePoint, and the rectangle is rebuilt around
        /// the result.
        /// </summary>
        static Rectangle GetRoateResultRect(Rectangle cen, Rectangle cenRoate, float angle)
        {
            //计算边框外接圆心
            var result = new Point((int)(cen.X + cen.Width * 0.5), (int)(cen.Y + cen.Height * 0.5));
            result = RectTool.GetRotatePoint(cenRoate, result, angle);
            //转换回矩形
            return new Rectangle((int)(result.X - cen.Width * 0.5), (int)(result.Y - cen.Height * 0.5), cen.Width, cen.Height);
        }
        //在旋转中执行的方法
        void RefreshRectOnRoate(Point cen, Rectangle rect)
        {
            // Acts only when exactly one shape is selected and that shape allows rotation;
            // otherwise nothing is invalidated. The area is padded by 30 pixels per side.
            if (sel != null && sel.SelShapeList != null && sel.SelShapeList.Count == 1 && sel.SelShapeList[0].EnableRoate())
            {
                var re = RectTool.GetRotateRectOuterMinRect(cen, rect, 360 - sel.SelShapeList[0].Property.RotateAngle);
                re.Inflate(30, 30);
                sel.DrawTool.Invalidate(re);
            }
        }

        //标尺图层开始绘制
        public void BeginDraw()
        {
            if (!ObvitecConfig.EnableDimensionShow)
            {
                return;
            }
            // Adding and removing both use the same instance method Draw, so the delegate that
            // EndDraw removes equals the one added here.
            sel.DrawTool.AddAssistDraw(Draw);
        }

        //标尺图层结束绘制
        public void EndDraw()
        {
            if (!ObvitecConfig.EnableDimensionShow)
            {
                return;
            }
            sel.DrawTool.RemoveAssistDraw(Draw);
            // Repaints the last ruler areas so the rulers disappear once Draw is no longer called.
            sel.InvalidateRectWithoutShapes(RectTool.ExternalInflate(vrect, pensize));
            sel.InvalidateRectWithoutShapes(RectTool.ExternalInflate(hrect, pensize));
        }

        //委托函数
        public void Draw(Graphics g)
        {
            if (!ObvitecConfig.EnableDimensionShow)
            {
                return;
            }
            // Saving the state lets Restore undo both the transform set below and the clip set in
            // DrawV and DrawH.
            var gstate = g.Save();
            //旋转
            if (sel.SelShapeList != null && sel.SelShapeList.Count == 1)
            {
                // The transform changes only when exactly one shape is selected; otherwise the
                // rulers are drawn unrotated.
                Matrix mat = g.Transform;
                if (sel.SelShapeList[0].EnableRoate())
                {
                    // Turns by 360 minus the shape's angle about its centre, which is Position
                    // plus half of Size.
                    mat.RotateAt(360 - sel.SelShapeList[0].Property.RotateAngle, new PointF(sel.SelShapeList[0].Property.Position.X + sel.SelShapeList[0].Property.Size.Width / 2, sel.SelShapeList[0].Property.Position.Y + sel.SelShapeList[0].Property.Size.Height / 2));
                }
                //镜像
                if (sel.SelShapeList[0].EnableMirror())
                {
                    // Each case reflects about the shape's Rect. Scaling by -1 and adding 2 * X +
                    // Width maps x to 2 * X + Width - x, so with X = 100 and Width = 80 the edge
                    // at 100 goes to 180 and 180 goes to 100. The y flips use Y and Height the
                    // same way.
                    switch (sel.SelShapeList[0].Property.MirrorState)
                    {
                        case MirrorStateEM.PortraitMirror://水平镜像
                            mat.Scale(-1, 1, MatrixOrder.Append);
                            mat.Translate(2 * sel.SelShapeList[0].Rect.X + sel.SelShapeList[0].Rect.Width, 1, MatrixOrder.Append);
                            break;
                        case MirrorStateEM.B_diagonalMirror:
                            mat.Scale(-1, -1, MatrixOrder.Append);
                            mat.Translate(2 * sel.SelShapeList[0].Rect.X + sel.SelShapeList[0].Rect.Width, 2 * sel.SelShapeList[0].Rect.Y + sel.SelShapeList[0].Rect.Height, MatrixOrder.Append);
                            break;
                        case MirrorStateEM.F_diagonalMirror:
                            mat.Scale(1, -1, MatrixOrder.Append);
                            mat.Translate(1, 2 * sel.SelShapeList[0].Rect.Y + sel.SelShapeList[0].Rect.Height, MatrixOrder.Append);
                            break;
                    }
                }
                g.Transform = mat;
            }

            // An empty rectangle, as before the first Refresh, is skipped.
            if (!vrect.IsEmpty)
            {
                DrawV(g, vrect);
            }
            if (!hrect.IsEmpty)
            {
                DrawH(g, hrect);
            }
            g.Restore(gstate);
        }

        SizeF GetStringSize(Graphics g, string str)
        {
            return g.MeasureString(str, font);
        }
        void DrawStr(Graphics g, Point cp, string str, bool isV)
        {
            g.DrawString(str, font, brush, cp.X, cp.Y);
        }
        /// <summary>
        /// Length of each line segment beside the label, (len - strlen) / 2 with integer division.
        /// A 40-pixel ruler with 16-pixel text gives 12; text longer than len gives a negative
        /// length.
        /// </summary>
        int GetLineSegmentLength(int len, int strlen, bool isV)
        {
            return (len - strlen) / 2;
        }
        void DrawV(Graphics g, Rectangle rect)
        {
            Point sp = Point.Empty;//开始点
            Point ep = Point.Empty;//结束点
            var v = rect.Height.ToString() ?? "";
            var sizef = GetStringSize(g, v);
            // Clips to the area returned by RectTool.ExternalInflate(rect, 1); Draw's Restore
            // clears this clip afterwards.
            g.Clip = new Region(RectTool.ExternalInflate(rect, 1));
            using (Pen pen = new Pen(color, pensize))
            {
                pen.DashStyle = DashStyle.Solid;

                sp = new Point(rect.X + (weightsize - slen) / 2, rect.Y);
                ep = new Point(sp.X + slen, rect.Y);
                g.DrawLine(pen, sp, ep);

                // The centre line runs down from the top to the label's top edge. The label is
                // centred across the ruler's thickness.
                sp = new Point(rect.X + rect.Width / 2, rect.Y);
                ep = new Point(sp.X, sp.Y + GetLineSegmentLength(rect.Height, (int)sizef.Height, true));
                g.DrawLine(pen, sp, ep);
                sp = new Point(rect.X + (int)((weightsize - sizef.Width) / 2), ep.Y);
                DrawStr(g, sp, v, true);

                // A matching segment runs up from the bottom, so the two segments and the label
                // together fill the height.
                ep = new Point(rect.X + rect.Width / 2, rect.Height + rect.Y);
                sp = new Point(ep.X, ep.Y - GetLineSegmentLength(rect.Height, (int)sizef.Height, true));
                g.DrawLine(pen, sp, ep);

                sp = new Point(rect.X + (weightsize - slen) / 2, rect.Y + rect.Height);
                ep = new Point(sp.X + slen, sp.Y);
                g.DrawLine(pen, sp, ep);
            }
        }
        void DrawH(Graphics g, Rectangle rect)
        {
            Point sp = Point.Empty;//开始点
            Point ep = Point.Empty;//结束点
            var v = rect.Width.ToString() ?? "";
            var sizef = GetStringSize(g, v);
            g.Clip = new Region(RectTool.ExternalInflate(rect, 1));
            using (Pen pen = new Pen(color, pensize))
            {
                pen.DashStyle = DashStyle.Solid;

                // The left tick spans the ruler's thickness; then a line runs along the middle to
                // the label.
                sp = new Point(rect.X, rect.Y + (weightsize - slen) / 2);
                ep = new Point(rect.X, sp.Y + slen);
                g.DrawLine(pen, sp, ep);

                sp = new Point(rect.X, rect.Y + rect.Height / 2);
                ep = new Point(sp.X + GetLineSegmentLength(rect.Width, (int)sizef.Width, false), sp.Y);
                g.DrawLine(pen, sp, ep);
                // The label starts where the left segment ends and is raised by half its height,
                // so it sits across the centre line.
                sp = new Point(ep.X, ep.Y - (int)(sizef.Height / 2));
                DrawStr(g, sp, v, true);

                // The right segment runs back from the right edge, followed by the right tick.
                ep = new Point(rect.X + rect.Width, rect.Y + rect.Height / 2);
                sp = new Point(ep.X - GetLineSegmentLength(rect.Width, (int)sizef.Width, false), ep.Y);
                g.DrawLine(pen, sp, ep);

                sp = new Point(rect.X + rect.Width, rect.Y + (weightsize - slen) / 2);
                ep = new Point(sp.X, sp.Y + slen);
                g.DrawLine(pen, sp, ep);
            }
        }
    }
}
