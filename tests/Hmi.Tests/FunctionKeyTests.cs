using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Comm;
using Hmi.UI;
using Hmi.Units.Component.FunctionKey;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// 015, issue 8: the function key as the tool box joins it, its function queues and their sub-dialogs.
    /// </summary>
    public class FunctionKeyTests
    {
        internal static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        internal static void Raise(Control control, string on, EventArgs args)
        {
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        [Fact]
        public void FunctionKeyFromTheToolBoxKeepsItsPressQueueInOrderWithItsSubDialogsSetting()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(FunctionKeyCmd), UnitsDisplayTests.ToolBoxCommand("FunctionKey"));
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            var key = (FunctionKeyControl)UnitsDisplayTests.Place(winNo, () => new FunctionKeyControl(new Size(60, 42)), OBVITECInterfaceMethod.MOUSE);
            var click = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);

            bool placed = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(key), form =>
            {
                if (form is FunctionKeyForm)
                {
                    var funcs = Find<ListBox>(form, "lstFuncs");
                    var sel = Find<ListBox>(form, "lstSel");
                    foreach (var f in new[] { Funcs.SetCoil, Funcs.OpenWin })
                    {
                        funcs.SelectedItem = f;
                        Raise(Find<Button>(form, "btnAdd"), "OnMouseClick", click);
                    }
                    // The open-window function moves up, then its own dialog opens on a double-click.
                    sel.SelectedIndex = 1;
                    Raise(Find<Button>(form, "btnUp"), "OnMouseClick", click);
                    sel.SelectedIndex = 0;
                    Raise(sel, "OnMouseDoubleClick", click);
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
                else if (form is OpenWinKeyForm)
                {
                    Find<TextBox>(form, "TxtPath").Text = "w2";
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
                else
                    form.Close();
            });

            Assert.True(placed);
            Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(key);
            var page = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.SaveAndReopen(prj, winNo), box => box.Close());
            var unit = (FunctionKeyUnit)page.shapes.OfType<FunctionKeyControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(new[] { "OpenWin", "SetCoil" }, unit.PressStates.Select(f => f.Name));
            Assert.Equal("w2", unit.PressStates[0].listenerPath);
            Assert.Empty(unit.ReleaseStates);
        }

        [Fact]
        public void SetDataDialogOfAPressOrReleaseTurnsAStoredIncrementIntoSubtract()
        {
            UnitsDisplayTests.NewProject(out _);
            var func = new SetDataKeyFunc((int)Funcs.SetData) { Opt = 3 };
            // Press and release (0, 1) offer only constant, add and subtract.
            UnitsDisplayTests.WithDialogs(() => new SetDataKeyForm(func, 0).ShowDialog(), form => UnitsDisplayTests.OkButton(form).PerformClick());
            Assert.Equal(2, func.Opt);
        }
    }
}
