/*
 * Converts between the box's numeric value and its displayed text, according to supportType and
 * the isOCT flag. StringFormat clamps an incoming value into minValue..maxValue, stores it in
 * number, writes the matching Text and records that text in prevValue. NumberFormat goes the other
 * way, reading the current Text with a parser chosen by the same type and returning a double. Text
 * that fails to parse comes back as 0, except in octal mode.
 */
using Hmi.Project.Enums;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Hmi.UI
{
    public partial class DigitalInputTextBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// Takes a dynamic value so that the comparisons and formatting below bind to whatever
        /// numeric type the caller passes.
        /// </summary>
        private void StringFormat(dynamic value)
        {
            dynamic numberValue = value;
            if (numberValue < minValue)
            {
                number = minValue;
            }
            else if (numberValue > maxValue)
            {
                number = maxValue;
            }
            else
            {
                number = value;
            }

            // In octal mode the cast to Int64 drops any fraction before base-8 conversion, so 9.7
            // is shown as "11".
            if (isOCT)
            {
                Text = Convert.ToString((Int64)number, 8);
            }
            else
            {
                switch (supportType)
                {
                    case DigitalTypes.BCD_8Bit:
                    case DigitalTypes.BCD_16Bit:
                    case DigitalTypes.BCD_32Bit:
                    case DigitalTypes.BCD_64Bit:
                        // BCD values are shown as their hex digits, so 0x12 appears as "12".
                        Text = ((UInt64)number).ToString("X");
                        // A hex digit A–F is not a valid BCD digit, so the whole field is masked
                        // with asterisks of the same length; 26 gives "1A", which is shown as
                        // "**".
                        if(Regex.IsMatch(Text, "([A-F])"))
                        {
                            Text = new string('*', Text.Length);
                        }
                        break;
                    case DigitalTypes.Hex_8Bit:
                    case DigitalTypes.Hex_16Bit:
                    case DigitalTypes.Hex_32Bit:
                    case DigitalTypes.Hex_64Bit:
                        Text = ((UInt64)number).ToString("X");
                        break;
                    case DigitalTypes.Signed_8Bit:
                    case DigitalTypes.Signed_16Bit:
                    case DigitalTypes.Signed_32Bit:
                    case DigitalTypes.Signed_64Bit:
                    case DigitalTypes.Unsigned_8Bit:
                    case DigitalTypes.Unsigned_16Bit:
                    case DigitalTypes.Unsigned_32Bit:
                    case DigitalTypes.Unsigned_64Bit:
                        // Integer types still use decimalNum fixed decimals, so 5 with decimalNum
                        // 2 is shown as "5.00".
                        Text = number.ToString(string.Format("F{0}", decimalNum));
                        break;
                    case DigitalTypes.Float_32Bit:
                    case DigitalTypes.Float_64Bit:
                        // Finds the fewest decimals, from 0 to 15, at which number scaled by 10^i
                        // is whole, and formats with exactly that many. For 2.5, i=0 gives 2.5≠2
                        // and i=1 gives 25==25, so the text is "2.5".
                        int i;
                        for (i = 0; i <= 15; i++)
                        {
                            double convert = number * Math.Pow(10, i);
                            if (convert == (Int64)convert)
                            {
                                Text = number.ToString(string.Format("F{0}", i));
                                break;
                            }
                        }
                        // The loop ends with i at 16 only when no scale up to 10^15 made the value
                        // whole, so the default format is used instead.
                        if (i > 15)
                        {
                            Text = number.ToString();
                        }
                        break;
                    default:
                        Text = number.ToString();
                        break;
                }
            }
            // Keeps the text just shown as the reference for later comparison.
            prevValue = Text;
        }

        /// <summary>
        /// Returns 0 for text that fails to parse.
        /// </summary>
        double NumberFormat()
        {
            double value = 0;
            if (isOCT)
            {
                // This is parsed without TryParse, so text that is not valid octal raises an
                // exception instead of giving 0.
                value = Convert.ToInt32(Text, 8);
            }
            else
            {
                switch (supportType)
                {
                    case DigitalTypes.BCD_8Bit:
                    case DigitalTypes.Hex_8Bit:
                        byte byteData;
                        // BCD text is read as hex, giving the raw bit pattern: "12" becomes 0x12,
                        // which is 18. The width-specific type rejects text that overflows, so
                        // "1FF" for 8 bits leaves 0.
                        if (byte.TryParse(Text, System.Globalization.NumberStyles.HexNumber, null, out byteData))
                        {
                            value = byteData;
                        }
                        break;
                    case DigitalTypes.BCD_16Bit:
                    case DigitalTypes.Hex_16Bit:
                        ushort ushortData;
                        if (ushort.TryParse(Text, System.Globalization.NumberStyles.HexNumber, null, out ushortData))
                        {
                            value = ushortData;
                        }
                        break;
                    case DigitalTypes.BCD_32Bit:
                    case DigitalTypes.Hex_32Bit:
                        uint uintData;
                        if (uint.TryParse(Text, System.Globalization.NumberStyles.HexNumber, null, out uintData))
                        {
                            value = uintData;
                        }
                        break;
                    case DigitalTypes.BCD_64Bit:
                    case DigitalTypes.Hex_64Bit:
                        ulong ulongData;
                        if (ulong.TryParse(Text, System.Globalization.NumberStyles.HexNumber, null, out ulongData))
                        {
                            value = ulongData;
                        }
                        break;
                    case DigitalTypes.Float_32Bit:
                        int indexOfDecimalPoint = Text.IndexOf('.');
                        // Text with no decimal point has no precision to restore, so it is parsed
                        // directly.
                        if (indexOfDecimalPoint == -1)
                        {
                            double wholeFloatData;
                            if (double.TryParse(Text, out wholeFloatData)) value = wholeFloatData;
                            break;
                        }

                        // The typed decimal count is used to round away single-precision noise.
                        // "0.1" read as float widens to about 0.10000000149, and rounding to 1
                        // digit gives 0.1.
                        int digitsAfterDecimalPoint = Text.Length - (indexOfDecimalPoint + 1);
                        if (digitsAfterDecimalPoint > 8)
                        {
                            digitsAfterDecimalPoint = 8;
                        }

                        float floatData;
                        if (float.TryParse(Text, out floatData))
                        {
                            value = Math.Round(floatData, digitsAfterDecimalPoint);
                        }
                        else
                        {
                            value = 0;
                        }
                        break;
                    case DigitalTypes.Float_64Bit:
                        int indexOfDecimal = Text.IndexOf('.');
                        if (indexOfDecimal == -1)
                        {
                            double wholeDoubleData;
                            if (double.TryParse(Text, out wholeDoubleData)) value = wholeDoubleData;
                            break;
                        }

                        int digitsAfterDecimal = Text.Length - (indexOfDecimal + 1);
                        // Math.Round accepts at most 15 fractional digits, so longer input is
                        // capped to keep the call valid.
                        if (digitsAfterDecimal > 15)
                        {
                            digitsAfterDecimal = 15;
                        }

                        double doubleData;
                        if (double.TryParse(Text, out doubleData))
                        {
                            value = Math.Round(doubleData, digitsAfterDecimal);
                        }
                        else
                        {
                            value = 0;
                        }
                        break;
                    default:
                        // Empty text and text that fails to parse both give 0.
                        if (string.IsNullOrEmpty(Text)) value = 0;
                        double data;
                        if (double.TryParse(Text, out data)) value = data;
                        break;
                }
            }
            return value;
        }
    }
}
