/*
 * Tests the input, key and operation controls the way the tool box places them. Each test loads
 * the registered defaults, makes a fresh project with one user screen, places the control on that
 * page view, and clicks the canvas so the control's dialog opens. The dialog is then driven by a
 * step callback through UnitsDisplayTests.WithDialogs, and any message box that pops up is closed
 * or recorded. After OK, the control's display unit is checked; most tests then add the control to
 * the page's shapes, save, reopen and check again. The helpers share singletons
 * (ProjectControl.Instance, HMIApp, DefCtrlConfigManager), so InitConfig must come before
 * NewProject, and NewProject before Place.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.OBVITEC.Core.Comm;
using Hmi.Project.Enums;
using Hmi.UI;
using Hmi.Units.Component.ChineseDisplay;
using Hmi.Units.Component.ChineseInput;
using Hmi.Units.Component.DigitalInput;
using Hmi.Units.Component.KeyBtn;
using Hmi.Units.Component.MultiStatusKeypad;
using Hmi.Project.Var;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// The input, key and operation kinds as the tool box joins them.
    /// </summary>
    public class UnitsInputTests
    {
        /// <summary>
        /// Any second form that shows while the key dialog is open counts as the refusal's message
        /// box.
        /// </summary>
        [Fact]
        public void KeyFromTheToolBoxRefusesAnAsciiAboveFFAndKeepsItsKeyCode()
        {
            // The defaults give the control its name prefix, so the "Key0" check below depends on
            // this call.
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            Assert.Equal(typeof(KeyBtnCmd), UnitsDisplayTests.ToolBoxCommand("KeyBtn"));
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            // As KeyBtnCmd makes and hands it on.
            var key = (KeyBtnControl)UnitsDisplayTests.Place(winNo, () => new KeyBtnControl(new Size(60, 42)), OBVITECInterfaceMethod.MOUSE);
            // Place reinitialises SerialNumManager from the new project's pages, so the first key
            // gets number 0.
            Assert.Equal("Key0", key.CtrlName);

            string afterRefusal = null;
            bool refused = false;
            // The dialog opens during the click, so step runs inside it; placed is true only when
            // the canvas kept the control after OK.
            bool placed = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(key), form =>
            {
                // Closing the message box hands control back to the dialog's own step, which
                // carries on with the next value.
                if (!(form is KeyBtnForm))
                {
                    refused = true;
                    form.Close();
                    return;
                }
                var ascii = (TextBox)form.Controls.Find("txtAscii", true).Single();
                // OnKeyUp is protected, so it is called through reflection; Return makes the box
                // check the typed text.
                var keyUp = typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // 0x100 is past the one byte a key sends: refused, the loaded value comes back.
                ascii.Text = "100";
                keyUp.Invoke(ascii, new object[] { new KeyEventArgs(Keys.Return) });
                afterRefusal = ascii.Text;
                // Read as hex, "41" is 0x41 (65), one byte, and is accepted.
                ascii.Text = "41";
                keyUp.Invoke(ascii, new object[] { new KeyEventArgs(Keys.Return) });
                UnitsDisplayTests.OkButton(form).PerformClick();
            });

            Assert.True(placed);
            Assert.True(refused);
            // Only the refusal is checked here, not which value the box restored.
            Assert.NotEqual("100", afterRefusal);
            Assert.Equal(0x41, ((KeyBtnUnit)key.GetDisplayPropertyUnit()).AsciiNum);
            // The page view is not saved by the test, so the control is added to the page's shapes
            // by hand before saving.
            ProjectControlPage(winNo).shapes.Add(key);
            var page = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.SaveAndReopen(prj, winNo), box => box.Close());
            Assert.Equal(0x41, ((KeyBtnUnit)page.shapes.OfType<KeyBtnControl>().Single().GetDisplayPropertyUnit()).AsciiNum);
        }

        /// <summary>
        /// Both controls share one page, and each is checked by type after reopening.
        /// </summary>
        [Fact]
        public void ChineseInputAndDisplayOfferTheChineseRulesAndKeepUnicodeWithSwappedBytes()
        {
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            // As ChineseInputCmd and ChineseDisplayCmd make and hand them on.
            foreach (var make in new Func<BaseSelectedControl>[] { () => new ChineseInputControl(new Size(80, 30)), () => new ChineseDisplayControl(new Size(80, 30)) })
            {
                // Unlike the key, these are handed to DrawShape with the Interface method.
                var ctrl = UnitsDisplayTests.Place(winNo, make, OBVITECInterfaceMethod.Interface);
                string box = null;
                Assert.True(UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(ctrl), form =>
                {
                    // Any other form is a message box; its title is kept so the assert below can
                    // show that none appeared.
                    if (!(form is ChineseInputForm) && !(form is ChineseDisplayForm))
                    {
                        box = form.Text;
                        form.Close();
                        return;
                    }
                    // The rules of a Chinese text (CodeRuleCN): OK parses the combo's text as one.
                    FunctionKeyTests.Find<ComboBox>(form, "cmbRule").SelectedItem = CodeRuleCN.Unicode;
                    // A checked chkReverse is what is later read back as ByteConversion 1.
                    FunctionKeyTests.Find<CheckBox>(form, "chkReverse").Checked = true;
                    UnitsDisplayTests.OkButton(form).PerformClick();
                    // If OK left the dialog open, it is closed so the click, and the WithDialogs
                    // call, can return.
                    if (form.Visible) form.Close();
                }));
                Assert.Null(box);
                ProjectControlPage(winNo).shapes.Add(ctrl);
            }
            // Each type was placed once, so Single finds exactly one of each on the reopened page.
            var page = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.SaveAndReopen(prj, winNo), b => b.Close());
            var back = (ChineseInputUnit)page.shapes.OfType<ChineseInputControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(CodeRuleCN.Unicode, back.Rule);
            Assert.Equal(1, back.ByteConversion);
            var shown = (ChineseDisplayUnit)page.shapes.OfType<ChineseDisplayControl>().Single().GetDisplayPropertyUnit();
            Assert.Equal(CodeRuleCN.Unicode, shown.Rule);
            Assert.Equal(1, shown.ByteConversion);
        }

        [Fact]
        public void NumberInputKeepsDecimalPlacesTypedOverTheBox()
        {
            // Checks that a decimal count set only through the box's text is still stored.
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            var prj = UnitsDisplayTests.NewProject(out int winNo);
            // As DigitalInputCmd makes and hands it on.
            var input = (DigitalInputControl)UnitsDisplayTests.Place(winNo, () => new DigitalInputControl(new Size(80, 30)));
            Assert.True(UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(input), form =>
            {
                // A digit typed over the box's text, which Mono's box takes for its own refresh
                // and does not read; the focus then leaves for OK.
                var decimals = FunctionKeyTests.Find<NumericUpDown>(form, "nudDecimal");
                // Setting Text leaves Value unchanged; only the lost focus below makes the box
                // take the text.
                decimals.Text = "1";
                FunctionKeyTests.Raise(decimals, "OnLostFocus", System.EventArgs.Empty);
                UnitsDisplayTests.OkButton(form).PerformClick();
            }));
            // Bct holds the number of decimal places: 1 from the typed "1".
            Assert.Equal(1, ((DigitalInputUnit)input.GetDisplayPropertyUnit()).Accuracy.Bct);
            ProjectControlPage(winNo).shapes.Add(input);
            var page = UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.SaveAndReopen(prj, winNo), b => b.Close());
            Assert.Equal(1, ((DigitalInputUnit)page.shapes.OfType<DigitalInputControl>().Single().GetDisplayPropertyUnit()).Accuracy.Bct);
        }

        [Fact]
        public void WordModeMultiStatusKeyOnAUserLabelIsCopied()
        {
            // Copying with a zero offset must keep a user label in word mode.
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            UnitsDisplayTests.NewProject(out int winNo);
            var key = UnitsDisplayTests.Place(winNo, () => new MultiStatusKeypadControl(new Size(80, 40)));
            // Word mode, as the dialog leaves it: empty bit references, the word one at Vars[BitNum].
            var unit = (MultiStatusKeypadUnit)key.GetDisplayPropertyUnit();
            // DataVarType 1 is word mode, so the word variable sits at Vars[BitNum] after the bit
            // references.
            unit.DataVarType = 1;
            // The label must exist in the project for the copy to resolve the name "Speed".
            Hmi.Project.Control.ProjectControl.Instance.ProjectPortVarControl.AddNewUserLabel(out _, new DataVarLabel("Speed", new DataVarInfo()));
            unit.Vars[unit.BitNum].VarInfo = new DataVarInfo { UsedLabelType = LabelUsedType.UsedUserLabel, UsedLabelName = "Speed" };
            // Zero x and y offsets, onto the same page.
            key.OnCopyed(key, 0, 0, winNo, true);
            Assert.Equal("Speed", unit.Vars[unit.BitNum].VarInfo.UsedLabelName);
        }

        [Fact]
        public void MultiStatusKeyDialogConvertsValuesToHexAndBcd8AndAddsStatesInOrder()
        {
            // Checks the value conversions and the state count change in one dialog session.
            DefCtrlConfigManager.Ins.InitConfig(HMIBaseTool.Ins.Env.AppUnitsXMLPath);
            UnitsDisplayTests.NewProject(out int winNo);
            var key = UnitsDisplayTests.Place(winNo, () => new MultiStatusKeypadControl(new Size(80, 40)));
            // Word mode, as the dialog leaves it, with a value past the 31 bits of an int.
            var unit = (MultiStatusKeypadUnit)key.GetDisplayPropertyUnit();
            unit.DataVarType = 1;
            // 3000000000 is above int.MaxValue (2147483647), so an int parse of it would fail.
            unit.Actions[0].Val = "3000000000";
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            string hex = null;
            string[] big = null;
            Assert.True(UnitsDisplayTests.WithDialogs(() => UnitsDisplayTests.Click(key), form =>
            {
                // A box here is the font check's question on the state texts.
                if (!(form is MultiStatusKeypadForm))
                {
                    form.Close();
                    return;
                }
                // The register made DWord, then Hex; then a BCD byte (the type list offers no
                // byte, so the address takes it as a byte label's would).
                var word = FunctionKeyTests.Find<GeneralAddrPanel>(form, "dvWord");
                ((ComboBox)typeof(GeneralAddrPanel).GetField("cmbType", flags).GetValue(word)).SelectedItem = "DWord";
                ((ComboBox)typeof(GeneralAddrPanel).GetField("cmbFormat", flags).GetValue(word)).SelectedItem = "Hex";
                // bActions is the dialog's working list, read before OK changes it again.
                var actions = (System.ComponentModel.BindingList<StateAction>)typeof(MultiStatusKeypadForm).GetField("bActions", flags).GetValue(form);
                hex = actions[0].Val;
                // A 64-bit value converted to decimal keeps all its digits.
                big = new[] { DigitalTypes.Unsigned_64Bit, DigitalTypes.Signed_64Bit }.Select(t =>
                    (string)typeof(MultiStatusKeypadForm).GetMethod("Converted", flags).Invoke(form, new object[] { (double)0x1FFFFFFFFFFFFF, t })).ToArray();
                word.GetAddrInfo(false).DataType = (short)VarDataTypes.Byte;
                word.GetAddrInfo(false).DataFmt = (short)DigitalFmts.BCD;
                // The address info was changed directly, so the panel's private type change event
                // is raised by hand for the form to react.
                typeof(GeneralAddrPanel).GetMethod("RaiseTypeChanged", flags).Invoke(word, null);
                // The states then go from 3 to 5 in one step.
                FunctionKeyTests.Find<NumericUpDown>(form, "nudState").Value = 5;
                UnitsDisplayTests.OkButton(form).PerformClick();
            }));
            // 3000000000 in hex: 0xB2D05E00 = 178 × 2^24 + 0xD05E00 = 3000000000.
            Assert.Equal("B2D05E00", hex);
            Assert.Equal(new[] { "9007199254740991", "9007199254740991" }, big);
            unit = (MultiStatusKeypadUnit)key.GetDisplayPropertyUnit();
            // The first value, too large for a BCD byte, ends as "99", the largest two digits it
            // holds; the two added states start at "0".
            Assert.Equal(new[] { "99", "2", "4", "0", "0" }, unit.Actions.Select(a => a.Val));
            // Ids run 0 to 4 in list order, and the error action takes the next id, 5.
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, unit.Actions.Select(a => a.Id));
            Assert.Equal(5, unit.ErrAction.Id);
            // The error text stays last, after the texts of the two new states.
            Assert.Equal(LanguageHelper.Ins.GetValueFromText("其他(错误)"), unit.Txt.ManualTxts[5]);
            Assert.EndsWith("4", unit.Txt.ManualTxts[4]);
        }

        /// <summary>
        /// Finds the page by number in the open project, the page that SaveAndReopen reads back.
        /// </summary>
        private static Hmi.Project.Units.HMIWindow ProjectControlPage(int winNo)
        {
            return Hmi.Project.Control.ProjectControl.Instance.ProjectPagesControl.GetWindowByNo(winNo);
        }
    }
}
