/*
 * Parses and normalizes the text typed into this numeric text box, and shows the result in the
 * box. The octal flag or the DigitalTypes setting picks the parse. Integer and float results are
 * range-checked against minValue and maxValue, and BCD and hex parsing is left to VerifyHelper. A
 * successful parse is written to prevValue. Any exception is logged, and prevValue then keeps its
 * earlier value. The finally block always recomputes number and puts prevValue back into Text, so
 * the box ends each call showing prevValue.
 */
using Hmi.BaseTool;
using Hmi.Core.Tool;
using Hmi.Project.Enums;
using System;
using System.Windows.Forms;

namespace Hmi.UI
{
    public partial class DigitalInputTextBox : TextBox
    {
        /// <summary>
        /// Reads Text, isOCT, supportType, minValue, maxValue and decimalNum. Writes prevValue,
        /// number, Text and SelectionStart. Nothing is returned; the outcome is the updated fields
        /// and the box's Text.
        /// </summary>
        private void InputVerified()
        {
            // Every rejection path, including the range checks below that throw after their
            // dialog, ends in the catch block, so a rejection never leaves the method.
            try
            {
                // Collects the formatted result of the switch. The octal branch never uses it and
                // writes prevValue directly.
                string str = string.Empty;
                // isOCT takes precedence over supportType. When it is set the switch is skipped,
                // and the octal helper always gets a 32-bit width and maxValue cast to int.
                if (isOCT)
                {
                    prevValue = VerifyHelper.GetOCTValue(Text, 32, true, (int)maxValue);
                }
                else
                {
                    // BCD and hex cases hand the whole parse to VerifyHelper with a bit width
                    // taken from the enum. Integer and float cases parse, range-check and format
                    // the value here.
                    switch (supportType)
                    {
                        // BCD passes maxValue without a cast. Widths 8, 16, 32 and 64 follow the
                        // enum member.
                        case Hmi.Project.Enums.DigitalTypes.BCD_8Bit:
                            str = VerifyHelper.GetBCDValue(Text, 8, true, maxValue);
                            break;
                        case Hmi.Project.Enums.DigitalTypes.BCD_16Bit:
                            str = VerifyHelper.GetBCDValue(Text, 16, true, maxValue);
                            break;
                        case Hmi.Project.Enums.DigitalTypes.BCD_32Bit:
                            str = VerifyHelper.GetBCDValue(Text, 32, true, maxValue);
                            break;
                        case Hmi.Project.Enums.DigitalTypes.BCD_64Bit:
                            str = VerifyHelper.GetBCDValue(Text, 64, true, maxValue);
                            break;
                        // Hex casts maxValue to ulong. These cases have no range check or dialog
                        // of their own, so a rejection from GetHexValue can only reach the catch
                        // block as an exception.
                        case Hmi.Project.Enums.DigitalTypes.Hex_8Bit:
                            str = VerifyHelper.GetHexValue(Text, 8, true, (ulong)maxValue);
                            break;
                        case Hmi.Project.Enums.DigitalTypes.Hex_16Bit:
                            str = VerifyHelper.GetHexValue(Text, 16, true, (ulong)maxValue);
                            break;
                        case Hmi.Project.Enums.DigitalTypes.Hex_32Bit:
                            str = VerifyHelper.GetHexValue(Text, 32, true, (ulong)maxValue);
                            break;
                        case Hmi.Project.Enums.DigitalTypes.Hex_64Bit:
                            str = VerifyHelper.GetHexValue(Text, 64, true, (ulong)maxValue);
                            break;
                        case Hmi.Project.Enums.DigitalTypes.Signed_8Bit:
                            // Declared dynamic so one variable can hold the sbyte from the helper
                            // and, after the division below, a double. Comparison and ToString are
                            // then bound at run time.
                            dynamic sbyteValue = 0;
                            // With decimals, the helper parses Text and gets decimalNum. Without
                            // them, it gets the control itself.
                            if (decimalNum > 0)
                            {
                                sbyteValue = VerifyHelper.GetValue<sbyte>(Text, (sbyte)maxValue, (sbyte)minValue, decimalNum);
                                // Dividing the integer by the double from Math.Pow gives a double
                                // at run time, so the value gets its decimal point here. For
                                // example, if the helper returns 25 and decimalNum is 1, the value
                                // becomes 2.5.
                                sbyteValue /= (dynamic)Math.Pow(10.0, decimalNum);
                            }
                            else
                                sbyteValue = VerifyHelper.GetValue<sbyte>(this, true, (sbyte)maxValue, (sbyte)minValue);
                            // The check runs on the value after scaling, so with decimals the
                            // limits are compared against 2.5 rather than 25. This check runs even
                            // though the limits were already handed to the helper.
                            if (sbyteValue < minValue || sbyteValue > maxValue)
                            {
                                // The dialog shows the localized message, the range as "minValue ~
                                // maxValue" and the type name, Int8, in its title.
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") + "\r\n" + LanguageHelper.Ins.GetValueFromText("限制值范围: ") + minValue + " ~ " + maxValue, LanguageHelper.Ins.GetValueFromText("提示 限制值类型") + ": Int8", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                // Thrown only to leave the switch before prevValue is updated. The
                                // dialog has already been shown, and the catch block logs the
                                // exception's message.
                                throw new InvalidCastException();
                            }
                            // The format is built from decimalNum. With decimalNum 1 the scaled
                            // 2.5 becomes "2.5" through "F1". With decimalNum 0, "F0" is applied
                            // to the raw integer, so 42 becomes "42".
                            str = sbyteValue.ToString(string.Format("F{0}", decimalNum));
                            break;
                        case Hmi.Project.Enums.DigitalTypes.Signed_16Bit:
                            dynamic shortValue = 0;
                            if (decimalNum > 0)
                            {
                                shortValue = VerifyHelper.GetValue<short>(Text, (short)maxValue, (short)minValue, decimalNum);
                                shortValue /= (dynamic)Math.Pow(10.0, decimalNum);
                            }
                            else
                                shortValue = VerifyHelper.GetValue<short>(this, true, (short)maxValue, (short)minValue);
                            if (shortValue < minValue || shortValue > maxValue)
                            {
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") + "\r\n" + LanguageHelper.Ins.GetValueFromText("限制值范围: ") + minValue + " ~ " + maxValue, LanguageHelper.Ins.GetValueFromText("提示 限制值类型") + ": Int16", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                throw new InvalidCastException();
                            }
                            str = shortValue.ToString(string.Format("F{0}", decimalNum));
                            break;
                        case Hmi.Project.Enums.DigitalTypes.Signed_32Bit:
                            dynamic intValue = 0;
                            if (decimalNum > 0)
                            {
                                intValue = VerifyHelper.GetValue<int>(Text, (int)maxValue, (int)minValue, decimalNum);
                                intValue /= (dynamic)Math.Pow(10.0, decimalNum);
                            }
                            else
                                intValue = VerifyHelper.GetValue<int>(this, true, (int)maxValue, (int)minValue);
                            if (intValue < minValue || intValue > maxValue)
                            {
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") + "\r\n" + LanguageHelper.Ins.GetValueFromText("限制值范围: ") + minValue + " ~ " + maxValue, LanguageHelper.Ins.GetValueFromText("提示 限制值类型") + ": Int32", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                throw new InvalidCastException();
                            }
                            str = intValue.ToString(string.Format("F{0}", decimalNum));
                            break;
                        case Hmi.Project.Enums.DigitalTypes.Signed_64Bit:
                            // Signed_64Bit follows the Signed_8Bit pattern with long casts of the
                            // limits and the Int64 label.
                            dynamic longValue = 0;
                            if (decimalNum > 0)
                            {
                                longValue = VerifyHelper.GetValue<long>(Text, (long)maxValue, (long)minValue, decimalNum);
                                longValue /= (dynamic)Math.Pow(10.0, decimalNum);
                            }
                            else
                                longValue = VerifyHelper.GetValue<long>(this, true, (long)maxValue, (long)minValue);
                            if (longValue < minValue || longValue > maxValue)
                            {
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") + "\r\n" + LanguageHelper.Ins.GetValueFromText("限制值范围: ") + minValue + " ~ " + maxValue, LanguageHelper.Ins.GetValueFromText("提示 限制值类型") + ": Int64", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                throw new InvalidCastException();
                            }
                            str = longValue.ToString(string.Format("F{0}", decimalNum));
                            break;
                        // The unsigned cases follow the same pattern as the signed ones, with
                        // unsigned casts of both limits and UInt labels in the dialog.
                        case Hmi.Project.Enums.DigitalTypes.Unsigned_8Bit:
                            dynamic byteValue = 0;
                            if (decimalNum > 0)
                            {
                                byteValue = VerifyHelper.GetValue<byte>(Text, (byte)maxValue, (byte)minValue, decimalNum);
                                byteValue /= (dynamic)Math.Pow(10.0, decimalNum);
                            }
                            else
                                byteValue = VerifyHelper.GetValue<byte>(this, true, (byte)maxValue, (byte)minValue);
                            if (byteValue < minValue || byteValue > maxValue)
                            {
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") + "\r\n" + LanguageHelper.Ins.GetValueFromText("限制值范围: ") + minValue + " ~ " + maxValue, LanguageHelper.Ins.GetValueFromText("提示 限制值类型") + ": UInt8", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                throw new InvalidCastException();
                            }
                            str = byteValue.ToString(string.Format("F{0}", decimalNum));
                            break;
                        case Hmi.Project.Enums.DigitalTypes.Unsigned_16Bit:
                            dynamic ushortValue = 0;
                            if (decimalNum > 0)
                            {
                                ushortValue = VerifyHelper.GetValue<ushort>(Text, (ushort)maxValue, (ushort)minValue, decimalNum);
                                ushortValue /= (dynamic)Math.Pow(10.0, decimalNum);
                            }
                            else
                                ushortValue = VerifyHelper.GetValue<ushort>(this, true, (ushort)maxValue, (ushort)minValue);
                            if (ushortValue < minValue || ushortValue > maxValue)
                            {
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") + "\r\n" + LanguageHelper.Ins.GetValueFromText("限制值范围: ") + minValue + " ~ " + maxValue, LanguageHelper.Ins.GetValueFromText("提示 限制值类型") + ": UInt16", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                throw new InvalidCastException();
                            }
                            str = ushortValue.ToString(string.Format("F{0}", decimalNum));
                            break;
                        case Hmi.Project.Enums.DigitalTypes.Unsigned_32Bit:
                            dynamic uintValue = 0;
                            if (decimalNum > 0)
                            {
                                uintValue = VerifyHelper.GetValue<uint>(Text, (uint)maxValue, (uint)minValue, decimalNum);
                                uintValue /= (dynamic)Math.Pow(10.0, decimalNum);
                            }
                            else
                                uintValue = VerifyHelper.GetValue<uint>(this, true, (uint)maxValue, (uint)minValue);
                            if (uintValue < minValue || uintValue > maxValue)
                            {
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") + "\r\n" + LanguageHelper.Ins.GetValueFromText("限制值范围: ") + minValue + " ~ " + maxValue, LanguageHelper.Ins.GetValueFromText("提示 限制值类型") + ": UInt32", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                throw new InvalidCastException();
                            }
                            str = uintValue.ToString(string.Format("F{0}", decimalNum));
                            break;
                        case Hmi.Project.Enums.DigitalTypes.Unsigned_64Bit:
                            dynamic ulongValue = 0;
                            if (decimalNum > 0)
                            {
                                ulongValue = VerifyHelper.GetValue<ulong>(Text, (ulong)maxValue, (ulong)minValue, decimalNum);
                                ulongValue /= (dynamic)Math.Pow(10.0, decimalNum);
                            }
                            else
                                ulongValue = VerifyHelper.GetValue<ulong>(this, true, (ulong)maxValue, (ulong)minValue);
                            if (ulongValue < minValue || ulongValue > maxValue)
                            {
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") + "\r\n" + LanguageHelper.Ins.GetValueFromText("限制值范围: ") + minValue + " ~ " + maxValue, LanguageHelper.Ins.GetValueFromText("提示 限制值类型") + ": UInt64", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                throw new InvalidCastException();
                            }
                            str = ulongValue.ToString(string.Format("F{0}", decimalNum));
                            break;
                        // Float cases skip the decimalNum scaling and always pass the control to
                        // the helper.
                        case Hmi.Project.Enums.DigitalTypes.Float_32Bit:
                            float floatValue = VerifyHelper.GetValue<float>(this, true, (float)maxValue, (float)minValue);
                            if (floatValue < minValue || floatValue > maxValue)
                            {
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") + "\r\n" + LanguageHelper.Ins.GetValueFromText("限制值范围: ") + minValue + " ~ " + maxValue, LanguageHelper.Ins.GetValueFromText("提示 限制值类型") + ": Float", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                throw new InvalidCastException();
                            }
                            // Formatted with the default ToString, so decimalNum has no effect
                            // here. For example, 2.5f becomes "2.5".
                            str = floatValue.ToString();
                            break;
                        case Hmi.Project.Enums.DigitalTypes.Float_64Bit:
                            double doubleValue = VerifyHelper.GetValue<double>(this, true, (double)maxValue, (double)minValue);
                            if (doubleValue < minValue || doubleValue > maxValue)
                            {
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") + "\r\n" + LanguageHelper.Ins.GetValueFromText("限制值范围: ") + minValue + " ~ " + maxValue, LanguageHelper.Ins.GetValueFromText("提示 限制值类型") + ": Double", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                throw new InvalidCastException();
                            }
                            str = doubleValue.ToString();
                            break;
                        // Any other type passes Text through unchanged, with no parsing or range
                        // check.
                        default:
                            str = Text;
                            break;
                    }
                    // Reached only when the switch finished without throwing, so a rejected value
                    // never replaces prevValue.
                    prevValue = str;
                }
            }
            catch (Exception ex)
            {
                // Falls back to zero formatted with decimalNum decimals when prevValue is null or
                // empty, for example "0.00" when decimalNum is 2.
                Text = string.IsNullOrEmpty(prevValue) ? 0.ToString(string.Format("F{0}", decimalNum)) : prevValue;
                // Puts the caret after the last character of the restored text.
                SelectionStart = Text.Length;
                // Only the exception's message is logged.
                LoggingService.Error(ex.Message);
            }
            finally
            {
                // The finally block runs after both the success path and the catch block, and
                // NumberFormat is called before Text is reassigned on the next line.
                number = NumberFormat();
                // Runs last on every path, so the box always ends up showing prevValue. That is
                // the normalized string on success, or the unchanged earlier prevValue after a
                // failure.
                Text = prevValue;
            }
        }
    }
}
