/*
 * A TextBox for numeric entry that filters keystrokes as they are typed and validates the finished
 * text when focus leaves. The KeyPress handler admits digits, one leading minus sign when
 * negatives are allowed, one decimal point when decimals are allowed, and Backspace, and turns
 * Enter into a Tab press so focus moves on. On LostFocus the text is checked against a numeric
 * pattern and, when BLimitRange is on, against MinValue and MaxValue; a failure shows a message
 * box and writes a replacement value. DigitValue reads the text as a double and writes it back
 * clamped, rounded to Degree places, and made non-negative when negatives are off. Every range
 * check goes through IsOutOfRange, and its return code selects the branch in each switch.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;


namespace Hmi.UI
{
    /// <summary>
    /// 数值输入框类
    /// </summary>
    public class NumberTextBox:TextBox
    {
        /// <summary>
        /// Number of decimal places, used for rounding in DigitValue and for limiting digits typed
        /// after the point; the constructor sets it to 0.
        /// </summary>
        private int degree;
        /// <summary>
        /// Text snapshot: the key handler stores the pre-keystroke text here, and MinValue and the
        /// constructor store the minimum as text.
        /// </summary>
        private string tempText;
        [Description("数值"), Category("自定义")]
        public double DigitValue
        {
            get
            {
                // Empty text reads as 0 rather than failing, so a cleared box and a box holding
                // "0" give the same value.
                if (string.IsNullOrEmpty(this.Text))
                    return 0;
                double dValue = 0;
                // Text that does not parse, such as a lone "-" or "1-", also reads as 0; parsing
                // follows the current culture's number format.
                if (double.TryParse(this.Text, out dValue))
                {
                    return dValue;
                }
                else
                    return 0;
            }
            set
            {
                // Clamp first: code 1 (below MinValue) replaces the value with MinValue, code 2
                // with MaxValue, and -1 (limit off) or 0 (in range) leave it; e.g. with range
                // 0..100 and the limit on, setting 150 stores 100.
                int re = IsOutOfRange(value);
                switch (re)
                {
                    case -1:
                        break;
                    case 0:
                        break;
                    case 1:
                        value = this.MinValue;
                        break;
                    case 2:
                        value = this.MaxValue;
                        break;
                }
                // Math.Round defaults to round-half-to-even, so with Degree 1, 2.25 becomes 2.2
                // and 2.75 becomes 2.8.
                double rounded = Math.Round((double)value, this.degree);
                // The sign is dropped after clamping, so with negatives off and range limiting
                // off, -5 is shown as 5.
                if (!this.bInputNegative)
                {
                    rounded = Math.Abs(rounded);
                }
                // Convert.ToString formats with the current culture, so the decimal separator
                // follows the system settings.
                this.Text = Convert.ToString(rounded);
            }
        }

        [Description("加载精度"), Category("自定义")]
        public int Degree
        {
            get
            {
                return this.degree;
            }
            set
            {
                // Changing Degree does not re-round the current text; it only affects later
                // DigitValue writes and later keystrokes.
                this.degree = value;
            }
        }
        private bool bInputNegative;
        /// <summary>
        /// Decimals are allowed by default; negatives start off (the constructor sets
        /// bInputNegative to false again).
        /// </summary>
        private bool bInputDouble = true;
        [Description("允许负数"), Category("自定义")]
        public bool BInputNegative
        {
            get => bInputNegative;
            set => bInputNegative = value;
        }
        [Description("允许小数"), Category("自定义")]
        public bool BInputDouble
        {
            get => bInputDouble;
            set => bInputDouble = value;
        }
        private double maxValue;
        [Description("最大值"), Category("自定义")]
        public double MaxValue
        {
            get => maxValue;
            set
            {
                // The new maximum is stored before the check so IsOutOfRange compares the current
                // text against it; at design time the text is left alone.
                maxValue = value;
                double dValue = 0;
                if (!this.DesignMode && double.TryParse(this.Text, out dValue))
                {
                    // IsOutOfRange returns -1 while BLimitRange is false, so the text is only
                    // clamped if BLimitRange was already set; e.g. with the limit on, lowering
                    // MaxValue from 100 to 50 while the box shows 80 changes the text to 50.
                    int re = IsOutOfRange(dValue);
                    switch (re)
                    {
                        case -1:
                            break;
                        case 0:
                            break;
                        case 1:
                            this.Text = minValue.ToString();
                            break;
                        case 2:
                            this.Text = maxValue.ToString();
                            break;
                    }
                }
            }
        }
        private double minValue;
        [Description("最小值"), Category("自定义")]
        public double MinValue
        {
            get => minValue;
            set
            {
                // Same check as MaxValue: raising MinValue to 10 while the box shows 3 changes the
                // text to 10 and returns early; otherwise the new minimum is also stored in
                // tempText.
                minValue = value;
                double dValue = 0;
                if (!this.DesignMode && double.TryParse(this.Text, out dValue))
                {
                    int re = IsOutOfRange(dValue);
                    switch (re)
                    {
                        case -1:
                            break;
                        case 0:
                            break;
                        case 1:
                            this.Text = minValue.ToString();
                            return;
                        case 2:
                            this.Text = maxValue.ToString();
                            return;
                    }
                }
                tempText = value.ToString();
            }
        }
        private bool bLimitRange;
        [Description("是否限制范围"), Category("自定义")]
        public bool BLimitRange
        {
            get => bLimitRange;
            set => bLimitRange = value;
        }
        /// <summary>
        /// 构造函数,注入属性值
        /// </summary>
        public NumberTextBox()
        {
            // Keys are filtered on KeyPress, before the character reaches the text, while full
            // validation waits for LostFocus, so partial entries like "-" or "1." can be typed.
            this.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            this.LostFocus += new EventHandler(tb_TextChanged);
            this.TextAlign = HorizontalAlignment.Center;
            // Defaults: text "0", no negatives, no decimals places, range limit off, range 0..100.
            this.Text = "0";
            this.bInputNegative = false;
            this.degree = 0;
            this.bLimitRange = false;
            this.maxValue = 100;
            this.minValue = 0;
            this.tempText = minValue.ToString();
        }

        /// <summary>
        /// 检查当前值是否超出范围
        /// </summary>
        /// <param name="value">当前检测值</param>
        /// <returns>返回代码，-1：不需要检测，0：范围内，1：小于最小值，2：大于最大值</returns>
        private int IsOutOfRange(double value)
        {
            // With limiting off every value passes; every caller treats -1 the same as 0 (in
            // range).
            if (!bLimitRange)
                return -1;
            // Maximum is tested first and both bounds are inclusive, so a value equal to MinValue
            // or MaxValue returns 0.
            if (value > maxValue)
                return 2;
            if (value < minValue)
                return 1;
            return 0;
        }

        /// <summary>
        /// 输入按键处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool bRe = false;

            // Caret position and text are read before the key is applied; point is later compared
            // with the position of the decimal point.
            int point = ((TextBox)sender).SelectionStart;
            string text = ((TextBox)sender).Text;
            string selectedText = ((TextBox)sender).SelectedText;

            // A minus sign is allowed only at position 0, and only when the text has none yet or a
            // selection is about to be replaced; e.g. caret 0 in "12" accepts it, caret 0 in "-12"
            // with nothing selected rejects it. With negatives off, '-' falls to the final branch
            // and is refused.
            if (e.KeyChar == '-' && this.bInputNegative)
            {
                bRe = true;
                if (this.SelectionStart == 0)
                {
                    if (Text.Contains('-') && this.SelectionLength == 0)
                        bRe = false;
                }
                else
                    bRe = false;
            }
            else if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                bRe = true;
                //是否负数
                if (this.Text.Contains('-'))
                {
                    // With a minus sign present, a digit at position 0 with no selection is
                    // refused, so nothing can be typed in front of the sign.
                    if (this.SelectionStart == 0 && this.SelectionLength == 0)
                        bRe = false;
                    else
                        bRe = true;
                }
                //处理小数
                if (this.Text.Contains('.'))
                {
                    // When nothing is selected, the caret is after the point and the text already
                    // has Degree or more characters after the point, the digit is refused; e.g.
                    // Degree 2, text "3.14", caret at the end: 4 - 2 = 2 >= 2, so a third decimal
                    // is blocked. With Degree 0 no digit can follow the point.
                    if (this.SelectionLength == 0 && point > Text.IndexOf('.') &&
                        Text.Length - (Text.IndexOf('.') + 1) >= degree)
                    {
                        bRe = false;
                    }
                }
            }
            //处理小数
            else if (this.bInputDouble && e.KeyChar == '.')
            {
                // Reached only when decimals are allowed; otherwise '.' falls to the final branch
                // and is refused. Only one point is accepted per text.
                TextBox tb = sender as TextBox;
                if (tb.Text == "")
                {
                    // An empty box gets a leading "0" and the caret moved to its end, so typing
                    // "." yields "0." rather than a bare point.
                    tb.Text = "0";
                    tb.Select(tb.Text.Length, 0);
                    bRe = true;
                }
                else if (!tb.Text.Contains("."))
                {
                    bRe = true;
                }
                else
                    bRe = false;
            }
            else if (e.KeyChar == 8)
            {
                // Backspace (8) is always let through so the user can delete.
                bRe = true;
            }
            else if (e.KeyChar == 13)
            {
                // Enter (13) is sent on as a Tab so focus moves to the next control, which
                // triggers the LostFocus validation; bRe stays false, so the Enter character
                // itself is discarded.
                System.Windows.Forms.SendKeys.Send("{tab}");
            }
            else
            {
                bRe = false;
            }


            if (bRe)
                tempText = this.Text;   //由于是在输入前验证，即侦听也无法获取原始未修改前的值，此处将输入前的原始值保存
            // Setting Handled to true discards the keystroke, so only accepted characters reach
            // the text.
            e.Handled = !bRe;
        }
        /// <summary>
        /// 验证是否为数值
        /// </summary>
        /// <param name="input">需要验证的数值</param>
        /// <returns></returns>
        public static bool IsNumber(string input)
        {
            // Accepts an optional leading minus, one or more digits and an optional fraction with
            // at least one digit: "-12" and "3.5" match, while "3.", ".5" and "+1" do not.
            String strReg = @"^-?\d+$|^(-?\d+)(\.\d+)?$";
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(strReg);
            return re.IsMatch(input);
        }


        /// <summary>
        /// 新输入文本验证(失去焦点再验证)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_TextChanged(object sender, EventArgs e)
        {
            // Runs when focus leaves (wired in the constructor). Text that fails the pattern, such
            // as a "1." left by typing, is reported and replaced by MinValue.
            if (!string.IsNullOrEmpty(this.Text))
            {
                if (!IsNumber(this.Text))
                {
                    MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("数据格式不正确，必须输入数字！"));
                    this.Text = minValue.ToString();
                    return;
                }
                // Out-of-range text is reported together with the range and replaced by the
                // violated bound; e.g. 150 with range 0..100 becomes 100.
                int re = IsOutOfRange(double.Parse(this.Text));
                switch (re)
                {
                    case -1:
                        break;
                    case 0:
                        break;
                    case 1:
                        MessageBox.Show(string.Format((Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("超出范围！当前范围")) + "{0}-{1}", this.minValue, this.maxValue));
                        this.Text = minValue.ToString();
                        break;
                    case 2:
                        MessageBox.Show(string.Format((Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("超出范围！当前范围")) + "{0}-{1}", this.minValue, this.maxValue));
                        this.Text = maxValue.ToString();
                        break;
                }
            }
            else
            {
                // Empty text is also refused and replaced by MinValue, even when BLimitRange is
                // off.
                MessageBox.Show(Hmi.BaseTool.LanguageHelper.Ins.GetValueFromText("不能为空！"));
                this.Text = minValue.ToString();
            }
        }
    }
}
