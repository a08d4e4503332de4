using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Hmi.BaseTool;
using Hmi.Project.Enums;

namespace Hmi.UI
{
    /// <summary>
    /// Preview of a linear conversion: a value typed in the source range is shown as it comes out
    /// in the result range, (v - srcLower) / (srcUpper - srcLower) * (resUpper - resLower) + resLower,
    /// with the integer and decimal digits of the display format.
    /// </summary>
    public class DigitalConversionPanel : UserControl
    {
        /// <summary>Which conversion of the control the panel previews.</summary>
        public enum ConvertType
        {
            Upper,
            Input,
            Display,
        }

        private readonly NumericUpDown nudSource;
        private readonly Label lblResult;
        private double srcUpper = 100, srcLower, resUpper = 100, resLower;
        private int integerDigits = 5, decimalDigits;

        public DigitalConversionPanel()
        {
            var tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 1 };
            nudSource = new NumericUpDown { Dock = DockStyle.Fill, Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
            lblResult = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, BorderStyle = BorderStyle.FixedSingle };
            tlp.Controls.Add(new Label { Text = "转换前", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 0);
            tlp.Controls.Add(nudSource, 1, 0);
            tlp.Controls.Add(new Label { Text = "转换后", Anchor = AnchorStyles.Left, AutoSize = true }, 2, 0);
            tlp.Controls.Add(lblResult, 3, 0);
            Controls.Add(tlp);
            Size = new Size(400, 30);
            LanguageHelper.Ins.SetControlLaunguage(this);
            nudSource.ValueChanged += (s, e) => ShowResult();
        }

        public ConvertType Type { get; set; }

        /// <summary>The display format: its type and the digits before and after the point.</summary>
        public void UpdateNumeric(DigitalTypes type, int integerDigits, int decimalDigits)
        {
            this.integerDigits = Math.Max(1, integerDigits);
            this.decimalDigits = Math.Max(0, decimalDigits);
            nudSource.DecimalPlaces = this.decimalDigits;
            ShowResult();
        }

        /// <summary>The ranges of the conversion.</summary>
        public void Converted(double srcUpper, double srcLower, double resUpper, double resLower)
        {
            this.srcUpper = srcUpper;
            this.srcLower = srcLower;
            this.resUpper = resUpper;
            this.resLower = resLower;
            ShowResult();
        }

        /// <summary>The result of a source value; the lower result when the source range is empty.</summary>
        private double Convert(double value)
        {
            if (srcUpper == srcLower) return resLower;
            return (value - srcLower) / (srcUpper - srcLower) * (resUpper - resLower) + resLower;
        }

        private void ShowResult()
        {
            double result = Math.Round(Convert((double)nudSource.Value), decimalDigits);
            string text = result.ToString("F" + decimalDigits, CultureInfo.InvariantCulture);
            string whole = text.TrimStart('-').Split('.')[0];
            lblResult.Text = whole.Length > integerDigits ? new string('#', integerDigits) : text;
        }
    }
}
