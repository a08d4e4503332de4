/*
 * Tests CanvasKernel through a Canvas subclass that feeds mouse events straight into the protected
 * handlers. xUnit builds a new instance for each test, so each test gets its own panel, canvas and
 * kernel. The constructor stubs the static UndoRedoMgr hooks and the kernel's event hooks, and
 * gives the scroll helper its bars. Dispose frees the panel. Place arms DrawShape and then clicks,
 * which drops the shape with its top-left at the click. Most assertions derive from TestShape's
 * fixed 40x30 size.
 */
using Hmi.OBVITEC.Core;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Events;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.UndoRedo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The page canvas (007): a CanvasKernel on a canvas, driven by mouse events and its own commands.
    /// </summary>
    public class CanvasTests : IDisposable
    {
        [Serializable]
        public class TestProperty : BaseProperty
        {
            public bool IsFix { get; set; }
        }

        [Serializable]
        public class TestShape : BaseShape
        {
            /// <summary>
            /// Static and shared by every TestShape in the run, so names go B1, B2, … and depend on
            /// the order the tests run in.
            /// </summary>
            private static int count;

            /// <summary>
            /// Returned from OnCreated. False stands in for a cancelled creation dialog, after
            /// which the kernel must neither add the shape nor record an undo step.
            /// </summary>
            public bool Accept = true;

            public bool PastedFromCut;

            public int DialogsOpened;

            public TestShape()
            {
                // The 40x30 default fixes the rectangles below; placed at (100, 100), a shape's
                // Rect is (100, 100, 40, 30).
                Property = new TestProperty { Size = new Size(40, 30) };
                CtrlName = "B" + (++count);
            }

            public override string CtrlName { get; set; }

            public override bool OnCreated()
            {
                return Accept;
            }

            public override void OnDoubleClick()
            {
                DialogsOpened++;
            }

            public override void OnPasteFromCut(ShapeCopyClass shapeCopyClass)
            {
                PastedFromCut = true;
            }
        }

        /// <summary>
        /// The kernel hands a drawn line its points through SClick and SDoubleClick. The last call
        /// wins, and ToList keeps a copy of them.
        /// </summary>
        [Serializable]
        public class TestLine : TestShape, IShapeEventHandler
        {
            public List<Point> Points;

            public void SClick(object sender, ShapeEventArgs args)
            {
                Points = args.points.ToList();
            }

            public void SDoubleClick(object sender, ShapeEventArgs args)
            {
                Points = args.points.ToList();
            }
        }

        public class TestCanvas : Canvas
        {
            private void Raise(Action<MouseEventArgs> on, MouseButtons button, int x, int y, int clicks = 1)
            {
                on(new MouseEventArgs(button, clicks, x, y, 0));
            }

            public void MoveTo(int x, int y)
            {
                Raise(OnMouseMove, MouseButtons.None, x, y);
            }

            /// <summary>
            /// Follows the order WinForms uses: hover, down, up, then click. The leading move puts
            /// the hover state at the point first.
            /// </summary>
            public void Click(int x, int y)
            {
                MoveTo(x, y);
                Raise(OnMouseDown, MouseButtons.Left, x, y);
                Raise(OnMouseUp, MouseButtons.Left, x, y);
                Raise(OnMouseClick, MouseButtons.Left, x, y);
            }

            /// <summary>
            /// Down, one move at the integer midpoint, the end move, then up. For (110, 110)→(150,
            /// 130) the middle move is at (130, 120). There is no hover move first.
            /// </summary>
            public void Drag(int x0, int y0, int x1, int y1)
            {
                Raise(OnMouseDown, MouseButtons.Left, x0, y0);
                Raise(OnMouseMove, MouseButtons.Left, (x0 + x1) / 2, (y0 + y1) / 2);
                Raise(OnMouseMove, MouseButtons.Left, x1, y1);
                Raise(OnMouseUp, MouseButtons.Left, x1, y1);
            }
        }

        private readonly Panel host = new Panel { Size = new Size(1000, 700) };

        private readonly TestCanvas canvas = new TestCanvas();

        private readonly CanvasKernel kernel = new CanvasKernel();

        public CanvasTests()
        {
            UndoRedoMgr.RefreshOutLineEvent = () => { };
            UndoRedoMgr.OutLineLockShapesEvent = shapes => { };
            host.Controls.Add(canvas);
            // Init runs before ScrlHlp and ObvitecEvent are touched in the next lines.
            kernel.Init(canvas);
            kernel.ScrlHlp.SetVHScroll(new VScrollBar(), new HScrollBar());
            kernel.ObvitecEvent.MenuEnableEvent = shapes => { };
            kernel.ObvitecEvent.SyncSelShapeEvent = shapes => { };
        }

        public void Dispose()
        {
            host.Dispose();
        }

        private UndoRedoMgr UndoMgr
        {
            // The undo history belongs to the layer of the current selection, not to the kernel.
            get { return kernel.GetSelection().Layer.UndoMgr; }
        }

        private TestShape Place(int x, int y, TestShape shape = null)
        {
            shape = shape ?? new TestShape();
            kernel.DrawShape(shape);
            canvas.Click(x, y);
            return shape;
        }

        [Fact]
        public void PlacedShapeIsAddedSelectedAndUndoable()
        {
            var shape = Place(100, 100);

            Assert.Equal(new Rectangle(100, 100, 40, 30), shape.Rect);
            Assert.Equal(new[] { shape }, kernel.GetSelectShapes());
            // Undo removes the placed shape, and redo brings back that same instance.
            kernel.Key_CtrZ();
            Assert.Empty(kernel.GetAllShapes());
            kernel.Key_CtrY();
            Assert.Equal(new BaseShape[] { shape }, kernel.GetAllShapes());
        }

        [Fact]
        public void ShapeCancelledInItsDialogIsNotAdded()
        {
            Place(100, 100, new TestShape { Accept = false });

            Assert.Empty(kernel.GetAllShapes());
            Assert.False(UndoMgr.CanUndo);
        }

        [Fact]
        public void DraggingASelectedShapeMovesItAndUndoPutsItBack()
        {
            var shape = Place(100, 100);

            // The grab point (110, 110) is inside the shape, and the offset (40, 20) moves (100,
            // 100) to (140, 120).
            canvas.Drag(110, 110, 150, 130);
            Assert.Equal(new Point(140, 120), shape.Position);
            kernel.Key_CtrZ();
            Assert.Equal(new Point(100, 100), shape.Position);
        }

        [Fact]
        public void PropertyChangeIsUndoable()
        {
            var shape = Place(100, 100);
            // DeepClone gives a separate property object, so UpdateProperty has both the old and
            // the new values for its undo step.
            var changed = shape.Property.DeepClone<TestProperty>();
            changed.Size = new Size(80, 60);

            kernel.UpdateProperty(shape, changed);
            Assert.Equal(new Size(80, 60), shape.Size);
            kernel.Key_CtrZ();
            Assert.Equal(new Size(40, 30), shape.Size);
        }

        [Fact]
        public void LockedShapeCannotBeDragged()
        {
            var shape = Place(100, 100);
            kernel.LockSelection();

            canvas.Drag(110, 110, 150, 130);
            Assert.Equal(new Point(100, 100), shape.Position);
            // This undoes the lock itself, which the failed drag never replaced, so IsFix is false
            // again.
            kernel.Key_CtrZ();
            Assert.False(shape.IsFix);
        }

        [Fact]
        public void ResizeHandleMovesOnlyItsEdges()
        {
            var shape = Place(100, 100);

            // The bottom-right handle is at (140, 130). Dragging it to (160, 140) gives 60x40. The
            // top-left handle then goes to (90, 120), giving width 160-90=70 and height
            // 140-120=20.
            canvas.Drag(140, 130, 160, 140);
            Assert.Equal(new Rectangle(100, 100, 60, 40), shape.Rect);
            canvas.Drag(100, 100, 90, 120);
            Assert.Equal(new Rectangle(90, 120, 70, 20), shape.Rect);
        }

        [Fact]
        public void RubberBandSelectsTheShapesInside()
        {
            var a = Place(100, 100);
            var b = Place(300, 100);
            Place(600, 100);
            // Clears the selection, which still holds the shape at 600 from the last Place.
            kernel.SelectCtrl(new List<BaseShape>());

            // The band (50, 50)–(400, 200) holds a (100..140) and b (300..340) but not the shape
            // at 600.
            canvas.Drag(50, 50, 400, 200);
            Assert.Equal(new BaseShape[] { a, b }, kernel.GetSelectShapes());
        }

        [Fact]
        public void CopyPasteAddsACopyAndCutPasteMovesTheShape()
        {
            var shape = Place(100, 100);

            kernel.Key_CtrC();
            // The paste lands on the same rectangle and becomes the whole selection.
            kernel.Key_CtrV();
            var copy = kernel.GetSelectShapes().Single();
            Assert.NotSame(shape, copy);
            Assert.Equal(shape.Rect, copy.Rect);
            Assert.Equal(2, kernel.GetAllShapes().Count);

            // Cut removes the selected copy. Pasting after a cut calls OnPasteFromCut, which a
            // pasted copy never gets.
            kernel.Key_CtrX();
            Assert.Equal(new BaseShape[] { shape }, kernel.GetAllShapes());
            kernel.Key_CtrV();
            Assert.True(((TestShape)kernel.GetSelectShapes().Single()).PastedFromCut);
            Assert.False(((TestShape)copy).PastedFromCut);
        }

        [Fact]
        public void UnionMovesItsMembersTogetherAndUnUnionRestoresThem()
        {
            var a = Place(100, 100);
            var b = Place(300, 200);
            kernel.Key_CtrA();
            kernel.Union();
            var union = (UnionShape)kernel.GetAllShapes().Single();
            // The bounds run from a at (100, 100) to b's far corner at (340, 230), so the union is
            // 240x130.
            Assert.Equal(new Rectangle(100, 100, 240, 130), union.Rect);

            kernel.SelectCtrl(new List<BaseShape> { union });
            // The offset (20, 10) is applied to each member.
            canvas.Drag(105, 105, 125, 115);
            Assert.Equal(new Point(120, 110), a.Position);
            Assert.Equal(new Point(320, 210), b.Position);
            kernel.SelectCtrl(new List<BaseShape> { union });
            kernel.UnUnion();
            Assert.Equal(new BaseShape[] { a, b }, kernel.GetAllShapes());
        }

        [Fact]
        public void AlignLeftMovesEveryShapeToTheSelectionsLeftEdge()
        {
            var a = Place(100, 100);
            var b = Place(300, 200);
            kernel.Key_CtrA();

            // X moves to the smallest left edge, 100, while Y stays at 200.
            kernel.Left();
            Assert.Equal(100, b.Position.X);
            Assert.Equal(200, b.Position.Y);
            kernel.Key_CtrZ();
            Assert.Equal(300, b.Position.X);
        }

        [Fact]
        public void DraggingNearAnotherShapeSnapsToItsEdgeWhenAlignIsOn()
        {
            kernel.SetConfig(new CanvasConfig { CtxWidth = 800, CtxHeight = 480, HasGrid = true, IsAlignUsed = true });
            var target = Place(300, 100);
            var shape = Place(100, 300);

            // The offset (196, 80) alone would put X at 296. With align on, X is expected to snap
            // to the target's 300.
            canvas.Drag(110, 310, 306, 390);
            Assert.Equal(target.Position.X, shape.Position.X);
        }

        [Fact]
        public void ClickDrawnLineTakesTheTwoClickedPoints()
        {
            var line = new TestLine();
            // In this mode two clicks give the end points, and Rect is their bounding box: 60..160
            // by 400..450 gives 100x50.
            kernel.DrawShape(line, OBVITECInterfaceMethod.ClickDrawSingleLineControl);

            canvas.Click(60, 400);
            canvas.Click(160, 450);
            Assert.Equal(new[] { new Point(60, 400), new Point(160, 450) }, line.Points);
            Assert.Equal(new Rectangle(60, 400, 100, 50), line.Rect);
            Assert.Contains(line, kernel.GetAllShapes());
        }

        [Fact]
        public void LineArrangeSpacesTheSelectionEvenlyAlongTheDraggedLine()
        {
            // The shapes are placed out of order, so the X values are sorted before comparing.
            // Three shapes on 100→300 are 100 apart.
            var shapes = new[] { Place(500, 300), Place(400, 350), Place(450, 320) };
            kernel.Key_CtrA();

            kernel.DrawShape(new AutoArrangeShape(AutoArrangeMethod.Line), OBVITECInterfaceMethod.DrawAutoArrangeControl);
            canvas.Drag(100, 200, 300, 200);
            Assert.Equal(new[] { 100, 200, 300 }, shapes.Select(t => t.Position.X).OrderBy(x => x));
            Assert.All(shapes, t => Assert.Equal(200, t.Position.Y));
        }

        [Fact]
        public void RectArrangePutsFourShapesOnATwoByTwoGrid()
        {
            for (int i = 0; i < 4; i++)
            {
                Place(100 + i * 50, 400);
            }
            kernel.Key_CtrA();

            // Four shapes go on a 2x2 grid whose corners are the rectangle's (100, 100) and (300,
            // 200), filled row by row in GetAllShapes order.
            kernel.RectArrange(new Rectangle(100, 100, 200, 100));
            Assert.Equal(new[] { new Point(100, 100), new Point(300, 100), new Point(100, 200), new Point(300, 200) },
                kernel.GetAllShapes().Select(t => t.Position));
        }

        [Fact]
        public void UndoHistoryKeepsOnlyTheLastDefaultMaxHistoryCountSteps()
        {
            var shape = Place(100, 100);
            // There are N+5 nudges plus the placement, more steps than the history keeps.
            for (int i = 0; i < ObvitecConfig.DefaultMaxHistoryCount + 5; i++)
            {
                kernel.Key_Right();
            }

            int steps = 0;
            while (UndoMgr.CanUndo)
            {
                UndoMgr.Undo();
                steps++;
            }
            Assert.Equal(ObvitecConfig.DefaultMaxHistoryCount, steps);
            // After all the moves X is 100+N+5. Undoing the N kept steps leaves 105, so the oldest
            // steps were dropped.
            Assert.Equal(105, shape.Position.X);
        }

        [Fact]
        public void GridToggleReachesTheConfigOfTheLoadedPage()
        {
            var page = new CanvasConfig { CtxWidth = 1024, CtxHeight = 768, HasGrid = true };
            kernel.SetConfig(page);

            // Flipping HasGrid through kernel.CanvasConfig shows up on the layer's Cnf, so both
            // are the loaded page's object.
            kernel.CanvasConfig.HasGrid = !kernel.CanvasConfig.HasGrid;
            Assert.False(kernel.GetSelection().Layer.Cnf.HasGrid);
            Assert.Equal(page.Width, canvas.Width);
        }

        [Fact]
        public void ZoomStepsStopAtTheLimits()
        {
            int steps = 0;
            // ZoomChange returns false once the limit is reached. Five steps in reach 2.0, checked
            // to three decimals.
            while (kernel.ScrlHlp.ZoomChange(true))
            {
                steps++;
            }
            Assert.Equal(5, steps);
            Assert.Equal(2f, kernel.ScrlHlp.Zoom, 3);
            // RefreshViewRect resizes the canvas to the page width times the zoom.
            kernel.ScrlHlp.RefreshViewRect(kernel.ScrlHlp.Zoom);
            Assert.Equal(canvas.Config.Width * 2, canvas.Width);
        }
    }
}
