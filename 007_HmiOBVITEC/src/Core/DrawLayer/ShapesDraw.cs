/*
 * Paints the layer's shape lists in order, bottom, top and then master, either through GDI+ or
 * onto a native hdc, skipping shapes outside the clip. It also keeps a 32-bit off-screen cache
 * bitmap of the unzoomed canvas size: DirtyRectShapes records regions through RectTool and
 * DrawCache repaints only those regions with the background and master shapes, then empties the
 * list. When the bottom or top list holds shapes, the hdc path lays a translucent gray over the
 * clip before drawing the master shapes, so they stand out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.OBVITEC.Core.DrawLayer
{
    public class ShapesDraw : IDisposable
    {
        /// <summary>
        /// Sized to the unzoomed canvas when constructed; gh draws into it and both are released
        /// together in Dispose.
        /// </summary>
        private Bitmap cacheBmp;
        private Graphics gh;
        private Selection sel;
        private BackGroundDraw backGroundDraw;

        public bool IsDirty { get; set; }
        /// <summary>
        /// Regions waiting to be repainted into the cache, merged as they are added by
        /// RectTool.CombinAddRect.
        /// </summary>
        private List<Rectangle> dirtyRects = new List<Rectangle>();

        public ShapesDraw(Selection sel, BackGroundDraw backGroundDraw)
        {
            this.sel = sel;
            cacheBmp = new Bitmap(sel.Layer.Cnf.Width, sel.Layer.Cnf.Height, PixelFormat.Format32bppArgb);
            gh = Graphics.FromImage(cacheBmp);
            this.backGroundDraw = backGroundDraw;
        }

        #region IDisposable Members

        public void Dispose()
        {
            if (cacheBmp != null)
            {
                cacheBmp.Dispose();
                cacheBmp = null;
            }
            if (gh != null)
            {
                gh.Dispose();
                gh = null;
            }
        }

        #endregion

        public static void DrawImages(IntPtr hdc, List<BaseShape> shapes)
        {
            foreach (BaseShape shape in shapes)
            {
                shape.Draw(hdc);
            }
        }

        public void DrawShapes(IntPtr hdc, RectangleF clipRect, XList<BaseShape> shapes)
        {
            foreach (BaseShape s in shapes)
            {
                // Bounds are the union of OutRect and Rect grown 5 pixels per side, so parts drawn
                // just outside the shape are kept; Rect (10,10,20,20) becomes (5,5,30,30).
                Rectangle rect = Rectangle.Union(s.OutRect, s.Rect);
                rect.Inflate(5, 5);
                if (clipRect.IntersectsWith(rect))
                {
                    s.Draw(hdc);
                }
            }
        }

        /// <summary>
        /// 使用的GDI+绘图，比较详细
        /// </summary>
        /// <param name="g"></param>
        /// <param name="clipRect"></param>
        /// <param name="shapes"></param>
        public void DrawShapes(Graphics g, RectangleF clipRect, XList<BaseShape> shapes)
        {
            for (int i = 0; i < shapes.Count; i++)
            {
                // The GDI+ path tests only Rect, without the outer rect or margin used by the hdc
                // path.
                if (clipRect.IntersectsWith(shapes[i].Rect))
                {
                    shapes[i].Draw(g);
                }
            }
        }

        public void DrawShapes(Graphics g, Rectangle clipRect)
        {
            // Drawing order places master shapes above the bottom and top lists.
            if (sel.Layer.BottomShapes != null)
                DrawShapes(g, clipRect, sel.Layer.BottomShapes);

            if (sel.Layer.TopShapes != null)
                DrawShapes(g, clipRect, sel.Layer.TopShapes);

            DrawShapes(g, clipRect, sel.Layer.MasterShapes);
        }

        public void Draw(Graphics g, RectangleF clipRect)
        {
            DrawShapesEx(g, clipRect);
        }

        public void Draw(IntPtr hdc, RectangleF clipRect)
        {
            DrawShapesEx(hdc, clipRect);
        }

        public void DirtyRectShapes(Rectangle rect)
        {
            IsDirty = true;
            RectTool.CombinAddRect(rect, dirtyRects);
        }

        private void DrawCache(Rectangle dirtyRect)
        {
            // The clip limits the background and shape repaint to the dirty region, leaving the
            // rest of the cache untouched.
            gh.Clip = new Region(dirtyRect);

            //同步背景
            backGroundDraw.Draw(gh, dirtyRect);

            //这种方式将会丢掉悬浮图形
            foreach (var item in sel.Layer.MasterShapes)
            {
                if (dirtyRect.IntersectsWith(item.Rect))
                {
                    item.Draw(gh);
                }
            }
        }

        public void DrawCache()
        {
            // IsDirty can be true with an empty list after a flag-only mark, in which case nothing
            // is repainted and the flag is still cleared.
            if (!IsDirty) return;

            foreach (var item in dirtyRects)
            {
                DrawCache(item);
            }

            IsDirty = false;
            dirtyRects.Clear();
        }

        public void DrawShapesEx(Graphics g, RectangleF clipRect)
        {
            if (sel.Layer.BottomShapes != null)
                DrawShapes(g, clipRect, sel.Layer.BottomShapes);

            if (sel.Layer.TopShapes != null)
                DrawShapes(g, clipRect, sel.Layer.TopShapes);

            DrawShapes(g, clipRect, sel.Layer.MasterShapes);
        }

        public void DrawShapesEx(IntPtr hdc, RectangleF clipRect)
        {
            if (sel.Layer.BottomShapes != null)
                DrawShapes(hdc, clipRect, sel.Layer.BottomShapes);

            if (sel.Layer.TopShapes != null)
                DrawShapes(hdc, clipRect, sel.Layer.TopShapes);

            //目标图元
            if ((sel.Layer.BottomShapes != null && sel.Layer.BottomShapes.Count > 0) ||
                (sel.Layer.TopShapes != null && sel.Layer.TopShapes.Count > 0))
            {
                // Alpha 80 of 255 dims everything already drawn in the clip before the master
                // shapes are painted over it.
                Color c1 = Color.FromArgb(80, Color.Gray);

                SolidBrush sb = new SolidBrush(c1);

                Graphics.FromHdc(hdc).FillRectangle(sb, clipRect);
            }

            DrawShapes(hdc, clipRect, sel.Layer.MasterShapes);
        }
    }
}
