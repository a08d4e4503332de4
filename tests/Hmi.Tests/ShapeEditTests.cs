/*
 * Shows a page in the view core, places rectangles or a polyline on it, and edits them with the
 * core's copy, cut, paste, delete, lock and rotate calls. Mouse input is replayed by calling the
 * view container's protected mouse handlers. Each test saves and reopens the project to check what
 * the edit kept. Show must run before shapes are placed or selected, since it points the core at
 * that page's shapes.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hmi.OBVITEC.Core.Comm;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.UI;
using Hmi.UI.Menu.ToolBar.MirrorAndSpin;
using Hmi.Units.Component.GraphicPolyline;
using Hmi.Units.Component.GraphicRect;
using Xunit;
using static Hmi.Tests.UnitsDisplayTests;

namespace Hmi.Tests
{
    /// <summary>
    /// Placed shapes edited on the page view (copy, cut and paste, lock, turn), and what
    /// the edit changes kept in the saved project.
    /// </summary>
    public class ShapeEditTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the defaults are registered again before
        /// every test.
        /// </summary>
        public ShapeEditTests()
        {
            // As at start: each kind registers its defaults.
            DefCtrlConfigManager.Ins.InitConfig(Hmi.BaseTool.HMIBaseTool.Ins.Env.AppUnitsXMLPath);
        }

        /// <summary>Shows the page in the page view, as its window does.</summary>
        internal static HMIWindow Show(int winNo)
        {
            var win = ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo);
            HMIApp.Ins.CurObvitec.ObvitecId = winNo;
            HMIApp.Ins.CurObvitec.ObvitecCore.SetAllShapes(win.XShapes);
            // Selecting shapes raises this event, and a no-op delegate is set here because the
            // test has no outline window to set it.
            HMIApp.Ins.CurObvitec.ObvitecCore.ObvitecEvent.SyncSelShapeEvent = delegate { }; // the outline window sets it in the program
            return win;
        }

        private static void Mouse(string on, int x, int y, int clicks = 1)
        {
            // Moves carry no button and other events carry the left button, so a down, move and up
            // sequence reads as a left-button drag.
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(HMIApp.Ins.CurObvitec.ObvitecCore.ViewContainer,
                new object[] { new MouseEventArgs(on == "OnMouseMove" ? MouseButtons.None : MouseButtons.Left, clicks, x, y, 0) });
        }

        /// <summary>A rectangle placed on the shown page, its dialog closed with OK.</summary>
        private static GRectangleControl Rectangle(int winNo)
        {
            var rect = (GRectangleControl)Place(winNo, () => new GRectangleControl(new Size(60, 40)));
            // Clicking the placed shape opens its dialog, and OK keeps the rectangle on the page.
            Assert.True(WithDialogs(() => Click(rect), form => OkButton(form).PerformClick()));
            return rect;
        }

        internal static void Select(BaseSelectedControl shape)
        {
            HMIApp.Ins.CurObvitec.ObvitecCore.SelectCtrl(new System.Collections.Generic.List<Hmi.OBVITEC.Core.Shape.BaseShape> { shape });
        }

        [Fact]
        public void CopiedAndCutShapesArePastedOnTheirPageAndOnAnotherAndSaved()
        {
            var prj = NewProject(out int first);
            // The second page takes the next free user screen number, so its number is not fixed.
            int second = ProjectControl.Instance.ProjectPagesControl.GetNextNo(ProjectPages.PageType.UserScreen);
            Assert.True(ProjectControl.Instance.ProjectPagesControl.AddWindow(new HMIWindow { WinName = "Second" }, second));
            var page = Show(first);
            var core = HMIApp.Ins.CurObvitec.ObvitecCore;
            var rect = Rectangle(first);

            Select(rect);
            core.Key_CtrC();
            core.Key_CtrV();
            // Pasting on the same page adds a second rectangle, found as the one that is not the
            // original.
            var copy = page.shapes.OfType<GRectangleControl>().Single(s => s != rect);
            Select(copy);
            core.Key_CtrX();
            // Cutting the copy leaves only the original on the first page.
            Assert.Equal(new[] { rect }, page.shapes);
            var other = Show(second);
            core.Key_CtrV();
            // The pasted shape takes the number of the page shown at paste time.
            Assert.Equal(second, other.shapes.OfType<GRectangleControl>().Single().WinNo);

            var back = SaveAndReopen(prj, second).shapes.OfType<GRectangleControl>().Single();
            Assert.Equal(second, back.WinNo);
        }

        [Fact]
        public void DeleteAndCutAloneAreSaved()
        {
            var prj = NewProject(out int first);
            int second = ProjectControl.Instance.ProjectPagesControl.GetNextNo(ProjectPages.PageType.UserScreen);
            Assert.True(ProjectControl.Instance.ProjectPagesControl.AddWindow(new HMIWindow { WinName = "Second" }, second));
            var page = Show(first);
            var core = HMIApp.Ins.CurObvitec.ObvitecCore;
            var kept = Rectangle(first);
            var deleted = Rectangle(first);
            var cut = Rectangle(first);
            SaveAndOpen(prj); // both pages saved; the delete and the cut below are their only changes

            Select(deleted);
            core.Key_Delete();
            Select(cut);
            core.Key_CtrX();
            Show(second);
            core.Key_CtrV();
            // The delete and the cut both left the first page, so only the kept rectangle remains
            // there.
            Assert.Equal(new[] { kept }, page.shapes);

            // The saved project is opened again, and its user screens are looked up by page
            // number.
            var back = SaveAndOpen(prj).Pages.Screens[(int)ProjectPages.PageType.UserScreen];
            Assert.Equal(new[] { kept.CtrlName }, back[first].shapes.Select(s => s.CtrlName));
            Assert.Equal(second, back[second].shapes.OfType<GRectangleControl>().Single().WinNo);
        }

        [Fact]
        public void LockedShapeDoesNotMoveAndIsStillLockedAfterReopening()
        {
            var prj = NewProject(out int winNo);
            Show(winNo);
            var rect = Rectangle(winNo);
            Select(rect);
            HMIApp.Ins.CurObvitec.ObvitecCore.LockSelection();
            var at = rect.Position;
            // A drag from inside the shape, where it was placed.
            Mouse("OnMouseDown", 110, 110);
            Mouse("OnMouseMove", 170, 160);
            Mouse("OnMouseUp", 170, 160);
            // The drag would have moved an unlocked shape by 60 and 50, so an unchanged position
            // shows that the lock held.
            Assert.Equal(at, rect.Position);

            var back = SaveAndReopen(prj, winNo).shapes.OfType<GRectangleControl>().Single();
            // The lock is checked both on the shape and on its display unit, since both are read
            // back from the saved page.
            Assert.True(back.IsFix);
            Assert.True(back.GetDisplayPropertyUnit().IsFix);
        }

        [Fact]
        public void PolylineTurnedByRotate90KeepsItsAngleInTheSavedPage()
        {
            var prj = NewProject(out int winNo);
            Show(winNo);
            // This draw mode builds the polyline from clicks: two points are clicked, and a
            // double-click ends the line and opens its dialog.
            var line = (GPolylineControl)Place(winNo, () => new GPolylineControl(new Size(80, 30)), OBVITECInterfaceMethod.DrawMouseInput);
            Mouse("OnMouseClick", 100, 100);
            Mouse("OnMouseClick", 160, 140);
            WithDialogs(() => { Mouse("OnMouseDoubleClick", 220, 100, 2); return true; }, form => OkButton(form).PerformClick());
            Select(line);
            // The command acts on the current selection, so the null sender and empty arguments
            // are enough.
            new Rotate90Cmd().MenuClick(null, System.EventArgs.Empty);
            Assert.Equal(90, ((MoveableDisplayUnit)line.GetDisplayPropertyUnit()).RotateAngle);

            var back = SaveAndReopen(prj, winNo).shapes.OfType<GPolylineControl>().Single();
            Assert.Equal(90, ((MoveableDisplayUnit)back.GetDisplayPropertyUnit()).RotateAngle);
        }
    }
}
