/*
 * Coordinates canvas painting in three layers, background, shapes and assist overlay, composed
 * through a double buffer sized to the zoomed canvas. Init must run before any drawing: it binds
 * the selection, its layer config and the scroll helper, and creates the layer painters. Each Draw
 * reallocates the buffer when the zoomed size changes, paints the background with GDI+, then draws
 * shapes through the native render library on the buffer's hdc between BeginRenderEx and
 * EndRenderEx, renders the buffer to the target and finally paints the assist layer directly on
 * the target. Invalidation methods mark shape regions dirty and map canvas rectangles through the
 * zoom to control invalidation.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.View;

namespace Hmi.OBVITEC.Core.DrawLayer
{
    public class DrawHelper
    {
        /// <summary>
        /// Four sequential ints passed by value to the native RenderBg.
        /// </summary>
        public struct Rect
        {
            public int X;
            public int Y;
            public int Width;
            public int Height;
        }

        /// <summary>
        /// Pack = 1 leaves no padding between fields; BeginRenderEx forwards only Zoom, so the
        /// rectangle fields are filled but not passed on.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RenderInfo
        {
            public float Zoom;
            public int X;
            public int Y;
            public int Width;
            public int Height;
            public char Flag;
        }

        private BackGroundDraw bgDraw;
        private AssistDraw assistDraw;
        private ShapesDraw shapesDraw;

        private Selection sel;
        private CanvasConfig cnf;
        private ScrollHelper scrollHelper;

        // The buffer used to paint
        private BufferedGraphics bufgc;
        /// <summary>
        /// Size the buffer was last allocated for, compared with the zoomed canvas size to detect a
        /// zoom change.
        /// </summary>
        private Size bufferSize;

        /// <summary>
        /// 双缓存图形上下文
        /// </summary>
        private BufferedGraphicsContext dc;

        /// <summary>
        /// These static wrappers delegate to HmiRenderLib.RenderLib and must be given an hdc
        /// obtained from a Graphics.
        /// </summary>
        public static int ControlRenderBG(IntPtr hDC, IntPtr hbmp, int x, int y, int w, int h) => HmiRenderLib.RenderLib.ControlRenderBG(hDC, hbmp, x, y, w, h);

        public static int SetClip(IntPtr hDC, int x, int y, int w, int h) => HmiRenderLib.RenderLib.SetClip(hDC, x, y, w, h);

        public static int BeginRenderEx(IntPtr hDC, RenderInfo info) => HmiRenderLib.RenderLib.BeginRenderEx(hDC, info.Zoom);

        public static int EndRenderEx(IntPtr hDC) => HmiRenderLib.RenderLib.EndRenderEx(hDC);

        private RenderInfo renderInfo;

        // 图形的无效区域外扩大小，以免截断
        private const int InflateSize = 1;

        public void Init(Selection sel, ScrollHelper scl)
        {
            this.sel = sel;
            this.cnf = sel.Layer.Cnf;
            this.scrollHelper = scl;

            //Init Context
            dc = new BufferedGraphicsContext();

            // The background painter is created first because ShapesDraw repaints the background
            // into its cache.
            bgDraw = new BackGroundDraw(cnf);

            // On a repeated Init the previous shapes painter and its cache bitmap are released
            // before being replaced.
            if (shapesDraw != null)
            {
                shapesDraw.Dispose();
            }
            shapesDraw = new ShapesDraw(sel, bgDraw);

            assistDraw = new AssistDraw(sel);
        }

        public void Dispose()
        {
            if (dc != null)
            {
                dc.Dispose();
                dc = null;
            }
            if (shapesDraw != null)
            {
                shapesDraw.Dispose();
                shapesDraw = null;
            }

            if (assistDraw != null)
            {
                assistDraw = null;
            }
        }

        private void CheckInitBufferGC(Graphics gc)
        {
            // Reuse the buffer while it exists and the zoomed canvas size is unchanged.
            if (bufgc != null && scrollHelper.CanvasZoomSize.Equals(bufferSize))
            {
                return;
            }

            //正常初始化
            if (bufgc == null)
            {
                // The first allocation uses the unzoomed config size; later ones take the zoomed
                // size, for example 800x600 at zoom 2 gives 1600x1200.
                bufferSize = new Size(cnf.Width, cnf.Height);
            }
            else
            {
                //在缩放变化时需要重新申请空间,缩小会调整到合适的大小
                bufferSize = scrollHelper.CanvasZoomSize;
                bufgc.Dispose();
                bufgc = null;
            }

            //此处不能使用真的的尺寸，否则会带来无限级的扩大
            dc.MaximumBuffer = new Size(bufferSize.Width + InflateSize, bufferSize.Height + InflateSize);

            // A new buffer holds no shapes yet, so the shapes cache is flagged for repainting.
            bufgc = dc.Allocate(gc, new Rectangle(Point.Empty, bufferSize));

            shapesDraw.IsDirty = true;
        }

        public void InvalidateShapes(Rectangle rect)
        {
            //背景图形的变化，在Draw进行绘制
            shapesDraw.DirtyRectShapes(rect);

            Invalidate(rect);
        }

        public void InvalidateAssist(Rectangle rect)
        {
            assistDraw.InvalidateAssistRect(rect);
        }

        public void Invalidate(Rectangle rect)
        {
            // Canvas coordinates are mapped to zoomed control coordinates before invalidating.
            var r = scrollHelper.GetZoomClipRawRect(rect);

            //添加范围量，会使刷新区域更加的合理
            r.Inflate(0.3f, 0.3f);

            // Rectangle.Round rounds each field separately: (10.2, 10.2, 5, 5) inflated by 0.3
            // becomes (9.9, 9.9, 5.6, 5.6) and then (10, 10, 6, 6).
            sel.Layer.Canvas.Invalidate(Rectangle.Round(r));
        }

        public void InvalidateAllShapes()
        {
            // The whole unzoomed canvas, so every shape region is marked dirty.
            Rectangle rect = new Rectangle(Point.Empty, new Size(cnf.Width, cnf.Height));

            //需要重新复制当前的图形列表到BMP里面
            shapesDraw.IsDirty = true;
            shapesDraw.DirtyRectShapes(rect);
            Invalidate(rect);
        }

        public void DirtyRectShapes(Rectangle rect)
        {
            shapesDraw.DirtyRectShapes(rect);
        }

        public void Draw(Graphics g, Rectangle rect)
        {
            //画布区域与控件区域相同
            Draw(g, rect, Rectangle.Empty);
        }

        /// <summary>
        /// Reuses the single renderInfo field; Flag is never set here and keeps its earlier value.
        /// </summary>
        private RenderInfo GetRenderInfo(Rectangle cliprect, float zoom)
        {
            renderInfo.Zoom = zoom;
            renderInfo.Height = cliprect.Height;
            renderInfo.Width = cliprect.Width;
            renderInfo.X = cliprect.X;
            renderInfo.Y = cliprect.Y;
            return renderInfo;
        }


        public void Draw(Graphics g, RectangleF normalRect, Rectangle cliprect)
        {
            // 初次初始化与缩放大小改变都将进行重新的绘制
            CheckInitBufferGC(g);

            bufgc.Graphics.Transform = g.Transform;
            // Clip the buffer to the area being repainted so the background and shapes outside it
            // are left untouched.
            bufgc.Graphics.SetClip(normalRect);

            //设置相同的变换矩阵
            bufgc.Graphics.Transform = g.Transform;

            //绘制背景层
            bgDraw.Draw(bufgc.Graphics, normalRect);

            // Between GetHdc and ReleaseHdc the buffer's Graphics must not be used for GDI+ calls,
            // so all native drawing stays inside this span.
            IntPtr hdc = bufgc.Graphics.GetHdc();

            // Elements[0] is the matrix M11 entry, which equals the horizontal scale when the
            // transform has no rotation or skew.
            BeginRenderEx(hdc, GetRenderInfo(cliprect, g.Transform.Elements[0]));

            //绘制图形
            shapesDraw.Draw(hdc, normalRect);

            EndRenderEx(hdc);

            bufgc.Graphics.ReleaseHdc();

            //绘制到控件Hdc
            bufgc.Render(g);

            // Clear the clip so the next call starts unclipped.
            bufgc.Graphics.ResetClip();

            //绘制辅助层
            assistDraw.Draw(g, normalRect);
        }

        private void DrawCache()
        {
            shapesDraw.DrawCache();
        }

        /// <summary>
        /// Handlers attached here run when AssistDraw paints its overlay.
        /// </summary>
        public void AddAssistDraw(AssistDrawHandler assistDrawHandler)
        {
            assistDraw.OnAssistDrawing += assistDrawHandler;
        }

        public void RemoveAssistDraw(AssistDrawHandler assistDrawHandler)
        {
            assistDraw.OnAssistDrawing -= assistDrawHandler;
        }

        /// <summary>
        /// Sets only the flag and records no rectangle, so ShapesDraw.DrawCache still repaints only
        /// the regions already recorded.
        /// </summary>
        public void DirtyShapes()
        {
            shapesDraw.IsDirty = true;
        }
    }
}
