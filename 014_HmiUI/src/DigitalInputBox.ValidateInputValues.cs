/*
 * Checks the box's text against the configured digital type, rewrites it in a standard form, and
 * then either keeps the new value or puts back the last good one. A switch on supportType picks
 * the parse path. BCD and hex text goes to VerifyHelper and comes back as a string. Integer types
 * are parsed as raw values scaled by decimalNum. Float types are parsed as double. Integer and
 * float values are checked against minValue and maxValue, and a failure shows a localized warning
 * and then throws. On success the text, number, undo record and caret are updated together; any
 * exception instead restores m_LastInfo, or zero if there is none.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Hmi.Project.Enums;
using Hmi.Core.Tool;
using Hmi.Core;
using Hmi.BaseTool;

namespace Hmi.UI
{
    /// <summary>
    /// 数字输入框(继承TextBox控件)
    /// </summary>
    public partial class DigitalInputBox : TextBox
    {
        /// <summary>
        /// 验证并转换输入值
        /// </summary>
        private void ValidateInputValues()
        {
            // Every failure, whether from a helper, the range checks or formatting, ends in the
            // catch below, which reverts the box instead of letting the exception leave this
            // method.
            try
            {
                // Each case branch sets this; the default branch copies Text unchanged.
                string inputValue = string.Empty;
                switch (supportType)
                {
                    // BCD branches pass the text, bit width, a true flag and maxValue to
                    // GetBCDValue and use its string result directly. minValue is not passed, and
                    // no local range check follows.
                    case DigitalTypes.BCD_8Bit:
                        inputValue = VerifyHelper.GetBCDValue(this.Text, 8, true, this.maxValue);
                        break;
                    case DigitalTypes.BCD_16Bit:
                        inputValue = VerifyHelper.GetBCDValue(this.Text, 16, true, this.maxValue);
                        break;
                    case DigitalTypes.BCD_32Bit:
                        inputValue = VerifyHelper.GetBCDValue(this.Text, 32, true, this.maxValue);
                        break;
                    case DigitalTypes.BCD_64Bit:
                        inputValue = VerifyHelper.GetBCDValue(this.Text, 64, true, this.maxValue);
                        break;
                    // Hex branches work like BCD but pass maxValue cast to ulong, the limit type
                    // GetHexValue takes here.
                    case DigitalTypes.Hex_8Bit:
                        inputValue = VerifyHelper.GetHexValue(this.Text, 8, true, (ulong)this.maxValue);
                        break;
                    case DigitalTypes.Hex_16Bit:
                        inputValue = VerifyHelper.GetHexValue(this.Text, 16, true, (ulong)this.maxValue);
                        break;
                    case DigitalTypes.Hex_32Bit:
                        inputValue = VerifyHelper.GetHexValue(this.Text, 32, true, (ulong)this.maxValue);
                        break;
                    case DigitalTypes.Hex_64Bit:
                        inputValue = VerifyHelper.GetHexValue(this.Text, 64, true, (ulong)this.maxValue);
                        break;
                    // Integer parsing picks a helper by decimalNum. When decimalNum > 0, the text
                    // overload gets the limits and decimalNum and returns a raw integer whose last
                    // decimalNum digits are the fraction. Otherwise the control overload gets the
                    // limits cast to the target type.
                    case DigitalTypes.Signed_8Bit:
                        {
                            SByte sValue = 0;
                            if (decimalNum > 0)
                            {
                                sValue = VerifyHelper.GetValue<sbyte>(this.Text, this.maxValue, this.minValue, this.decimalNum);
                            }
                            else
                            {
                                sValue = VerifyHelper.GetValue<sbyte>(this, true, (sbyte)this.maxValue, (sbyte)this.minValue);
                            }
                            // The raw integer is compared with minValue and maxValue as they are,
                            // so the limits are in the same scaled units. For example, with
                            // decimalNum 1 a raw value of 255 stands for 25.5. The warning prints
                            // both limits through ConvertHelper.StringFormat with decimalNum so
                            // they look like the text the user sees.
                            if (sValue < this.minValue
                                || sValue > this.maxValue)
                            {
                                MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"),
                                    LanguageHelper.Ins.GetValueFromText("限制值范围: "),
                                    ConvertHelper.StringFormat(this.minValue, this.decimalNum),
                                    ConvertHelper.StringFormat(this.maxValue, this.decimalNum)),
                                    LanguageHelper.Ins.GetValueFromText("提示"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                // The exception carries no data. It only sends control to the
                                // catch, which restores the previous value and logs the message.
                                throw new InvalidCastException();
                            }
                            // Dividing by 10^decimalNum turns the raw integer back into its shown
                            // value. For example, raw 125 with decimalNum 2 gives 125 / 100 =
                            // 1.25, formatted with 2 decimals. With decimalNum 0, Math.Pow gives 1
                            // and the value is unchanged.
                            inputValue = MathHelper.ToDoubleString(sValue / Math.Pow(10, decimalNum), decimalNum);
                            break;
                        }
                    // Same steps as the 8-bit signed case, using short for the parsed value and
                    // the cast limits.
                    case DigitalTypes.Signed_16Bit:
                        {
                            Int16 sValue = 0;
                            if (decimalNum > 0)
                            {
                                sValue = VerifyHelper.GetValue<short>(this.Text, this.maxValue, this.minValue, this.decimalNum);
                            }
                            else
                            {
                                sValue = VerifyHelper.GetValue<short>(this, true, (short)this.maxValue, (short)this.minValue);
                            }
                            if (sValue < this.minValue
                                || sValue > this.maxValue)
                            {
                                MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"),
                                    LanguageHelper.Ins.GetValueFromText("限制值范围: "),
                                    ConvertHelper.StringFormat(this.minValue, this.decimalNum),
                                    ConvertHelper.StringFormat(this.maxValue, this.decimalNum)),
                                    LanguageHelper.Ins.GetValueFromText("提示"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                throw new InvalidCastException();
                            }
                            inputValue = MathHelper.ToDoubleString(sValue / Math.Pow(10, decimalNum), decimalNum);
                            break;
                        }
                    // Same steps again with int. The scaled result still goes through a double
                    // before formatting.
                    case DigitalTypes.Signed_32Bit:
                        {
                            Int32 sValue = 0;
                            if (decimalNum > 0)
                            {
                                sValue = VerifyHelper.GetValue<int>(this.Text, this.maxValue, this.minValue, this.decimalNum);
                            }
                            else
                            {
                                sValue = VerifyHelper.GetValue<int>(this, true, (int)this.maxValue, (int)this.minValue);
                            }
                            if (sValue < this.minValue
                                || sValue > this.maxValue)
                            {
                                MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"),
                                        LanguageHelper.Ins.GetValueFromText("限制值范围: "),
                                        ConvertHelper.StringFormat(this.minValue, this.decimalNum), 
                                        ConvertHelper.StringFormat(this.maxValue, this.decimalNum)),
                                        LanguageHelper.Ins.GetValueFromText("提示"),
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Warning);
                                throw new InvalidCastException();
                            }
                            inputValue = MathHelper.ToDoubleString(sValue / Math.Pow(10, decimalNum), decimalNum);
                            break;
                        }
                    // The 64-bit signed case parses and checks like the narrower ones. Its result
                    // is formatted by ConvertHelper.StringFormat from the long itself, not through
                    // a double, which cannot hold every 64-bit integer exactly.
                    case DigitalTypes.Signed_64Bit:
                        {
                            Int64 sValue = 0;
                            if (decimalNum > 0)
                            {
                                sValue = VerifyHelper.GetValue<long>(this.Text, this.maxValue, this.minValue, this.decimalNum);
                            }
                            else
                            {
                                sValue = VerifyHelper.GetValue<long>(this, true, (long)this.maxValue, (long)this.minValue);
                            }
                            if (sValue < this.minValue
                                || sValue > this.maxValue)
                            {
                                MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"),
                                    LanguageHelper.Ins.GetValueFromText("限制值范围: "),
                                    ConvertHelper.StringFormat(this.minValue, this.decimalNum),
                                    ConvertHelper.StringFormat(this.maxValue, this.decimalNum)),
                                    LanguageHelper.Ins.GetValueFromText("提示"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                throw new InvalidCastException();
                            }
                            // The raw long and decimalNum go straight to StringFormat, which
                            // places the decimal point, so no division happens here.
                            inputValue = ConvertHelper.StringFormat(sValue, this.decimalNum);
                            break;
                        }
                    // The unsigned cases repeat the signed pattern. In the decimalNum <= 0 path,
                    // the limits are cast to the unsigned target type before being passed to the
                    // helper.
                    case DigitalTypes.Unsigned_8Bit:
                        {
                            Byte sValue = 0;
                            if (decimalNum > 0)
                            {
                                sValue = VerifyHelper.GetValue<byte>(this.Text, this.maxValue, this.minValue, this.decimalNum);
                            }
                            else
                            {
                                sValue = VerifyHelper.GetValue<byte>(this, true, (byte)this.maxValue, (byte)this.minValue);
                            }
                            if (sValue < this.minValue
                                || sValue > this.maxValue)
                            {
                                MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"),
                                    LanguageHelper.Ins.GetValueFromText("限制值范围: "),
                                    ConvertHelper.StringFormat(this.minValue, this.decimalNum),
                                    ConvertHelper.StringFormat(this.maxValue, this.decimalNum)),
                                    LanguageHelper.Ins.GetValueFromText("提示"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                throw new InvalidCastException();
                            }
                            inputValue = MathHelper.ToDoubleString(sValue / Math.Pow(10, decimalNum), decimalNum);
                            break;
                        }
                    // Same steps with ushort; the raw value is scaled back through a double.
                    case DigitalTypes.Unsigned_16Bit:
                        {
                            UInt16 sValue = 0;
                            if (decimalNum > 0)
                            {
                                sValue = VerifyHelper.GetValue<ushort>(this.Text, this.maxValue, this.minValue, this.decimalNum);
                            }
                            else
                            {
                                sValue = VerifyHelper.GetValue<ushort>(this, true, (ushort)this.maxValue, (ushort)this.minValue);
                            }
                            if (sValue < this.minValue
                                || sValue > this.maxValue)
                            {
                                MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"),
                                    LanguageHelper.Ins.GetValueFromText("限制值范围: "),
                                    ConvertHelper.StringFormat(this.minValue, this.decimalNum),
                                    ConvertHelper.StringFormat(this.maxValue, this.decimalNum)),
                                    LanguageHelper.Ins.GetValueFromText("提示"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                throw new InvalidCastException();
                            }
                            inputValue = MathHelper.ToDoubleString(sValue / Math.Pow(10, decimalNum), decimalNum);
                            break;
                        }
                    // Same steps with uint; the raw value is scaled back through a double.
                    case DigitalTypes.Unsigned_32Bit:
                        {
                            UInt32 sValue = 0;
                            if (decimalNum > 0)
                            {
                                sValue = VerifyHelper.GetValue<uint>(this.Text, this.maxValue, this.minValue, this.decimalNum);
                            }
                            else
                            {
                                sValue = VerifyHelper.GetValue<uint>(this, true, (uint)this.maxValue, (uint)this.minValue);
                            }
                            if (sValue < this.minValue
                                || sValue > this.maxValue)
                            {
                                MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"),
                                    LanguageHelper.Ins.GetValueFromText("限制值范围: "),
                                    ConvertHelper.StringFormat(this.minValue, this.decimalNum),
                                    ConvertHelper.StringFormat(this.maxValue, this.decimalNum)),
                                    LanguageHelper.Ins.GetValueFromText("提示"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                throw new InvalidCastException();
                            }
                            inputValue = MathHelper.ToDoubleString(sValue / Math.Pow(10, decimalNum), decimalNum);
                            break;
                        }
                    // The 64-bit unsigned case, like the signed one, formats the raw ulong with
                    // StringFormat and does not divide through a double.
                    case DigitalTypes.Unsigned_64Bit:
                        {
                            UInt64 sValue = 0;
                            if (decimalNum > 0)
                            {
                                sValue = VerifyHelper.GetValue<ulong>(this.Text, this.maxValue, this.minValue, this.decimalNum);
                            }
                            else
                            {
                                sValue = VerifyHelper.GetValue<ulong>(this, true, (ulong)this.maxValue, (ulong)this.minValue);
                            }
                            if (sValue < this.minValue
                                || sValue > this.maxValue)
                            {
                                MessageBox.Show(string.Format("{0}\r\n{1}{2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"),
                                    LanguageHelper.Ins.GetValueFromText("限制值范围: "),
                                    ConvertHelper.StringFormat(this.minValue, this.decimalNum),
                                    ConvertHelper.StringFormat(this.maxValue, this.decimalNum)),
                                    LanguageHelper.Ins.GetValueFromText("提示"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                throw new InvalidCastException();
                            }
                            inputValue = ConvertHelper.StringFormat(sValue, this.decimalNum);
                            break;
                        }
                    // Float input is parsed as a double with both limits cast to double, and
                    // checked against them directly. No raw-integer scaling applies here.
                    case DigitalTypes.Float_32Bit:
                        {
                            double sValue = VerifyHelper.GetValue(this, true, (double)this.maxValue, (double)this.minValue);
                            if (sValue < (double)this.minValue
                                || sValue > (double)this.maxValue)
                            {
                                // This warning joins the limits as plain strings, not through
                                // StringFormat, so they appear in their default text form.
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") + 
                                    "\r\n" + LanguageHelper.Ins.GetValueFromText("限制值范围: ") +
                                    this.minValue + " ~ " + this.maxValue,
                                    LanguageHelper.Ins.GetValueFromText("提示"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                throw new InvalidCastException();
                            }
                            // A decimalNum of 0 or more fixes the number of decimals. For example,
                            // 3.14159 with decimalNum 2 rounds to 3.14 and "F2" prints "3.14".
                            // Math.Round rejects more than 15 digits, so a larger decimalNum
                            // throws here and the catch reverts.
                            if (decimalNum >= 0)
                            {
                                inputValue = Math.Round(sValue, decimalNum).ToString(string.Format("F{0}", decimalNum));
                            }
                            else
                            {
                                // A negative decimalNum means no fixed precision: the output keeps
                                // as many fraction digits as the user typed.
                                int indexOfPoint = this.Text.IndexOf('.');
                                if (indexOfPoint == -1)
                                {
                                    // With no '.' in the text, the value is rounded to a whole
                                    // number; "7" stays "7".
                                    inputValue = Math.Round(sValue, 0).ToString();
                                }
                                else
                                {
                                    // The count is the characters after the first '.', capped at
                                    // 15. For "2.500", indexOfPoint is 1 and the length is 5, so 5
                                    // - 1 - 1 = 3 digits. A trailing '.' as in "3." gives 0.
                                    int nPoint = Math.Min(this.Text.Length - indexOfPoint - 1, 15);
                                    inputValue = MathHelper.ToDoubleString(sValue, nPoint);
                                }
                            }
                            break;
                        }
                    // The 64-bit float case follows the 32-bit one step for step: parse as double,
                    // range check, then format with fixed or typed precision.
                    case DigitalTypes.Float_64Bit:
                        {
                            double sValue = VerifyHelper.GetValue(this, true, (double)this.maxValue, (double)this.minValue);
                            if (sValue < this.minValue
                                || sValue > this.maxValue)
                            {
                                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！") +
                                     "\r\n" + LanguageHelper.Ins.GetValueFromText("限制值范围: ") +
                                    this.minValue + " ~ " + this.maxValue,
                                    LanguageHelper.Ins.GetValueFromText("提示"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                throw new InvalidCastException();
                            }
                            // Same precision rules as the 32-bit float branch: fixed decimals when
                            // decimalNum >= 0, otherwise the typed fraction length.
                            if (decimalNum >= 0)
                            {
                                inputValue = Math.Round(sValue, decimalNum).ToString(string.Format("F{0}", decimalNum));
                            }
                            else
                            {
                                int indexOfPoint = this.Text.IndexOf('.');
                                if (indexOfPoint == -1)
                                {
                                    inputValue = Math.Round(sValue, 0).ToString();
                                }
                                else
                                {
                                    int nPoint = Math.Min(this.Text.Length - indexOfPoint - 1, 15);
                                    inputValue = MathHelper.ToDoubleString(sValue, nPoint);
                                }
                            }
                            break;
                        }
                    // Types not listed above skip validation and keep the text as typed.
                    default:
                        inputValue = this.Text;
                        break;
                }
                // The order matters. Text is set to the normalized string first, so StringToNumber
                // reads that form. Then number and Text are recorded together in the undo history.
                this.Text = inputValue;
                this.number = StringToNumber(this.Text);
                SetUndoRedoInfo(this.Text, this.number);
                // m_LastInfo is read after SetUndoRedoInfo, so the caret goes to whatever location
                // that call leaves recorded.
                this.SelectionStart = m_LastInfo.CursorLocation;
                this.ScrollToCaret();
            }
            catch (Exception ex)
            {
                // With no earlier accepted state, the box falls back to zero, shown with
                // decimalNum decimals; decimalNum 3 gives "0.000", while 0 or a negative value
                // gives "0". A first UndoRedoInfo is then created so the caret step below has a
                // record to read.
                if (m_LastInfo == null)
                {
                    if (decimalNum > 0)
                    {
                        Text = 0.ToString(String.Format("F{0}", decimalNum));
                    }
                    else
                    {
                        Text = "0";
                    }
                    this.number = 0;
                    m_LastInfo = new UndoRedoInfo(this.number, this.Text);
                }
                else
                {
                    // Otherwise the last accepted text and number are restored as a pair, so Text
                    // and number stay in step.
                    Text = m_LastInfo.Text;
                    this.number = m_LastInfo.Number;
                }
                // m_LastInfo is non-null here on both branches, since the empty case just created
                // it.
                this.SelectionStart = m_LastInfo.CursorLocation;
                this.ScrollToCaret();
                // Only the message is logged. Range failures have already shown a dialog, but
                // other exceptions reach the user only as the restored value.
                LoggingService.Error(ex.Message);
            }
        }
    }
}
