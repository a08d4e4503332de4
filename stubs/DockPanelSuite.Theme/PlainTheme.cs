// Stand-in for a DockPanelSuite theme package (none is served): DockPanelSuite 3.1.1 shows no
// content until DockPanel.Theme is set, and its own default theme is internal. This theme supplies
// the factories that DockPanel needs to show documents and tool windows: plain tab strips, pane
// captions, auto-hide strips and the window they slide out, splitters and dock windows. Drag
// indicators and the drag outline are inert: a dragged window is not docked elsewhere.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockPanelSuite.Theme
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            Extender.DockPaneStripFactory = new Factory();
            Extender.DockPaneCaptionFactory = new Factory();
            Extender.AutoHideStripFactory = new Factory();
            Extender.AutoHideWindowFactory = new Factory();
            Extender.DockWindowFactory = new Factory();
            Extender.DockPaneSplitterControlFactory = new Factory();
            Extender.WindowSplitterControlFactory = new Factory();
            Extender.DockOutlineFactory = new Factory();
            Extender.DockIndicatorFactory = new Factory();
            Extender.PaneIndicatorFactory = new Factory();
            Extender.PanelIndicatorFactory = new Factory();
        }

        private class Factory : DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory, DockPanelExtender.IDockWindowFactory,
            DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IWindowSplitterControlFactory,
            DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IDockIndicatorFactory,
            DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new PlainPaneStrip(pane);
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new PlainPaneCaption(pane);
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new PlainAutoHideStrip(panel);
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new PlainAutoHideWindow(panel);
            public DockWindow CreateDockWindow(DockPanel panel, DockState dockState) => new PlainDockWindow(panel, dockState);
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) => new DockPane.SplitterControlBase(pane);
            public SplitterBase CreateSplitterControl(ISplitterHost host) => new SplitterBase();
            public DockOutlineBase CreateDockOutline() => new InertOutline();
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler handler) => new DockPanel.DockDragHandler.DockIndicator(handler);
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) => new InertIndicator();
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) => new InertIndicator();
        }

        private class PlainDockWindow : DockWindow
        {
            public PlainDockWindow(DockPanel panel, DockState state) : base(panel, state) { }
        }

        /// <summary>
        /// One row of tabs, the active one highlighted.
        /// </summary>
        private class PlainPaneStrip : DockPaneStripBase
        {
            public PlainPaneStrip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override int MeasureHeight() => Font.Height + 8;

            /// <summary>
            /// Does nothing, so a tab past the strip's right edge stays out of view;
            /// DockPanelSuite's themed strips scroll to bring the tab in.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content) { }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                    if (GetTabBounds(Tabs[i]).Contains(point)) return i;
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                var path = new GraphicsPath();
                if (index >= 0 && index < Tabs.Count) path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int x = 0;
                foreach (Tab t in Tabs)
                {
                    int width = TextRenderer.MeasureText(t.Content.DockHandler.TabText ?? "", Font).Width + 16;
                    if (t == tab) return new Rectangle(x, 0, width, Height);
                    x += width;
                }
                return Rectangle.Empty;
            }

            /// <summary>
            /// Draws only the tabs, with no close or window-list buttons, which DockPanelSuite's
            /// themed document strips show.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                foreach (Tab tab in Tabs)
                {
                    var bounds = GetTabBounds(tab);
                    bool active = tab.Content == DockPane.ActiveContent;
                    if (active) e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, bounds, SystemColors.ControlText);
                }
            }
        }

        /// <summary>
        /// The tool window's title bar.
        /// </summary>
        private class PlainPaneCaption : DockPaneCaptionBase
        {
            public PlainPaneCaption(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            }

            protected override int MeasureHeight() => Font.Height + 6;

            /// <summary>
            /// Draws only the caption text, without the close, auto-hide and options buttons that
            /// DockPanelSuite's themed captions carry, so a tool window can't be closed or pinned
            /// from its title bar.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(DockPane.IsActivated ? SystemColors.ActiveCaption : SystemColors.InactiveCaption);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, ClientRectangle, SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }

        private class PlainAutoHideStrip : AutoHideStripBase
        {
            public PlainAutoHideStrip(DockPanel panel) : base(panel) { }

            /// <summary>
            /// The strip spans the whole panel and paints only its edges; it stays behind the dock
            /// windows, since Mono does not clip a control to its Region.
            /// </summary>
            protected override void OnLayout(LayoutEventArgs levent)
            {
                base.OnLayout(levent);
                if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1) SendToBack();
            }

            protected override int MeasureHeight() => Font.Height + 8;

            protected override IDockContent HitTest(Point point)
            {
                foreach (var pane in AllPanes())
                    foreach (Tab tab in pane.AutoHideTabs)
                        if (GetTabBounds(tab).Contains(point)) return tab.Content;
                return null;
            }

            /// <summary>
            /// Tabs run along their edge, one after another: down the left and right edges, across
            /// the top and bottom ones.
            /// </summary>
            protected override Rectangle GetTabBounds(Tab tab)
            {
                int size = MeasureHeight();
                foreach (var side in new[] { PanesLeft, PanesRight, PanesTop, PanesBottom })
                {
                    bool vertical = side == PanesLeft || side == PanesRight;
                    int offset = vertical ? RectangleTopLeft.Bottom : RectangleTopLeft.Right;
                    foreach (Pane pane in side)
                        foreach (Tab t in pane.AutoHideTabs)
                        {
                            int length = TextRenderer.MeasureText(t.Content.DockHandler.TabText ?? "", Font).Width + 16;
                            if (t == tab)
                            {
                                if (side == PanesLeft) return new Rectangle(0, offset, size, length);
                                if (side == PanesRight) return new Rectangle(Width - size, offset, size, length);
                                if (side == PanesTop) return new Rectangle(offset, 0, length, size);
                                return new Rectangle(offset, Height - size, length, size);
                            }
                            offset += length;
                        }
                }
                return Rectangle.Empty;
            }

            private System.Collections.Generic.IEnumerable<Pane> AllPanes()
            {
                foreach (var side in new[] { PanesLeft, PanesRight, PanesTop, PanesBottom })
                    foreach (Pane pane in side) yield return pane;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                foreach (var pane in AllPanes())
                    foreach (Tab tab in pane.AutoHideTabs)
                    {
                        var bounds = GetTabBounds(tab);
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                        var flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                        if (bounds.Height > bounds.Width)
                        {
                            var state = e.Graphics.Save();
                            e.Graphics.TranslateTransform(bounds.Right, bounds.Top);
                            e.Graphics.RotateTransform(90);
                            TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, new Rectangle(0, 0, bounds.Height, bounds.Width), SystemColors.ControlText, flags);
                            e.Graphics.Restore(state);
                        }
                        else
                        {
                            TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, bounds, SystemColors.ControlText, flags);
                        }
                    }
            }
        }

        /// <summary>
        /// The window an auto-hide tab slides out. The library's own control places no pane: the
        /// active one fills the slid-out area, the others wait beside it, out of sight.
        /// </summary>
        private class PlainAutoHideWindow : DockPanel.AutoHideWindowControl
        {
            public PlainAutoHideWindow(DockPanel panel) : base(panel) { }

            protected override void OnLayout(LayoutEventArgs levent)
            {
                var shown = DisplayingRectangle;
                foreach (var pane in Controls.OfType<DockPane>())
                    pane.Bounds = pane == ActivePane ? shown : new Rectangle(-shown.Width, shown.Y, shown.Width, shown.Height);
                base.OnLayout(levent);
            }
        }

        private class InertOutline : DockOutlineBase
        {
            protected override void OnShow() { }

            protected override void OnClose() { }
        }

        private class InertIndicator : Control, DockPanel.IPaneIndicator, DockPanel.IPanelIndicator
        {
            public InertIndicator()
            {
                Visible = false;
            }

            public DockStyle Status { get; set; }

            public GraphicsPath DisplayingGraphicsPath { get; } = new GraphicsPath();

            public DockStyle HitTest(Point pt) => DockStyle.None;
        }
    }
}
