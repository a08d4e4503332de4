/*
 * Builds a labelled input whose box is recreated whenever XJInputBoxStyle is set, so every setting
 * kept in a field (range, decimal places, colour, list source, drop-down style, verification mode)
 * is stored first and reapplied by CreateInputBox to each new box. Setters also push their value
 * straight to the current box when that box's type uses it. Checking runs two ways: a TextBox in
 * Number or PassWord mode gets SetVerityState hooked by AttachVerify, while other typed boxes are
 * checked on Validating through IsValid, which tints a failing box and keeps focus in it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Hmi.BaseTool;
using OfficePickers.ColorPicker;

namespace Hmi.UI.UserControls
{
    /// <summary>
    /// A description label with one input box beside it (text, list, number or colour, after
    /// XJInputBoxStyle); the box checks what is typed after XJVerfityMode.
    /// </summary>
    public class XJInput : UserControl
    {
        private readonly Label lbDescribe;
        private Control inputBox;
        private InputBoxStyle inputBoxStyle = InputBoxStyle.TextBox;
        private ComboBoxStyle dropDownStyle = ComboBoxStyle.DropDownList;
        /// <summary>
        /// Kept whatever its type; only an IList is handed to a ComboBox, both here and in
        /// CreateInputBox.
        /// </summary>
        private object dataSource = string.Empty;
        /// <summary>
        /// Last value set through XJInputValue; for a colour picker it is also what the getter
        /// returns, since nothing is written into that box.
        /// </summary>
        private string inputValue = string.Empty;
        private decimal minValue;
        private decimal maxValue = 100;
        private int decimalPlaces;
        private Color color = Color.Black;
        private string customSize = string.Empty;
        private Verfity verfityMode = Verfity.None;
        /// <summary>
        /// True once SetVerityState has been hooked to the current box; CreateInputBox clears it so
        /// each new box is hooked again.
        /// </summary>
        private bool verifyAttached;

        public XJInput()
        {
            // Docked left before the box is added, so the box, docked Fill and brought to the
            // front, takes the width left over.
            lbDescribe = new Label { Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft, AutoSize = false, Width = 60 };
            Controls.Add(lbDescribe);
            Size = new Size(176, 24);
            CreateInputBox();
        }

        /// <summary>The box the user types into; its type follows XJInputBoxStyle.</summary>
        [Browsable(false)]
        public Control InputBox => inputBox;

        public string XJlbDescribe
        {
            get { return lbDescribe.Text; }
            // Stores the translated text, so the getter returns the translation, not what was set.
            set { lbDescribe.Text = LanguageHelper.Ins.GetValueFromText(value); }
        }

        /// <summary>Width of the description, in pixels (the first number of the text).</summary>
        public string CustomSize
        {
            get { return customSize; }
            set
            {
                customSize = value ?? string.Empty;
                // Only the part before the first comma counts: "80,24" sets the width to 80. Text
                // that does not parse keeps the old width but is still stored.
                if (int.TryParse(customSize.Split(',')[0].Trim(), out int width))
                    lbDescribe.Width = width;
            }
        }

        public InputBoxStyle XJInputBoxStyle
        {
            get { return inputBoxStyle; }
            // Rebuilds the box even if the style is unchanged, discarding the old box.
            set { inputBoxStyle = value; CreateInputBox(); }
        }

        public ComboBoxStyle XJDropDownStyle
        {
            get { return dropDownStyle; }
            set
            {
                dropDownStyle = value;
                // Applied only to a plain ComboBox style box; a ComboBoxInput box always keeps
                // DropDown and the colour picker is left alone. The stored value is used when a
                // ComboBox style box is next created.
                if (inputBox is ComboBox cmb && !(inputBox is ComboBoxColorPicker) && inputBoxStyle != InputBoxStyle.ComboBoxInput)
                    cmb.DropDownStyle = value;
            }
        }

        /// <summary>The items of a list box; anything that is not a list (the designer's "") leaves it empty.</summary>
        public object XJDataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (inputBox is ComboBox cmb && !(inputBox is ComboBoxColorPicker) && value is System.Collections.IList)
                    cmb.DataSource = value;
            }
        }

        public string XJInputValue
        {
            get
            {
                // Read from the box, so the result is the clamped value: with range 0..100 and
                // "150" set, this returns "100".
                if (inputBox is NumericUpDown nud) return nud.Value.ToString(CultureInfo.InvariantCulture);
                if (inputBox is ComboBoxColorPicker) return inputValue;
                return inputBox.Text;
            }
            set
            {
                inputValue = value ?? string.Empty;
                if (inputBox is NumericUpDown nud)
                {
                    // Parsed with the invariant culture, so "1.5" works whatever the system
                    // locale; text that does not parse leaves the box's value as it was.
                    if (decimal.TryParse(inputValue, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal v))
                        nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, v));
                }
                else if (!(inputBox is ComboBoxColorPicker))
                    inputBox.Text = inputValue;
            }
        }

        public decimal XJMinValue
        {
            get { return minValue; }
            set { minValue = value; ApplyRange(); }
        }

        public decimal XJMaxValue
        {
            get { return maxValue; }
            set { maxValue = value; ApplyRange(); }
        }

        public int XJDecimalPlaces
        {
            get { return decimalPlaces; }
            set
            {
                decimalPlaces = value;
                if (inputBox is NumericUpDown nud) nud.DecimalPlaces = value;
            }
        }

        public Color XJColor
        {
            // The picker's own colour is returned while a picker exists, so a colour chosen by the
            // user is reported; otherwise the last value set.
            get { return inputBox is ComboBoxColorPicker picker ? picker.Color : color; }
            set
            {
                color = value;
                if (inputBox is ComboBoxColorPicker picker) picker.Color = value;
            }
        }

        public Verfity XJVerfityMode
        {
            get { return verfityMode; }
            // AttachVerify does nothing unless the box is a TextBox and the new mode is Number or
            // PassWord.
            set { verfityMode = value; AttachVerify(); }
        }

        /// <summary>Numbers above XJMaxValue or below XJMinValue are refused.</summary>
        public bool XJVerifyMax { get; set; }

        public bool XJAllowEmpty { get; set; } = true;

        /// <summary>Whether text passes the Float, CUSTOM and NullVerfity checks, XJAllowEmpty and, where set, the range.</summary>
        public bool IsValid(string text)
        {
            // Empty or null text passes only when XJAllowEmpty is set and the mode is not
            // NullVerfity.
            if (string.IsNullOrEmpty(text))
                return XJAllowEmpty && XJVerfityMode != Verfity.NullVerfity;
            decimal value = 0;
            // Only Float and CUSTOM check the content; every other mode accepts any non-empty
            // text.
            switch (XJVerfityMode)
            {
                case Verfity.Float:
                case Verfity.CUSTOM:
                    if (!decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return false;
                    break;
                default:
                    return true;
            }
            // The range applies when XJVerifyMax is set or the mode is CUSTOM. With range 0..100,
            // "150" passes in Float mode without XJVerifyMax but fails in CUSTOM mode; "abc" fails
            // in both.
            return !(XJVerifyMax || XJVerfityMode == Verfity.CUSTOM) || (value >= minValue && value <= maxValue);
        }

        private void CreateInputBox()
        {
            // The old box is removed and disposed before its replacement is built, so only one box
            // sits beside the label.
            if (inputBox != null)
            {
                Controls.Remove(inputBox);
                inputBox.Dispose();
            }
            switch (inputBoxStyle)
            {
                case InputBoxStyle.ComboBox:
                    inputBox = new ComboBox { DropDownStyle = dropDownStyle };
                    break;
                case InputBoxStyle.ComboBoxInput:
                    inputBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
                    break;
                case InputBoxStyle.NumericUpDown:
                case InputBoxStyle.NumberDecical:
                    inputBox = new NumericUpDown { DecimalPlaces = decimalPlaces };
                    break;
                case InputBoxStyle.ColorPicker:
                    inputBox = new ComboBoxColorPicker { Color = color };
                    break;
                case InputBoxStyle.LabelLeft:
                    inputBox = new Label { TextAlign = ContentAlignment.MiddleLeft };
                    break;
                default:
                    inputBox = new TextBox();
                    break;
            }
            // Cleared before AttachVerify runs at the end, so the new box gets its own
            // verification hook.
            verifyAttached = false;
            inputBox.Dock = DockStyle.Fill;
            inputBox.Validating += InputBox_Validating;
            // Runs before the box is added, so a NumericUpDown starts with the stored range.
            ApplyRange();
            Controls.Add(inputBox);
            // The front of the z-order is docked last, so the Fill box gets the space the
            // left-docked label leaves.
            inputBox.BringToFront();
            if (inputBox is ComboBox cmb && !(inputBox is ComboBoxColorPicker) && dataSource is System.Collections.IList)
                cmb.DataSource = dataSource;
            AttachVerify();
        }

        /// <summary>Number and PassWord boxes are checked by their PatternState (VerifyNumber, VerityPwd), once a box.</summary>
        private void AttachVerify()
        {
            // Returns early when already hooked, so repeated mode changes never hook the same box
            // twice.
            if (verifyAttached || !(inputBox is TextBox) || (verfityMode != Verfity.Number && verfityMode != Verfity.PassWord))
                return;
            verifyAttached = true;
            new SetVerityState { InputBox = inputBox, InputUser = this, VerfityInput = verfityMode }.SetEvent();
        }

        private void ApplyRange()
        {
            if (inputBox is NumericUpDown nud)
            {
                // Min and Max are taken so that a reversed pair still forms a range: XJMinValue 10
                // with XJMaxValue 5 gives 5..10.
                nud.Minimum = Math.Min(minValue, maxValue);
                nud.Maximum = Math.Max(minValue, maxValue);
            }
        }

        private void InputBox_Validating(object sender, CancelEventArgs e)
        {
            // Boxes the user cannot type free text into are not checked. Number and PassWord modes
            // are skipped too, since SetVerityState handles them.
            if (inputBox is NumericUpDown || inputBox is ComboBoxColorPicker || inputBox is Label || (inputBox is ComboBox c && c.DropDownStyle == ComboBoxStyle.DropDownList)
                || verfityMode == Verfity.Number || verfityMode == Verfity.PassWord)
                return;
            bool ok = IsValid(inputBox.Text);
            // A valid entry restores the normal background, clearing an earlier tint.
            inputBox.BackColor = ok ? SystemColors.Window : Color.MistyRose;
            // Cancelling the Validating event keeps focus in the box until the text passes.
            e.Cancel = !ok;
        }
    }
}
