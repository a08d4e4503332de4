/*
 * Keeps a Canvas control sized to its configured dimensions times a zoom factor, centred inside
 * its parent control, with a vertical and horizontal scroll bar whose ranges follow the canvas
 * size. SetView must run first to bind the canvas and parent and hook the wheel and resize events;
 * SetVHScroll then attaches the scroll bars and centres the view. Ctrl plus wheel steps the zoom
 * by 0.2 within 0.5 to 2, then resizes the canvas, refreshes the bars and recentres. ZoomChange
 * only moves the stored zoom, and RefreshViewRect applies a given zoom. Dispose removes the
 * handlers SetView added.
 */
using Hmi.OBVITEC.Core;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Hmi.OBVITEC.View
{
    public class ScrollHelper
    {
        /// <summary>
        /// 滚动条
        /// </summary>
        private VScrollBar vScrollBar;
        private HScrollBar hScrollBar;
        private Canvas canvas;
        /// <summary>
        /// 画布背景
        /// </summary>
        private Control parent;

        private float zoom_ = 1f;
        /// <summary>
        /// 缩放
        /// </summary>
        public float Zoom
        {
            get { return zoom_; }
            // Rounding to one decimal stops repeated 0.2 steps from drifting, so 1.0 + 0.2 stays
            // 1.2 and the checks against 0.5 and 2 compare exact values.
            set { zoom_ = (float)Math.Round(value,1); }
        }
        private static float DefaultZoomStep = 0.2f;
        private const float MaxZoom = 2f;
        private const float MinZoom = 0.5f;
        public Size CanvasZoomSize 
        { 
            get
            {
                return canvas.Size;
            }
        }

        /// <summary>
        /// 设在编辑窗口的居中
        /// </summary>
        public void ResetCenterViewRect()
        {
            if (parent == null) return;
            var size = parent.ClientSize;
            if (canvas == null) return;
            // When the canvas is wider or taller than the parent this goes negative, for example
            // parent 800 and canvas 1000 give x = -100, and the scroll bars are then centred
            // instead.
            int x = (parent.ClientSize.Width - canvas.Width) / 2;
            int y = (parent.ClientSize.Height - canvas.Height) / 2;
            canvas.Left = x;
            canvas.Top = y;
            if (x < 0 || y < 0)
                ScrollCenter();
            canvas.Invalidate();
        }

        public PointF GetZoomRawPoint(Point pos)
        {
            // Divides by the zoom to turn a zoomed screen point back into unzoomed canvas units,
            // then subtracts 0.1; at zoom 2, (100, 50) becomes (49.9, 24.9).
            return new PointF(pos.X / Zoom - 0.1f, pos.Y / Zoom - 0.1f);
        }

        public SizeF GetZoomRawSize(Size size)
        {
            return new SizeF(size.Width / Zoom - 0.1f, size.Height / Zoom - 0.1f);
        }
        public RectangleF GetZoomRawRect(Rectangle rect)
        {
            return new RectangleF(GetZoomRawPoint(rect.Location), GetZoomRawSize(rect.Size));
        }

        public RectangleF GetZoomClipRawRect(Rectangle rect)
        {
            // Works the other way from GetZoomRawRect: multiplies unzoomed coordinates by the zoom
            // to get zoomed ones.
            return new RectangleF(rect.X * Zoom, rect.Y * Zoom, rect.Width * Zoom, rect.Height * Zoom);
        }

        public void SetVHScroll(VScrollBar vs, HScrollBar hs)
        {
            this.vScrollBar = vs;
            this.hScrollBar = hs;
            RefreshScrollBar();
            ResetCenterViewRect();
        }

        /// <summary>
        /// 刷新滚动条
        /// </summary>
        public void RefreshScrollBar()
        {
            if (vScrollBar == null || hScrollBar == null)
            {
                return;
            }

            // A page is the visible client extent and the range is the canvas extent, so a bar is
            // shown only when the canvas is at least as large as the client area.
            vScrollBar.LargeChange = parent.ClientSize.Height;
            vScrollBar.Maximum = canvas.Height;
            hScrollBar.LargeChange = parent.ClientSize.Width;
            hScrollBar.Maximum = canvas.Width;
            hScrollBar.Visible = parent.ClientSize.Width <= hScrollBar.Maximum;
            vScrollBar.Visible = parent.ClientSize.Height <= vScrollBar.Maximum;
        }

        /// <summary>
        /// 滚动条滚动到中心
        /// </summary>
        public void ScrollCenter()
        {
            // Half the range minus half a page puts the thumb in the middle; Maximum 1000 and
            // LargeChange 600 give 200, while a negative result, where the page exceeds the
            // canvas, is skipped.
            int center = vScrollBar.Maximum / 2 - vScrollBar.LargeChange / 2;
            if (center >= 0 && center != vScrollBar.Value)
                vScrollBar.Value = center;
            center = hScrollBar.Maximum / 2 - hScrollBar.LargeChange / 2;
            if (center >= 0 && center != hScrollBar.Value)
                hScrollBar.Value = center;
        }

        private void InitView()
        {
        }

        /// <summary>
        /// 设置预览窗口
        /// </summary>
        /// <param name="canvas"></param>
        public void SetView(Canvas canvas)
        {
            this.canvas = canvas;
            // Sizes the canvas to its unzoomed configuration, whatever the current Zoom is.
            canvas.Height = canvas.Config.Height;
            canvas.Width = canvas.Config.Width;
            parent = canvas.Parent;
            this.canvas.MouseWheel += Canvas_MouseWheel;
            parent.SizeChanged += Parent_SizeChanged;
            InitView();
        }

        public void Dispose()
        {
            if (canvas != null)
            {
                this.canvas.MouseWheel -= Canvas_MouseWheel;
                parent.SizeChanged -= Parent_SizeChanged;
            }
        }

        /// <summary>
        /// 刷新底图
        /// </summary>
        /// <param name="canvas"></param>
        public void RefreshViewConfig(Canvas canvas)
        {
            if (this.canvas == null) return;
            // Resizes the canvas passed in; the stored canvas is only checked for null, that is
            // whether SetView has run.
            canvas.Height = canvas.Config.Height;
            canvas.Width = canvas.Config.Width;
            parent = canvas.Parent;
        }

        private void Parent_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 滚动滚轮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Canvas_MouseWheel(object sender, MouseEventArgs e)
        {
            // Needs Control alone, so Ctrl+Shift with the wheel does not zoom.
            if (Control.ModifierKeys == Keys.Control)
            { //ctrl +  ,缩放
                float oldZoom = Zoom;
                if (e.Delta > 0)
                {
                    Zoom = DefaultZoomStep + Zoom;
                }
                else
                {
                    Zoom = -DefaultZoomStep + Zoom;
                }
                // A step past the limits is undone and the canvas is left as it was; 2.0 + 0.2 =
                // 2.2 reverts to 2.0.
                if (Zoom > MaxZoom || Zoom < MinZoom)
                {
                    Zoom = oldZoom;
                    return;
                }
                canvas.Zoom = Zoom;

                // Ceiling rounds up so a fractional size is never cut short; a width of 1001 at
                // zoom 0.5 gives 501.
                canvas.Width = (int)Math.Ceiling(canvas.Config.Width * Zoom);
                canvas.Height = (int)Math.Ceiling(canvas.Config.Height * Zoom);
                RefreshScrollBar();
                ResetCenterViewRect();
            }
            else
                canvas.Invalidate();
        }

        /// <summary>
        /// 刷新画布大小
        /// </summary>
        public void RefreshViewRect(float Zoom)
        {
            // The parameter hides the Zoom property, so the size comes from the argument and the
            // stored zoom is not changed.
            if (canvas == null || canvas.Config == null) return;
            canvas.Width = (int)Math.Ceiling(canvas.Config.Width * Zoom);
            canvas.Height = (int)Math.Ceiling(canvas.Config.Height * Zoom);
            RefreshScrollBar();
            ResetCenterViewRect();
        }

        /// <summary>
        /// Changes only the stored zoom, not the canvas; it returns false and restores the old
        /// value when the step leaves the 0.5 to 2 range, and the caller applies the new zoom
        /// through RefreshViewRect.
        /// </summary>
        public bool ZoomChange(bool inc)
        {
            float oldZoom = Zoom;
            if (inc)
            {
                Zoom = DefaultZoomStep + Zoom;
            }
            else
            {
                Zoom = -DefaultZoomStep + Zoom;
            }
            if (Zoom > MaxZoom || Zoom < MinZoom)
            {
                Zoom = oldZoom;
                return false;
            }
            return true;
        }
    }
}
