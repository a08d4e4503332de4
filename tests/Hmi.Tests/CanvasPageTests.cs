/*
 * Tests that the page canvas works when it sits in the editor's document window and is driven by
 * the editor's menus. The first test puts a new FrameWork on the HMICore singleton and stubs the
 * outline refresh hook. It also wraps the service provider once and parses the menus before it
 * hosts a WorkbenchFrm. The saved frame is put back in finally. The second test hosts an
 * ObvitecView on its own. Both raise protected WinForms handlers through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.UI.Menu;
using Hmi.Frame;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Shape;
using Hmi.OBVITEC.Core.UndoRedo;
using Hmi.OBVITEC.View;
using Hmi.Project.Units;
using Hmi.UI.MainWin;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The page canvas joined to the editor: a page in its document window, driven by the menus.
    /// </summary>
    [Collection("main window")]
    public class CanvasPageTests
    {
        /// <summary>
        /// Invokes the non-public OnClick through reflection, so the item's handlers run with no
        /// mouse input.
        /// </summary>
        private static void Click(ToolStripItem item)
        {
            // The item's Click, as a click on the shown menu or strip raises it.
            typeof(ToolStripItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void OpenPageCarriesTheToolStripAndItsAlignAndTheEditMenusUndoReachItsCanvas()
        {
            // The singleton's frame is swapped, so it is restored in finally for the other tests
            // in the "main window" collection, which xUnit runs one at a time.
            var saved = HMICore.Ins.Frame;
            HMICore.Ins.Frame = new FrameWork();
            // The static outline refresh hook gets a no-op, as there is no outline window in this
            // test.
            UndoRedoMgr.RefreshOutLineEvent = () => { };
            // Wraps only once, so repeated runs never nest one HMIServiceProvider inside another.
            if (!(HMIService.ServiceProvider is HMIServiceProvider))
                HMIService.ServiceProvider = new HMIServiceProvider(HMIService.ServiceProvider);
            // Builds the workbench tool strip and the nav groups that the test reads below.
            MenuParser.Ins.Init();
            var win = new HMIWindow { WinId = 1, WinName = "P" };
            win.pageConfig.cfg = new CanvasConfig { CtxWidth = 800, CtxHeight = 480 };
            // With a at X 100 and b at X 300, aligning left moves b to 100, the selection's left
            // edge.
            var a = new CanvasTests.TestShape { Position = new Point(100, 100) };
            var b = new CanvasTests.TestShape { Position = new Point(300, 200) };
            win.shapes.AddRange(new[] { a, b });
            using (var host = new Form { Size = new Size(1000, 700) })
            {
                try
                {
                    // TopLevel false lets the form be added as a child control of the host form.
                    var doc = new WorkbenchFrm(win.WinId) { TopLevel = false, Dock = DockStyle.Fill };
                    host.Controls.Add(doc);
                    host.Show();
                    doc.Show();
                    doc.SetUnitsData(win);
                    // Marks this document as the last active one, which is the document the strip
                    // and menu commands are checked against.
                    HMICore.Ins.Frame.IMainForm.SetLastActiveDoc(doc);

                    // Single asserts there is exactly one workbench strip, and Assert.Same asserts
                    // it is now parented to this document.
                    var strip = MenuParser.Ins.WorkBetchtoolStrip.Single();
                    Assert.Same(doc, strip.Parent);
                    doc.OBVITEC.ObvitecCore.SelectCtrl(win.shapes);
                    Click(strip.Items["LeftAlign"]);
                    Assert.Equal(100, b.Position.X);
                    // Undo is taken from the parsed Edit group, not called on the canvas, so the
                    // menu's route to the canvas is what is tested.
                    Click(MenuParser.Ins.ParseNavGroup()["编辑"].DropDownItems["Undo"]);
                    Assert.Equal(300, b.Position.X);

                    // What the canvas adds is on the page that is saved.
                    doc.OBVITEC.ObvitecCore.SelectCtrl(new List<BaseShape> { a });
                    doc.OBVITEC.ObvitecCore.ObvitecEvent.SyncSelShapeEvent = delegate { }; // the outline window sets it in the program
                    doc.OBVITEC.ObvitecCore.Key_CtrC();
                    doc.OBVITEC.ObvitecCore.Key_CtrV();
                    // Two shapes plus the pasted copy make 3. Counting win.shapes shows that the
                    // canvas writes into the page's own list.
                    Assert.Equal(3, win.shapes.Count);
                }
                finally
                {
                    HMICore.Ins.Frame = saved;
                }
            }
        }

        [Fact]
        public void DoubleClickOnAShapeOpensItsDialog()
        {
            UndoRedoMgr.RefreshOutLineEvent = () => { };
            using (var host = new Form { Size = new Size(1000, 700) })
            {
                var view = new ObvitecView { Dock = DockStyle.Fill };
                host.Controls.Add(view);
                host.Show();
                var shape = new CanvasTests.TestShape { Position = new Point(100, 100) };
                // TestShape is 40x30, so at (100, 100) it covers (110, 110), where the double
                // click lands.
                view.ObvitecCore.SetAllShapes(new XList<BaseShape> { shape });
                view.ObvitecCore.SelectCtrl(new List<BaseShape> { shape });

                // The double click as the canvas raises it.
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view.ObvitecCore.ViewContainer, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 110, 110, 0) });
                // DialogsOpened counts OnDoubleClick calls, so 1 means the click reached the
                // selected shape exactly once.
                Assert.Equal(1, shape.DialogsOpened);
            }
        }
    }
}
