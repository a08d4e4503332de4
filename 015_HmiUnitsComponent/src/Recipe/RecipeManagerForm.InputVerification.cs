/*
 * Checks and normalizes text entered for recipe items, and turns stored text back into a number.
 * VerifyInputString caps a string at a budget computed from the item's UsedNum and DataType and
 * cuts it in place. VerifyInputValue combines the item's DataFmt and DataType into a DigitalTypes
 * name, derives limits from the allowed digit counts, and rewrites the value in place; any failure
 * resets it to "0". ConvertToDouble uses the same name mapping to read text back as a double,
 * giving the raw stored number for the integer formats.
 */
using Hmi.BaseTool;
using Hmi.Core;
using Hmi.Core.Tool;
using Hmi.Informationize;
using Hmi.Project.DataTables;
using Hmi.Project.Enums;
using Hmi.UI;
using Hmi.UI.Forms;
using Svg;
using Svg.Transforms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Hmi.Units.Component.Recipe {
    public partial class RecipeManagerForm : HMIBaseForm {
        /// <summary>
        /// Trims a text value in place until it fits the item's budget, counting each character
        /// with StringHelper.GetStrLength. Returns false for a null item or an empty value, and
        /// false after trimming. Returns true only when the whole string fits. With isWarning set,
        /// the user also sees a message stating the limit.
        /// </summary>
        private bool VerifyInputString(RecipeItem item, ref string value, bool isWarning = false) {
            if (item == null || string.IsNullOrEmpty(value)) return false;
            // The budget is UsedNum times ((int)DataType / 32) / 2, using integer division. Any
            // DataType whose numeric value is below 64 gives a budget of zero, so every non-empty
            // string is cut to empty. If the enum value were 64, the steps give 64/32 = 2 and 2/2
            // = 1, so the budget equals UsedNum.
            int maxValue = item.UsedNum * (((int)item.DataType / 32) / 2);
            int defValue = 0;

            // The running total is checked after each character is added, so the loop stops at the
            // first character that pushes the total past the budget.
            for (int i = 0; i < value.Length; i++) {
                defValue += StringHelper.GetStrLength(value[i].ToString(), true);
                if (defValue > maxValue) {
                    // Keeps only the characters before index i, all of which fit. For example,
                    // with a budget of 4 and each character counting 1, "abcde" goes over at i = 4
                    // and is cut to "abcd".
                    value = value.Substring(0, i);
                    // The message gives the budget as a character count and the budget divided by
                    // three as a count of text characters. The division is integer, so a budget of
                    // 10 reads as 10 and 3.
                    if(isWarning)
                        MessageBox.Show(string.Format(LanguageHelper.Ins.GetValueFromText("最大输入个数为{0}个字符或{1}个文字"), maxValue, maxValue / 3), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Validates a numeric entry against the item's format and width, then rewrites it in place
        /// in a normalized form. Returns true when the value passed, and also when DataFmt and
        /// DataType do not form a DigitalTypes name; in that case the value is left untouched. Any
        /// exception inside, including the InvalidCastException thrown after an out-of-range
        /// warning, ends in the catch. The catch sets value to "0" and returns false.
        /// </summary>
        private bool VerifyInputValue(RecipeItem item, ref string value) {
            if (item == null || string.IsNullOrEmpty(value)) return false;
            try {
                //检测
                StringBuilder sb = new StringBuilder();
                // Builds a name such as "Hex_16Bit" from the format's name and a width suffix.
                // Only Byte, Word, DWord and DDWord give a suffix; any other DataType leaves the
                // suffix empty.
                sb.AppendFormat("{0}_{1}", item.DataFmt.ToString(), item.DataType == VarDataTypes.Byte ? "8Bit" : item.DataType == VarDataTypes.Word ? "16Bit" : item.DataType == VarDataTypes.DWord ? "32Bit" : item.DataType == VarDataTypes.DDWord ? "64Bit" : "");
                // numericlen is the total number of digits allowed, integer plus decimal, capped
                // at NumericLen. The per-type limits below are narrowed only when numericlen is
                // strictly less than NumericLen. Otherwise each type keeps its full range.
                int numericlen = item.IntegerNum + item.DecimalNum;
                if (numericlen > item.NumericLen) numericlen = item.NumericLen;
                DigitalTypes type;
                if (Enum.TryParse<DigitalTypes>(sb.ToString(), out type)) {
                    // Leading zeros are stripped unless the entry is exactly "0", and a result
                    // that starts with the decimal point gets a zero put back. So "007" becomes
                    // "7" and "00.5" becomes "0.5". An entry made only of zeros, such as "00",
                    // trims to empty; the index into it then throws, and the catch returns false
                    // with value "0".
                    if (value != "0") {
                        value = value.TrimStart(new char[] { '0' });
                        if (value[0] == '.') value = value.Insert(0, "0");
                    }
                    switch (type) {
                        case DigitalTypes.BCD_8Bit: {
                                // BCD limits come from a run of nines parsed as hexadecimal, so
                                // each nibble holds the decimal digit 9. For example, numericlen 2
                                // gives "99" read as 0x99. That is 153 as a byte and reads as 99
                                // in BCD. The parsed value replaces the constant default, and
                                // GetBCDValue's result becomes the new text.
                                byte maxvalue = (byte)ConstValueBase.BCD8MaxValue;
                                if (numericlen < item.NumericLen) {
                                    byte.TryParse(new string('9', numericlen), System.Globalization.NumberStyles.HexNumber, null, out maxvalue);
                                }
                                value = VerifyHelper.GetBCDValue(value, 8, true, maxvalue);
                            }
                            break;
                        // The 16, 32 and 64 bit BCD cases repeat the 8 bit logic with wider
                        // integer types. For instance, numericlen 4 gives "9999" read as 0x9999,
                        // which is 39321.
                        case DigitalTypes.BCD_16Bit: {
                                ushort maxvalue = (ushort)ConstValueBase.BCD16MaxValue;
                                if (numericlen < item.NumericLen) {
                                    ushort.TryParse(new string('9', numericlen), System.Globalization.NumberStyles.HexNumber, null, out maxvalue);
                                }
                                value = VerifyHelper.GetBCDValue(value, 16, true, maxvalue);
                            }
                            break;
                        case DigitalTypes.BCD_32Bit: {
                                uint maxvalue = (uint)ConstValueBase.BCD32MaxValue;
                                if (numericlen < item.NumericLen) {
                                    uint.TryParse(new string('9', numericlen), System.Globalization.NumberStyles.HexNumber, null, out maxvalue);
                                }
                                value = VerifyHelper.GetBCDValue(value, 32, true, maxvalue);
                            }
                            break;
                        case DigitalTypes.BCD_64Bit: {
                                ulong maxvalue = ConstValueBase.BCDMaxValue;
                                if (numericlen < item.NumericLen) {
                                    ulong.TryParse(new string('9', numericlen), System.Globalization.NumberStyles.HexNumber, null, out maxvalue);
                                }
                                value = VerifyHelper.GetBCDValue(value, 64, true, maxvalue);
                            }
                            break;
                        // Hex limits use a run of F digits, the largest value that many hex digits
                        // can hold. Numericlen 2 gives 0xFF = 255, and numericlen 3 gives 0xFFF =
                        // 4095. Without narrowing, the type's own maximum applies, except at 64
                        // bits, where the limit comes from ConstValueBase.HEXMaxValue.
                        case DigitalTypes.Hex_8Bit: {
                                byte maxvalue = byte.MaxValue;
                                if (numericlen < item.NumericLen) {
                                    byte.TryParse(new string('F', numericlen), System.Globalization.NumberStyles.HexNumber, null, out maxvalue);
                                }
                                value = VerifyHelper.GetHexValue(value, 8, true, maxvalue);
                            }
                            break;
                        case DigitalTypes.Hex_16Bit: {
                                ushort maxvalue = ushort.MaxValue;
                                if (numericlen < item.NumericLen) {
                                    ushort.TryParse(new string('F', numericlen), System.Globalization.NumberStyles.HexNumber, null, out maxvalue);
                                }
                                value = VerifyHelper.GetHexValue(value, 16, true, maxvalue);
                            }
                            break;
                        case DigitalTypes.Hex_32Bit: {
                                uint maxvalue = uint.MaxValue;
                                if (numericlen < item.NumericLen) {
                                    uint.TryParse(new string('F', numericlen), System.Globalization.NumberStyles.HexNumber, null, out maxvalue);
                                }
                                value = VerifyHelper.GetHexValue(value, 32, true, maxvalue);
                            }
                            break;
                        case DigitalTypes.Hex_64Bit: {
                                ulong maxvalue = ConstValueBase.HEXMaxValue;
                                if (numericlen < item.NumericLen) {
                                    ulong.TryParse(new string('F', numericlen), System.Globalization.NumberStyles.HexNumber, null, out maxvalue);
                                }
                                value = VerifyHelper.GetHexValue(value, 64, true, maxvalue);
                            }
                            break;
                        case DigitalTypes.Signed_8Bit: {
                                sbyte minvalue = -128;
                                sbyte maxvalue = 127;
                                if (numericlen < item.NumericLen) {
                                    // The limit is numericlen nines, with the negative of that as
                                    // the minimum. For example, 2 digits give -99 to 99. A run of
                                    // nines too large for the type is capped at its maximum.
                                    maxvalue = (sbyte)Math.Min(sbyte.MaxValue, long.Parse(new string('9', numericlen)));
                                    minvalue = (sbyte)(-1 * maxvalue);
                                }
                                // GetValue returns the entry as an integer scaled by 10 to the
                                // power DecimalNum, as the division further down shows. The limits
                                // passed to it are in the same scaled units.
                                sbyte integer32value = VerifyHelper.GetValue<sbyte>(value, maxvalue, minvalue, item.DecimalNum);
                                // The result is checked again here. When it falls outside the
                                // range, the user is shown the allowed range formatted with the
                                // item's decimal places. The InvalidCastException is then thrown
                                // to reach the catch, which resets value to "0".
                                if (integer32value < minvalue || integer32value > maxvalue) {
                                    MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围: "), ConvertHelper.StringFormat<sbyte>(minvalue, item.DecimalNum), ConvertHelper.StringFormat<sbyte>(maxvalue, item.DecimalNum)), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    throw new InvalidCastException();
                                }
                                // Scales back to the real value before formatting. For example,
                                // 1234 with DecimalNum 2 becomes 12.34 and is written with two
                                // decimals.
                                value = MathHelper.ToDoubleString(integer32value / Math.Pow(10, item.DecimalNum), item.DecimalNum);
                            }
                            break;
                        case DigitalTypes.Signed_16Bit: {
                                short minvalue = -32768;
                                short maxvalue = 32767;
                                if (numericlen < item.NumericLen) {
                                    // Same capping as the 8 bit case. Numericlen 5 gives 99999,
                                    // which is capped to 32767, so the range becomes -32767 to
                                    // 32767, one above the type's own minimum.
                                    maxvalue = (short)Math.Min(short.MaxValue, long.Parse(new string('9', numericlen)));
                                    minvalue = (short)(-1 * maxvalue);
                                }
                                short integer32value = VerifyHelper.GetValue<short>(value, maxvalue, minvalue, item.DecimalNum);
                                if (integer32value < minvalue || integer32value > maxvalue) {
                                    MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围: "), ConvertHelper.StringFormat<short>(minvalue, item.DecimalNum), ConvertHelper.StringFormat<short>(maxvalue, item.DecimalNum)), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    throw new InvalidCastException();
                                }
                                value = MathHelper.ToDoubleString(integer32value / Math.Pow(10, item.DecimalNum), item.DecimalNum);
                            }
                            break;
                        case DigitalTypes.Signed_32Bit: {
                                int minvalue = int.MinValue;
                                int maxvalue = int.MaxValue;
                                if (numericlen < item.NumericLen) {
                                    // No capping is applied here; int.Parse of the run of nines
                                    // sets the limit. For example, numericlen 6 gives -999999 to
                                    // 999999.
                                    maxvalue = int.Parse(new string('9', numericlen));
                                    minvalue = -1 * maxvalue;
                                }
                                int integer32value = VerifyHelper.GetValue<int>(value, maxvalue, minvalue, item.DecimalNum);
                                if (integer32value < minvalue || integer32value > maxvalue) {
                                    MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围: "), ConvertHelper.StringFormat<int>(minvalue, item.DecimalNum), ConvertHelper.StringFormat<int>(maxvalue, item.DecimalNum)), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    throw new InvalidCastException();
                                }
                                value = MathHelper.ToDoubleString(integer32value / Math.Pow(10, item.DecimalNum), item.DecimalNum);
                            }
                            break;
                        case DigitalTypes.Signed_64Bit: {
                                // The full-range limits come from ConstValueBase rather than from
                                // long.MinValue and long.MaxValue.
                                long minvalue = ConstValueBase.SignedMinValue;
                                long maxvalue = ConstValueBase.SignedMaxValue;
                                if (numericlen < item.NumericLen) {
                                    maxvalue = long.Parse(new string('9', numericlen));
                                    minvalue = -1L * maxvalue;
                                }
                                long integer32value = VerifyHelper.GetValue<long>(value, maxvalue, minvalue, item.DecimalNum);
                                if (integer32value < minvalue || integer32value > maxvalue) {
                                    MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围: "), ConvertHelper.StringFormat<long>(minvalue, item.DecimalNum), ConvertHelper.StringFormat<long>(maxvalue, item.DecimalNum)), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    throw new InvalidCastException();
                                }
                                // Formats the long directly with the decimal count, instead of
                                // dividing through a double as the narrower types do. A double
                                // cannot hold every 64-bit integer exactly, so this keeps all
                                // digits.
                                value = ConvertHelper.StringFormat<long>(integer32value, item.DecimalNum);
                            }
                            break;
                        case DigitalTypes.Unsigned_8Bit: {
                                byte minvalue = 0;
                                byte maxvalue = byte.MaxValue;
                                // Unsigned types narrow only the maximum, and the minimum stays 0.
                                // For example, numericlen 2 gives 0 to 99 in scaled units. The
                                // warning prints a literal "0" as the lower bound.
                                if (numericlen < item.NumericLen) {
                                    maxvalue = byte.Parse(new string('9', numericlen));
                                }
                                byte integer32value = VerifyHelper.GetValue<byte>(value, maxvalue, minvalue, item.DecimalNum);
                                if (integer32value < minvalue || integer32value > maxvalue) {
                                    MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围: "), "0", ConvertHelper.StringFormat<byte>(maxvalue, item.DecimalNum)), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    throw new InvalidCastException();
                                }
                                value = MathHelper.ToDoubleString(integer32value / Math.Pow(10, item.DecimalNum), item.DecimalNum);
                            }
                            break;
                        case DigitalTypes.Unsigned_16Bit: {
                                ushort minvalue = 0;
                                ushort maxvalue = ushort.MaxValue;
                                if (numericlen < item.NumericLen) {
                                    maxvalue = ushort.Parse(new string('9', numericlen));
                                }
                                ushort integer32value = VerifyHelper.GetValue<ushort>(value, maxvalue, minvalue, item.DecimalNum);
                                if (integer32value < minvalue || integer32value > maxvalue) {
                                    MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围: "), "0", ConvertHelper.StringFormat<ushort>(maxvalue, item.DecimalNum)), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    throw new InvalidCastException();
                                }
                                value = MathHelper.ToDoubleString(integer32value / Math.Pow(10, item.DecimalNum), item.DecimalNum);
                            }
                            break;
                        case DigitalTypes.Unsigned_32Bit: {
                                uint minvalue = 0;
                                uint maxvalue = uint.MaxValue;
                                if (numericlen < item.NumericLen) {
                                    maxvalue = uint.Parse(new string('9', numericlen));
                                }
                                uint integer32value = VerifyHelper.GetValue<uint>(value, maxvalue, minvalue, item.DecimalNum);
                                if (integer32value < minvalue || integer32value > maxvalue) {
                                    MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围: "), "0", ConvertHelper.StringFormat<uint>(maxvalue, item.DecimalNum)), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    throw new InvalidCastException();
                                }
                                value = MathHelper.ToDoubleString(integer32value / Math.Pow(10, item.DecimalNum), item.DecimalNum);
                            }
                            break;
                        case DigitalTypes.Unsigned_64Bit: {
                                ulong minvalue = 0;
                                ulong maxvalue = ConstValueBase.UnsignedMaxValue;
                                if (numericlen < item.NumericLen) {
                                    maxvalue = ulong.Parse(new string('9', numericlen));
                                }
                                ulong integer32value = VerifyHelper.GetValue<ulong>(value, maxvalue, minvalue, item.DecimalNum);
                                if (integer32value < minvalue || integer32value > maxvalue) {
                                    MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围: "), "0", ConvertHelper.StringFormat<ulong>(maxvalue, item.DecimalNum)), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    throw new InvalidCastException();
                                }
                                // As in the signed 64 bit case, the value is formatted without
                                // going through a double.
                                value = ConvertHelper.StringFormat<ulong>(integer32value, item.DecimalNum);
                            }
                            break;
                        case DigitalTypes.Float_32Bit: {
                                // The float limit is built from IntegerNum and DecimalNum
                                // directly, not from numericlen, so NumericLen does not narrow it.
                                // IntegerNum 3 and DecimalNum 2 give "999.99" and a range of
                                // -999.99 to 999.99.
                                string maxValueStr = new string('9', item.IntegerNum);
                                if (item.DecimalNum > 0) {
                                    maxValueStr += string.Format(".{0}", new string('9', item.DecimalNum));
                                }
                                double tempValue;
                                // If the string of nines does not parse, for example when both
                                // counts are zero and it is empty, the limit falls back to
                                // ConstValueBase.FloatMaxValue.
                                if (!double.TryParse(maxValueStr, out tempValue)) {
                                    tempValue = ConstValueBase.FloatMaxValue;
                                }
                                double minvalue = tempValue * -1;
                                double maxvalue = tempValue;
                                // The decimal count is passed as 0 here, and the result is used
                                // unscaled, unlike in the integer cases.
                                double float32value = VerifyHelper.GetValue<double>(value, maxvalue, minvalue, 0);
                                if (float32value < minvalue || float32value > maxvalue) {
                                    MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围: "), MathHelper.ToDoubleString(minvalue, item.DecimalNum), MathHelper.ToDoubleString(maxvalue, item.DecimalNum)), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    throw new InvalidCastException();
                                }
                                // Rounds to the item's decimal places with the F format, so
                                // 12.3456 with DecimalNum 2 becomes "12.35". The formatting uses
                                // the current culture.
                                value = float32value.ToString(string.Format("F{0}", item.DecimalNum));
                            }
                            break;
                        case DigitalTypes.Float_64Bit: {
                                string maxValueStr = new string('9', item.IntegerNum);
                                if (item.DecimalNum > 0) {
                                    maxValueStr += string.Format(".{0}", new string('9', item.DecimalNum));
                                }
                                decimal tempValue;
                                if (!decimal.TryParse(maxValueStr, out tempValue)) {
                                    // The 64 bit float case works in decimal. On a failed parse
                                    // the limit is decimal.MaxValue, whose negation is still a
                                    // valid decimal, so the minimum cannot overflow.
                                    tempValue = decimal.MaxValue;
                                }
                                decimal minvalue = tempValue * -1;
                                decimal maxvalue = tempValue;
                                // tempValue holds the same number as maxvalue, so the upper limit
                                // passed here matches the one checked below.
                                decimal float64value = VerifyHelper.GetValue<decimal>(value, tempValue, minvalue, 0);
                                if (float64value < minvalue || float64value > maxvalue) {
                                    // Unlike the other cases, this message shows the limits as raw
                                    // decimal values, not formatted to the item's decimal places.
                                    MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围: "), minvalue, maxvalue), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    throw new InvalidCastException();
                                }
                                value = float64value.ToString(string.Format("F{0}", item.DecimalNum));
                            }
                            break;
                    }
                }
            } catch (Exception ex) {
                // Every failure ends here: range warnings, parse or format errors from the
                // helpers, and any other exception. The value is reset to "0" and the full
                // exception text is logged.
                value = "0";
                LoggingService.Error(ex.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Turns the text of a recipe value into a double, using the same DataFmt-to-DigitalTypes
        /// mapping as VerifyInputValue. The integer formats return the raw stored number rather
        /// than the displayed one. BCD and hex text is read as hexadecimal, and signed or unsigned
        /// text has its decimal point removed. Text that fails to parse yields 0.0 in every branch.
        /// </summary>
        private double ConvertToDouble(string value, VarDataTypes srcType, DigitalFmts srcFmt) {
            double retValue = 0.0;
            //DataFmt
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}_{1}", srcFmt.ToString(), srcType == VarDataTypes.Byte ? "8Bit" : srcType == VarDataTypes.Word ? "16Bit" : srcType == VarDataTypes.DWord ? "32Bit" : srcType == VarDataTypes.DDWord ? "64Bit" : "");
            DigitalTypes type;
            // When the built name is not a DigitalTypes member, the else branch at the end parses
            // the text as a plain double.
            if (Enum.TryParse<DigitalTypes>(sb.ToString(), out type)) {
                switch (type) {
                    case DigitalTypes.BCD_8Bit:
                    case DigitalTypes.BCD_16Bit:
                    case DigitalTypes.BCD_32Bit:
                    case DigitalTypes.BCD_64Bit:
                    case DigitalTypes.Hex_8Bit:
                    case DigitalTypes.Hex_16Bit:
                    case DigitalTypes.Hex_32Bit:
                    case DigitalTypes.Hex_64Bit: {
                            ulong id;
                            // BCD and hex share one path: the text is read as hexadecimal. So BCD
                            // "99" gives 0x99 = 153, and hex "FF" gives 255. The result is the
                            // encoded value, and a failed parse leaves 0.0.
                            if (ulong.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out id)) {
                                retValue = id;
                            }
                        }
                        break;

                    case DigitalTypes.Signed_8Bit:
                    case DigitalTypes.Signed_16Bit:
                    case DigitalTypes.Signed_32Bit:
                    case DigitalTypes.Signed_64Bit: {

                            // Removing the decimal point turns the displayed number back into the
                            // scaled integer that VerifyInputValue works with; for example,
                            // "12.34" gives 1234. No decimal count is passed in, so the scaling
                            // only matches when the text has exactly the item's number of fraction
                            // digits; "12.3" gives 123. Only the first point is removed.
                            int ad = value.IndexOf('.');
                            if (ad >= 0 && ad < value.Length)
                                value = value.Remove(ad, 1);

                            long sid;
                            if (long.TryParse(value, out sid)) {
                                retValue = sid;
                            }
                        }
                        break;

                    case DigitalTypes.Unsigned_8Bit:
                    case DigitalTypes.Unsigned_16Bit:
                    case DigitalTypes.Unsigned_32Bit:
                    case DigitalTypes.Unsigned_64Bit: {
                            // Uses the same point removal as the signed case. A leading minus sign
                            // makes ulong.TryParse fail, so the result stays 0.0.
                            int ad = value.IndexOf('.');
                            if (ad >= 0 && ad < value.Length)
                                value = value.Remove(ad, 1);

                            ulong usid;
                            if (ulong.TryParse(value, out usid)) {
                                retValue = usid;
                            }
                        }
                        break;

                    case DigitalTypes.Float_32Bit:
                    case DigitalTypes.Float_64Bit: {
                            // Float text is parsed as it stands, in the current culture. On
                            // failure, TryParse sets retValue to 0.
                            double.TryParse(value, out retValue);
                        }
                        break;
                    // Any DigitalTypes member not listed above falls back to a plain double parse.
                    default:
                        double.TryParse(value, out retValue);
                        break;

                }
            }
            else
                double.TryParse(value, out retValue);
            return retValue;
        }
    }
}
