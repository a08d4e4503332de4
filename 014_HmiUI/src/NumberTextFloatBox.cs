/*
 * A numeric text box that reads and writes its text as a double or float rounded to Degree decimal
 * places, and filters typed keys down to digits, backspace and a single decimal point. The value
 * properties parse Text on every read and format it on every write; no number is stored
 * separately. Typing a point into an empty box turns the text into "0." so it stays parseable.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Hmi.OBVITEC.Core;
using Hmi.BaseTool;

namespace Hmi.UI
{
    // 限制只能输入数字和小数点  并带有属性选择精度
    public class NumberTextFloatBox : NumberTextBox
    {
        /// <summary>
        /// Decimal places applied when a value is written; reads do not round, so typed text keeps
        /// its full precision.
        /// </summary>
        private int degree = 1; // 精确位数一位小数

        [Description("数值"), Category("自定义")]
        public double DigitValue   // 强制添加浮点小数
        {
            get
            {
                // Empty text reads as 0; any other text is parsed, and the parse throws if the
                // text is not a number.
                if (string.IsNullOrEmpty(Text))
                    return 0;
                return double.Parse(this.Text);
            }
            set
            {
                // Rounded before formatting; e.g. with degree 1, 3.14159 becomes 3.1 and the text
                // "3.1". Math.Round rounds midpoints to even by default, so 0.25 gives 0.2.
                double valueR = Math.Round(value, this.degree );
                this.Text= Convert.ToString(valueR);
            }
        }
        [Description("加载精度"), Category("自定义")]
        public int Degree   // 强制添加浮点小数
        {
            get
            {
                return this.degree;
            }
            set
            {
                this.degree = value;
            }
        }


        /// <summary>
        /// Same parsing and rounding as DigitValue, under another name.
        /// </summary>
        public double LongDigitValue 
        {
            get
            {
                if (string.IsNullOrEmpty(Text))
                    return 0;
                return double.Parse(this.Text);
            }
            set
            {
                double valueR = Math.Round(value, this.degree );
                this.Text= Convert.ToString(valueR);
            }
        }
        public float FloatDigitValue 
        {
            get
            {
                if (string.IsNullOrEmpty(Text))
                    return 0.0f;
                return float.Parse(this.Text);
            }
            set
            {
                double valueR = Math.Round(value, this.degree);
                this.Text = Convert.ToString(valueR);
            }
        }
        public NumberTextFloatBox()
        {
            KeyPress += new KeyPressEventHandler(tb_KeyPress);
            TextAlign = HorizontalAlignment.Center;
            degree = 1;
            Text = "0";
        }

        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every key other than '0'–'9' and backspace (8); the point (46) is blocked
            // here too and reconsidered below.
            if (((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8))
            {
                e.Handled = true;
            }

            if (e.KeyChar == 46)//小数点
            {
                TextBox txtbox = sender as TextBox;
                // In an empty box the point becomes "0." with the caret moved to the end, and the
                // typed key is suppressed so the point is not added twice.
                if (txtbox.Text == "")
                {
                    txtbox.Text = "0.";
                    txtbox.Select(txtbox.Text.Length, 0);
                    e.Handled = true;
                }
                else if (txtbox.Text.Contains("."))
                {
                    e.Handled = true;
                }
                else
                {
                    // A first point in non-empty text is let through, undoing the block above.
                    e.Handled = false;
                }

            }
        }
    }
}
