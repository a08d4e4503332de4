using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.UI.Menu;
using Hmi.Frame;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.UndoRedo;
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
        private static void Click(ToolStripItem item)
        {
            // The item's Click, as a click on the shown menu or strip raises it.
            typeof(ToolStripItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void OpenPageCarriesTheToolStripAndItsAlignAndTheEditMenusUndoReachItsCanvas()
        {
            var saved = HMICore.Ins.Frame;
            HMICore.Ins.Frame = new FrameWork();
            UndoRedoMgr.RefreshOutLineEvent = () => { };
            if (!(HMIService.ServiceProvider is HMIServiceProvider))
                HMIService.ServiceProvider = new HMIServiceProvider(HMIService.ServiceProvider);
            MenuParser.Ins.Init();
            var win = new HMIWindow { WinId = 1, WinName = "P" };
            win.pageConfig.cfg = new CanvasConfig { CtxWidth = 800, CtxHeight = 480 };
            var a = new CanvasTests.TestShape { Position = new Point(100, 100) };
            var b = new CanvasTests.TestShape { Position = new Point(300, 200) };
            win.shapes.AddRange(new[] { a, b });
            using (var host = new Form { Size = new Size(1000, 700) })
            {
                try
                {
                    var doc = new WorkbenchFrm(win.WinId) { TopLevel = false, Dock = DockStyle.Fill };
                    host.Controls.Add(doc);
                    host.Show();
                    doc.Show();
                    doc.SetUnitsData(win);
                    HMICore.Ins.Frame.IMainForm.SetLastActiveDoc(doc);

                    var strip = MenuParser.Ins.WorkBetchtoolStrip.Single();
                    Assert.Same(doc, strip.Parent);
                    doc.OBVITEC.ObvitecCore.SelectCtrl(win.shapes);
                    Click(strip.Items["LeftAlign"]);
                    Assert.Equal(100, b.Position.X);
                    Click(MenuParser.Ins.ParseNavGroup()["编辑"].DropDownItems["Undo"]);
                    Assert.Equal(300, b.Position.X);
                }
                finally
                {
                    HMICore.Ins.Frame = saved;
                }
            }
        }
    }
}
