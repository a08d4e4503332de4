/*
 * Tests XJInput, the input box built from a style and limits, and the OK handling of the base
 * dialog. NumberInput gives each number test a text box limited to 10–100. LeaveBox raises the
 * protected OnLostFocus by reflection, and that is when a value outside the limits is pulled back
 * in. IsValid is called directly for the mode checks, and the last test drives a modal dialog with
 * a timer.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Hmi.UI;
using Hmi.UI.Forms;
using Hmi.UI.UserControls;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>The input box that the control dialogs build their settings from (XJInput) and the checks it runs.</summary>
    public class UiPanelTests
    {
        /// <summary>
        /// Limits 10 to 100; verifyMax decides whether leaving the box pulls its number within
        /// them.
        /// </summary>
        private static XJInput NumberInput(Verfity mode, bool verifyMax)
        {
            return new XJInput
            {
                XJInputBoxStyle = InputBoxStyle.TextBox,
                XJMinValue = 10,
                XJMaxValue = 100,
                XJVerifyMax = verifyMax,
                XJVerfityMode = mode,
            };
        }

        private static void LeaveBox(Control box)
        {
            typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void NumberBoxKeepsTypedDigitsWithinTheLimitsWhenLeft()
        {
            // Leaving the box turns 500 into the maximum, 100, and 3 into the minimum, 10;
            // XJInputValue then reports the adjusted text.
            var input = NumberInput(Verfity.Number, true);
            var box = Assert.IsType<TextBox>(input.InputBox);
            box.Text = "500";
            LeaveBox(box);
            Assert.Equal("100", box.Text);
            box.Text = "3";
            LeaveBox(box);
            Assert.Equal("10", box.Text);
            Assert.Equal("10", input.XJInputValue);
        }

        [Fact]
        public void NumberBoxWithoutLimitCheckKeepsTheNumber()
        {
            var input = NumberInput(Verfity.Number, false);
            var box = (TextBox)input.InputBox;
            box.Text = "500";
            LeaveBox(box);
            Assert.Equal("500", box.Text);
        }

        [Fact]
        public void FloatAndCustomModesCheckNumberAndRange()
        {
            // Float mode only checks that the text is a number, so 500 passes even though it is
            // above the maximum. CUSTOM also applies the 10–100 range.
            var input = NumberInput(Verfity.Float, false);
            Assert.True(input.IsValid("12.5"));
            Assert.True(input.IsValid("500"));
            Assert.False(input.IsValid("12,5x"));
            input.XJVerfityMode = Verfity.CUSTOM;
            Assert.False(input.IsValid("500"));
            Assert.True(input.IsValid("50"));
        }

        [Fact]
        public void EmptyTextPassesOnlyWhenAllowedAndNotRequired()
        {
            // In mode None, empty text passes unless XJAllowEmpty is false. NullVerfity refuses
            // empty text even when empty is allowed, and accepts any other text.
            var input = NumberInput(Verfity.None, false);
            Assert.True(input.IsValid(""));
            input.XJAllowEmpty = false;
            Assert.False(input.IsValid(""));
            input.XJAllowEmpty = true;
            input.XJVerfityMode = Verfity.NullVerfity;
            Assert.False(input.IsValid(""));
            Assert.True(input.IsValid("x"));
        }

        [Fact]
        public void InputBoxFollowsTheStyleAndCarriesTheValue()
        {
            var input = new XJInput { XJInputBoxStyle = InputBoxStyle.NumericUpDown, XJMinValue = 0, XJMaxValue = 50, XJDecimalPlaces = 1 };
            var nud = Assert.IsType<NumericUpDown>(input.InputBox);
            // 80 is above the NumericUpDown's maximum of 50, so the box ends at 50. Changing the
            // style rebuilds InputBox as a color picker that carries XJColor.
            input.XJInputValue = "80";
            Assert.Equal(50m, nud.Value);
            input.XJInputBoxStyle = InputBoxStyle.ColorPicker;
            input.XJColor = System.Drawing.Color.Red;
            var picker = Assert.IsType<OfficePickers.ColorPicker.ComboBoxColorPicker>(input.InputBox);
            Assert.Equal(System.Drawing.Color.Red, picker.Color);
        }

        /// <summary>
        /// Refuses the first OK by setting DialogResult to None, which keeps a modal dialog open,
        /// and accepts the second.
        /// </summary>
        private class RefusingForm : HMIBaseForm
        {
            public int Oks;

            protected override void OnOk()
            {
                if (++Oks == 1)
                {
                    DialogResult = DialogResult.None;
                }
            }
        }

        [Fact]
        public void RefusedOkKeepsTheModalDialogOpenUntilOkIsAccepted()
        {
            var form = new RefusingForm();
            var ok = (Button)form.Controls.Find("btnOk", true)[0];
            bool openAfterRefusal = false;
            // ShowDialog blocks, so a Forms timer clicks OK from the dialog's message loop every
            // 200 ms. Tick 1 clicks while Oks is 0, and that OK is refused. Tick 2 sees Oks is 1,
            // records that the form is still visible, stops the timer and clicks again, and that
            // OK is accepted.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                if (form.Oks == 1)
                {
                    openAfterRefusal = form.Visible;
                    timer.Stop();
                }
                ok.PerformClick();
            };
            timer.Start();
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.True(openAfterRefusal);
            Assert.Equal(2, form.Oks);
        }
    }
}
