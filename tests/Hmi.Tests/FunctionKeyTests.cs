/*
 * Holds the reflection helpers that the function key and function domain tests share, as well as
 * the function key tests. Find reads a dialog's private control field, and Raise invokes a
 * protected Control handler to stand in for user input. PlaceClosingBoxes clicks a placed control,
 * hands its own dialogs to a step and collects message box titles. Reopened adds the control to
 * its page, saves, reopens and returns the control read back. The tests build press queues through
 * the dialog and check order and sub-dialog settings after reopening. They also check how single
 * sub-dialogs treat a stored option and refused input.
 */
using System;
using System.Collections.Generic;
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
    /// The function key as the tool box joins it, its function queues and their sub-dialogs.
    /// </summary>
    public class FunctionKeyTests
    {
        /// <summary>
        /// The field is looked up on the form's runtime type. A private field declared only on a
        /// base class is not found that way, and GetValue on the null result throws.
        /// </summary>
        internal static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        internal static void Raise(Control control, string on, EventArgs args)
        {
            // The method is looked up on Control, so only handlers declared there can be raised,
            // such as OnMouseClick or OnLostFocus. Invoke still calls any override in the
            // control's own class.
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        /// <summary>Puts the control on its page, saves and reopens the project: the control read back.</summary>
        internal static T Reopened<T>(Hmi.Project.HMIProject prj, int winNo, T ctrl) where T : BaseSelectedControl
        {
            // Only shapes in the window's list are written with the page, so the control is added
            // before saving.
            Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo).shapes.Add(ctrl);
            var page = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.SaveAndReopen(prj, winNo), box => box.Close());
            // Single requires exactly one control of this type on the reopened page. It throws if
            // there is none or more than one.
            return page.shapes.OfType<T>().Single();
        }

        /// <summary>Places the control, its dialogs run by step; message boxes are closed, their titles returned.</summary>
        internal static List<string> PlaceClosingBoxes(BaseSelectedControl ctrl, Action<Form> step)
        {
            var boxes = new List<string>();
            // The assertion requires the placement to report success once all its dialogs are
            // answered.
            Assert.True(UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(ctrl), form =>
            {
                // Forms derived from HMIBaseForm are treated as the control's dialogs. Anything
                // else is treated as a message box.
                if (form is Hmi.UI.Forms.HMIBaseForm)
                    step(form);
                else
                {
                    // The title is kept before closing, so callers can check which refusal
                    // appeared.
                    boxes.Add(form.Text);
                    form.Close();
                }
            }));
            return boxes;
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
                    // Each function is selected and added in turn, so the queue becomes SetCoil,
                    // then OpenWin.
                    foreach (var f in new[] { Funcs.SetCoil, Funcs.OpenWin })
                    {
                        funcs.SelectedItem = f;
                        Raise(Find<Button>(form, "btnAdd"), "OnMouseClick", click);
                    }
                    // The open-window function moves up, then its own dialog opens on a double-click.
                    sel.SelectedIndex = 1;
                    // Worked order: with OpenWin at index 1, btnUp gives the queue OpenWin,
                    // SetCoil. Index 0 is then OpenWin, whose OpenWinKeyForm the double-click
                    // opens.
                    Raise(Find<Button>(form, "btnUp"), "OnMouseClick", click);
                    sel.SelectedIndex = 0;
                    Raise(sel, "OnMouseDoubleClick", click);
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
                else if (form is OpenWinKeyForm)
                {
                    // This path is the listenerPath of the first press state read back after
                    // reopening.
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
            // Nothing was added to the release queue, so it comes back empty.
            Assert.Empty(unit.ReleaseStates);
        }

        [Fact]
        public void SetDataDialogOfAPressOrReleaseTurnsAStoredIncrementIntoSubtract()
        {
            UnitsDisplayTests.NewProject(out _);
            // Opt 3 is stored before the dialog opens.
            var func = new SetDataKeyFunc((int)Funcs.SetData) { Opt = 3 };
            // Press and release (0, 1) offer only constant, add and subtract.
            UnitsDisplayTests.WithDialogs(() => new SetDataKeyForm(func, 0).ShowDialog(), form => UnitsDisplayTests.OkButton(form).PerformClick());
            // OK is pressed with nothing changed, so the only change comes from the dialog itself:
            // the stored 3 becomes 2.
            Assert.Equal(2, func.Opt);
        }

        [Fact]
        public void ArithmeticOperandsTypedAndLeftWithTabAreKeptAndAZeroDivisorIsRefused()
        {
            UnitsDisplayTests.NewProject(out _);
            var func = new ArithmeticKeyFunc((int)Funcs.Arithmetic);
            var boxes = new List<string>();
            // The form whose type is not ArithmeticKeyForm is the warning that a zero divisor
            // raises; its title is kept and it is closed.
            UnitsDisplayTests.WithDialogs(() => new ArithmeticKeyForm(func).ShowDialog(), form =>
            {
                if (!(form is ArithmeticKeyForm))
                {
                    boxes.Add(form.Text);
                    form.Close();
                    return;
                }
                // Typed, then left with Tab as the user does.
                void Type(string panel, string text)
                {
                    // Each operand panel has its own txtManual, so the search is scoped to the
                    // named panel first.
                    var box = form.Controls.Find(panel, true).Single().Controls.Find("txtManual", true).Single();
                    box.Focus();
                    box.Text = text;
                    // ProcessTabKey(true) moves focus forward as Tab would, so the box's leave
                    // handling takes the typed text.
                    typeof(ContainerControl).GetMethod("ProcessTabKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { true });
                }
                ((RadioButton)form.Controls.Find("rdoDivide", true).Single()).Checked = true;
                Type("movPanelLeft", "5");
                // Worked case: the left operand keeps 5, while the divisor 0 raises one warning
                // box, and the right operand stays 1.
                Type("movPanelRight", "0");
                UnitsDisplayTests.OkButton(form).PerformClick();
            });
            Assert.Equal(new[] { 5d, 1d }, new[] { func.LeftVal.Value.Num, func.RightVal.Value.Num });
            Assert.Equal(new[] { "警告" }, boxes);
        }

        [Fact]
        public void FunctionKeySubDialogsKeepTheirFunctionsAndARecipeWithoutANameIsRefused()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            var key = (FunctionKeyControl)UnitsDisplayTests.Place(winNo, () => new FunctionKeyControl(new Size(60, 42)), OBVITECInterfaceMethod.MOUSE);
            var click = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
            bool stayedOpen = false;

            var boxes = PlaceClosingBoxes(key, form =>
            {
                // This local In searches the whole control tree by name. It serves the
                // sub-dialogs, whose controls are found by name here and not by field.
                T In<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();
                if (form is FunctionKeyForm)
                {
                    var sel = Find<ListBox>(form, "lstSel");
                    // After each add, the last queue entry is selected and double-clicked, so each
                    // function's dialog opens right after it is added.
                    foreach (var f in new[] { Funcs.SetCoil, Funcs.DownloadRecipe, Funcs.OpenWin })
                    {
                        Find<ListBox>(form, "lstFuncs").SelectedItem = f;
                        Raise(Find<Button>(form, "btnAdd"), "OnMouseClick", click);
                        sel.SelectedIndex = sel.Items.Count - 1;
                        Raise(sel, "OnMouseDoubleClick", click);
                    }
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
                else if (form is SetCoilKeyForm)
                {
                    In<ComboBox>("tbVal").SelectedIndex = 2;
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
                else if (form is DownLoadRecipeKeyForm)
                {
                    // OK without a recipe name is refused: a message box opens and DialogResult
                    // stays None, so the dialog stays open. The second OK with "r1" closes it.
                    UnitsDisplayTests.OkButton(form).PerformClick();
                    // A dialog closes on any result but None.
                    stayedOpen = form.DialogResult == DialogResult.None;
                    In<TextBox>("tbRecipeName").Text = "r1";
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
                else if (form is OpenWinKeyForm)
                {
                    // The action index 1 and window 3 come back as Action 1 and PopUpWinNo 3 on
                    // the third press state.
                    In<ComboBox>("cmbAction").SelectedIndex = 1;
                    In<NumericUpDown>("tbWindow").Value = 3;
                    UnitsDisplayTests.OkButton(form).PerformClick();
                }
            });

            // boxes holds whole titles, so this checks that one box had exactly this title.
            Assert.Contains("下载配方参数异常", boxes);
            Assert.True(stayedOpen);
            var unit = (FunctionKeyUnit)Reopened(prj, winNo, key).GetDisplayPropertyUnit();
            // Press states keep the order of adding: SetCoil, then the recipe download, then
            // OpenWin.
            Assert.Equal(2, ((SetCoilKeyFunc)unit.PressStates[0]).Opt);
            Assert.Equal("r1", ((DownLoadRecipeKeyFunc)unit.PressStates[1]).RecipeName);
            var open = (OpenWinKeyFunc)unit.PressStates[2];
            Assert.Equal(new[] { 1, 3 }, new[] { open.Action, open.PopUpWinNo });
        }
    }
}
