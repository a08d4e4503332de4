using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.UI;
using Hmi.Units.Component;
using Hmi.Units.Component.FunctionDomain;
using Hmi.Units.Component.FunctionKey;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// 015, issue 8: the function domain as the tool box joins it, its action mode and function queue.
    /// </summary>
    public class FunctionDomainTests
    {
        [Fact]
        public void FunctionDomainFromTheToolBoxKeepsItsModeAndQueueAndItsSubDialogRefusesAnEmptyDataBlock()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(FunctionDomainCmd), UnitsDisplayTests.ToolBoxCommand("FunctionDomain"));
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            var domain = (FunctionDomainControl)UnitsDisplayTests.Place(winNo, () => new FunctionDomainControl(new Size(40, 18)), Hmi.OBVITEC.Core.Comm.OBVITECInterfaceMethod.CreateFromMenuBarClick);
            var click = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
            int refusals = 0;

            bool placed = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(domain), form =>
            {
                if (form is FunctionDomainForm)
                {
                    FunctionKeyTests.Find<RadioButton>(form, "rdoScreenClose").Checked = true;
                    var funcs = FunctionKeyTests.Find<ListBox>(form, "lstFuncs");
                    // Closing a screen offers no screen functions.
                    Assert.DoesNotContain("OpenWin", funcs.Items.Cast<object>().Select(i => i.ToString()));
                    funcs.SelectedItem = "SendData";
                    FunctionKeyTests.Raise(FunctionKeyTests.Find<Button>(form, "btnAdd"), "OnMouseClick", click);
                    var sel = FunctionKeyTests.Find<ListBox>(form, "lstSel");
                    sel.SelectedIndex = 0;
                    FunctionKeyTests.Raise(sel, "OnMouseDoubleClick", click);
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
                else if (form is SendDataForm)
                {
                    // OK with no data block is refused with a message, and the dialog stays open.
                    UnitsDisplayTests.OkButton(form).PerformClick();
                    FunctionKeyTests.Find<TextBox>(form, "tbDataBlock").Text = "D1";
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
                else
                {
                    refusals++;
                    form.Close();
                }
            });

            Assert.True(placed);
            Assert.Equal(1, refusals);
            Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(domain);
            var page = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.SaveAndReopen(prj, winNo), box => box.Close());
            var unit = (FunctionDomainUnit)page.shapes.OfType<FunctionDomainControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(1, unit.ActionMode);
            Assert.Equal(new[] { "SendData" }, unit.FuncReses.Select(f => f.Name));
        }
    }
}
