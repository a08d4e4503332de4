/*
 * Places a function domain from the tool box and drives its dialog, and the sub-dialogs its queued
 * functions open, through FunctionKeyTests' reflection helpers. It then checks the
 * FunctionDomainUnit read back after a save and reopen. The first test sets the screen-close mode
 * with a SendData function. The second sets the timing mode with two functions, checks that the
 * CSV dialog refuses an empty path, and checks that a fresh dialog shows the kept interval again.
 */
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
    /// The function domain as the tool box joins it, its action mode and function queue.
    /// </summary>
    public class FunctionDomainTests
    {
        [Fact]
        public void FunctionDomainFromTheToolBoxKeepsItsModeAndQueueWithItsSubDialogsSetting()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(FunctionDomainCmd), UnitsDisplayTests.ToolBoxCommand("FunctionDomain"));
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            var domain = (FunctionDomainControl)UnitsDisplayTests.Place(winNo, () => new FunctionDomainControl(new Size(40, 18)), Hmi.OBVITEC.Core.Comm.OBVITECInterfaceMethod.CreateFromMenuBarClick);
            // A left single click at (1, 1). It is passed straight to the protected mouse handlers
            // that are raised below, in place of real mouse input.
            var click = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);

            // The double-click on a queued entry opens that function's dialog while this step is
            // still running. The same handler answers it through the SendDataForm branch.
            bool placed = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(domain), form =>
            {
                if (form is FunctionDomainForm)
                {
                    // With the screen-close mode chosen, the function list holds no screen
                    // functions, which the next check relies on.
                    FunctionKeyTests.Find<RadioButton>(form, "rdoScreenClose").Checked = true;
                    var funcs = FunctionKeyTests.Find<ListBox>(form, "lstFuncs");
                    // Closing a screen offers no screen functions.
                    Assert.DoesNotContain("OpenWin", funcs.Items.Cast<object>().Select(i => i.ToString()));
                    funcs.SelectedItem = "SendData";
                    // Raising OnMouseClick on btnAdd moves the function selected in lstFuncs into
                    // the queue lstSel.
                    FunctionKeyTests.Raise(FunctionKeyTests.Find<Button>(form, "btnAdd"), "OnMouseClick", click);
                    var sel = FunctionKeyTests.Find<ListBox>(form, "lstSel");
                    sel.SelectedIndex = 0;
                    // Double-clicking the selected queue entry opens that function's own dialog,
                    // here SendDataForm.
                    FunctionKeyTests.Raise(sel, "OnMouseDoubleClick", click);
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
                else if (form is SendDataForm)
                {
                    // The register count set here is the RegNum read back from the reopened unit.
                    FunctionKeyTests.Find<NumericUpDown>(form, "txtRegNum").Value = 4;
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
                else
                    form.Close();
            });

            Assert.True(placed);
            Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(domain);
            var page = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.SaveAndReopen(prj, winNo), box => box.Close());
            var unit = (FunctionDomainUnit)page.shapes.OfType<FunctionDomainControl>().Single().GetDisplayPropertyUnit();
            // The screen-close choice comes back as ActionMode 1.
            Assert.Equal(1, unit.ActionMode);
            Assert.Equal(new[] { "SendData" }, unit.FuncReses.Select(f => f.Name));
            Assert.Equal(4, ((SendDataFunc)unit.FuncReses[0]).RegNum);
        }

        [Fact]
        public void FunctionDomainSubDialogsKeepTheirFunctionsAndTheIntervalAndAnEmptyCsvPathIsRefused()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            var domain = (FunctionDomainControl)UnitsDisplayTests.Place(winNo, () => new FunctionDomainControl(new Size(40, 18)), Hmi.OBVITEC.Core.Comm.OBVITECInterfaceMethod.CreateFromMenuBarClick);
            var click = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
            bool stayedOpen = false;
            int addTop = -1;

            // Only the control's own dialogs (HMIBaseForm) reach this step. Any other form is
            // closed, and its title is collected into boxes.
            var boxes = FunctionKeyTests.PlaceClosingBoxes(domain, form =>
            {
                // This local Find searches the whole control tree by name, not a private field.
                // Single throws if the name is missing or appears twice.
                T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();
                if (form is FunctionDomainForm)
                {
                    Find<RadioButton>("rdoTiming").Checked = true;
                    // Typed, as the user does: the interval is a plain decimal number.
                    var time = Find<DigitalInputBox>("txtTime");
                    time.Text = "25";
                    // OnLostFocus is raised so the box handles the typed "25" as it would when the
                    // user leaves it.
                    FunctionKeyTests.Raise(time, "OnLostFocus", System.EventArgs.Empty);
                    Find<TabControl>("tabFunctionDomain").SelectedIndex = 1;
                    // addTop starts at -1, so its later check passes only once btnAdd has been
                    // read on the second tab.
                    addTop = Find<Button>("btnAdd").Top;
                    var sel = Find<ListBox>("lstSel");
                    foreach (var f in new[] { "SetCoil", "ExportCSVdata" })
                    {
                        Find<ListBox>("lstFuncs").SelectedItem = f;
                        FunctionKeyTests.Raise(Find<Button>("btnAdd"), "OnMouseClick", click);
                        // Selecting the last entry makes the double-click open the function just
                        // added rather than an earlier one.
                        sel.SelectedIndex = sel.Items.Count - 1;
                        FunctionKeyTests.Raise(sel, "OnMouseDoubleClick", click);
                    }
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
                else if (form is SetCoilForm)
                {
                    Find<ComboBox>("tbVal").SelectedIndex = 2;
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
                else if (form is ExportCSVForm)
                {
                    // With the path emptied, OK is refused: a message box titled with the text
                    // checked below opens, and the dialog stays open. A second OK with "out.csv"
                    // then closes it.
                    Find<TextBox>("tbCSVPath").Text = "";
                    UnitsDisplayTests.OkButton(form).PerformClick();
                    // A dialog closes on any result but None.
                    stayedOpen = form.DialogResult == DialogResult.None;
                    Find<TextBox>("tbCSVPath").Text = "out.csv";
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
            });

            Assert.Contains("异常", boxes);
            Assert.True(stayedOpen);
            Assert.True(addTop >= 0);
            var unit = (FunctionDomainUnit)FunctionKeyTests.Reopened(prj, winNo, domain).GetDisplayPropertyUnit();
            // The interval is stored at a hundred times the typed number, so the 25 typed above is
            // kept as 2500.
            Assert.Equal(2500, unit.Timing);
            // Functions are kept in the order they were added. SetCoil comes first with Opt 2 from
            // the combo's index 2, and ExportCSV comes second with the path from the second OK.
            Assert.Equal(2, ((SetCoilFunc)unit.FuncReses[0]).Opt);
            Assert.Equal("out.csv", ((ExportCSVFunc)unit.FuncReses[1]).NameType.Name);
            // The dialog opened again shows the interval kept.
            double interval = -1;
            // A fresh dialog built on the reopened unit shows the stored 2500 back as 25, the
            // number that was typed.
            UnitsDisplayTests.WithDialogs(() => new FunctionDomainForm(unit, null, false).ShowDialog(), form =>
            {
                interval = ((DigitalInputBox)form.Controls.Find("txtTime", true).Single()).Number;
                form.Close();
            });
            Assert.Equal(25, interval);
        }
    }
}
