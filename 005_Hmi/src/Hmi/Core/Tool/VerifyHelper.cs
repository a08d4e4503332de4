/*
 * Parses and checks user-entered text for numeric settings, showing a localized warning box and
 * throwing InvalidCastException when the text is invalid. The generic GetValue overloads use
 * reflection to find the static TryParse(string, out T) of the target struct. The TextBox
 * overloads share one core that runs a failure callback before throwing, and they differ only in
 * the range text they show. The last string overload first shifts a decimal input left by a given
 * number of places. GetHexValue, GetBCDValue and GetOCTValue check digit text against a bit width
 * and return it unchanged when valid, and every message text passes through LanguageHelper.Ins.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Hmi.BaseTool;

namespace Hmi.Core.Tool
{
    public static class VerifyHelper
    {
        /// <summary>
        /// 获取当前有效值
        /// </summary>
        public static TResult GetValue<TResult>(this TextBox textBox, Action<TextBox> failed) where TResult : struct
        {
            Type type = typeof(TResult);
            // For a struct without a public static TryParse(string, out T), GetMethod returns null
            // and the Invoke call throws NullReferenceException.
            var method = type.GetMethod("TryParse", new Type[] { typeof(string), type.MakeByRefType() });
            // Reflection writes the out result back into parameters[1], which is why the array is
            // read after Invoke.
            var parameters = new object[] { textBox.Text, default(TResult) };
            if (!(bool)method.Invoke(null, parameters))
            {
                // The callback runs before the throw, so it can focus the box or show a message,
                // and the exception still reaches the caller.
                failed(textBox);
                throw new InvalidCastException(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"));
            }
            return (TResult)(parameters[1]);
        }
        /// <summary>
        /// 获取当前有效值
        /// </summary>
        public static TResult GetValue<TResult>(this TextBox textBox, bool isShowError = true) where TResult : struct
        {
            return textBox.GetValue<TResult>(p =>
            {
                // With isShowError false nothing is shown, but the exception is still thrown.
                if (isShowError)
                {
                    p.Focus();
                    Type type = typeof(TResult);
                    // MinValue and MaxValue are public fields on types such as int and double; for
                    // a type without them GetField returns null and the callback throws.
                    var minValue = type.GetField("MinValue").GetValue(Activator.CreateInstance<TResult>());
                    var maxValue = type.GetField("MaxValue").GetValue(Activator.CreateInstance<TResult>());
                    MessageBox.Show(string.Format("{0}\r\n{1} {2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围:"), minValue, maxValue), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            });
        }
        /// <summary>
        /// 获取当前有效值
        /// </summary>
        public static TResult GetValue<TResult>(this TextBox textBox) where TResult : struct
        {
            // Passing true explicitly selects the bool overload; a call with no extra argument
            // would resolve back to this method.
            return textBox.GetValue<TResult>(true);
        }
        /// <summary>
        /// Takes maxNum before minNum; with custom false the message shows the type's full range
        /// instead.
        /// </summary>
        public static TResult GetValue<TResult>(this TextBox textBox, bool custom, TResult maxNum, TResult minNum) where TResult : struct
        {
            return textBox.GetValue<TResult>(p =>
            {
                p.Focus();
                Type type = typeof(TResult);
                var minValue = type.GetField("MinValue").GetValue(Activator.CreateInstance<TResult>());
                var maxValue = type.GetField("MaxValue").GetValue(Activator.CreateInstance<TResult>());
                // maxNum and minNum only change the range shown in the message; a parsed value
                // outside them is still returned.
                if (custom)
                {
                    minValue = minNum;
                    maxValue = maxNum;
                }
                MessageBox.Show(string.Format("{0}\r\n{1} {2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围:"), minValue, maxValue), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            });
        }

        /// <summary>
        /// 获取转换后的数据
        /// </summary>
        public static TResult GetValue<TResult>(string value) where TResult : struct
        {
            Type type = typeof(TResult);
            var method = type.GetMethod("TryParse", new Type[] { typeof(string), type.MakeByRefType() });
            var parameters = new object[] { value, default(TResult) };
            if (!(bool)method.Invoke(null, parameters))
            {
                var minValue = type.GetField("MinValue").GetValue(Activator.CreateInstance<TResult>());
                var maxValue = type.GetField("MaxValue").GetValue(Activator.CreateInstance<TResult>());
                // This string overload shows the failure itself, as there is no TextBox to focus.
                MessageBox.Show(string.Format("{0}\r\n{1} {2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围:"), minValue, maxValue), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                throw new InvalidCastException(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"));
            }
            return (TResult)(parameters[1]);
        }

        public static TResult GetValue<TResult>(string value, dynamic maxNum, dynamic minNum, int bct = 0) where TResult : struct
        {
            // With bct > 0 the text is scaled by 10^bct before parsing, and extra decimals are
            // dropped: 1.5 with bct 2 gives 150, 12.345 gives 1234, -0.05 gives -5, and 3 gives
            // 300.
            if (bct > 0 && !string.IsNullOrEmpty(value))
            {
                // Empty input skips the shift and fails the parse below.
                var vm = value[0] == '-';
                // The sign is removed so zero trimming and digit counting see only digits, and it
                // is put back at the end.
                if (vm)
                {
                    value = value.Remove(0, 1);
                }
                var not = value.IndexOf('.');

                if (not == -1)
                {
                    value += new string('0', bct);
                }
                else
                {
                    var length = value.Length - 1 - not;//小数点到尾部的长度
                    value = value.Remove(not, 1);//去掉小数点
                    if (length < bct)
                    {
                        // Leading zeros are trimmed before padding, e.g. 0.5 with bct 2 becomes
                        // 05, then 5, then 50.
                        value = value.TrimStart(new char[] { '0' }) + new string('0', bct - length);
                    }
                    else if (length > bct)
                    {
                        // not + bct keeps the integer digits plus bct decimals and cuts the rest
                        // without rounding.
                        value = value.Substring(0, not + bct);
                    }
                }
                value = value.TrimStart(new char[] { '0' });
                // All-zero input such as 0.00 trims to empty and is restored as 0.
                if (string.IsNullOrEmpty(value))
                {
                    value = "0";
                }
                if (vm)
                {
                    value = value.Insert(0, "-");
                }
            }

            Type type = typeof(TResult);
            var method = type.GetMethod("TryParse", new Type[] { typeof(string), type.MakeByRefType() });
            var parameters = new object[] { value, default(TResult) };
            if (!(bool)method.Invoke(null, parameters))
            {
                // maxNum and minNum go to ConvertHelper.StringFormat with bct only to build the
                // message; they are not compared with the parsed value.
                MessageBox.Show(string.Format("{0}\r\n{1} {2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围:"), ConvertHelper.StringFormat<TResult>(minNum, bct), ConvertHelper.StringFormat<TResult>(maxNum, bct)), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                throw new InvalidCastException(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"));
            }
            return (TResult)(parameters[1]);
        }

        /// <summary>
        /// 获取16进制数
        /// </summary>
        /// <param name="hexValue">16进制值</param>
        /// <param name="bitNum">指定位</param>
        /// <param name="maxNum">数值限制->最大值</param>
        public static string GetHexValue(string hexValue, int bitNum, bool custom = false, ulong maxNum = ulong.MaxValue)
        {
            // Empty input shows a warning and returns an empty string without throwing, so callers
            // must check for it.
            if (string.IsNullOrEmpty(hexValue))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入数据不能为空"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return string.Empty;
            }

            try
            {
                // Only hex digits pass; a 0x prefix, a sign or a space is rejected.
                if (!Regex.IsMatch(hexValue, @"^[A-Fa-f0-9]+$"))
                {
                    throw new InvalidCastException(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"));
                }
                UInt64 temp = 0;
                // Parsing at the given width throws OverflowException when the value does not fit,
                // e.g. 1FF at 8 bits; a width other than 8, 16, 32 or 64 skips parsing and leaves
                // temp 0.
                switch (bitNum)
                {
                    case 8: temp = byte.Parse(hexValue, System.Globalization.NumberStyles.HexNumber); break;
                    case 16: temp = UInt16.Parse(hexValue, System.Globalization.NumberStyles.HexNumber); break;
                    case 32: temp = UInt32.Parse(hexValue, System.Globalization.NumberStyles.HexNumber); break;
                    case 64: temp = UInt64.Parse(hexValue, System.Globalization.NumberStyles.HexNumber); break;
                }
                // The maxNum limit applies only when custom is true.
                if (custom && temp > maxNum)
                {
                    throw new InvalidCastException();
                }
            }
            catch (Exception)
            {
                // The range shown is maxNum in uppercase hex when custom, else bitNum/4 F digits,
                // e.g. FFFF at 16 bits.
                var max = maxNum.ToString("X");
                if (!custom)
                {
                    max = "".PadRight(bitNum / 4, 'F');
                }
                MessageBox.Show(string.Format("{0}\r\n{1} 0 ~ {2}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围:"), max), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                throw new InvalidCastException(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"));
            }

            // Returns the input text unchanged, with its case and leading zeros kept, not the
            // parsed number.
            return hexValue;
        }

        public static string GetBCDValue(string bcdValue, int bitNum, bool custom = false, ulong maxNum = ulong.MaxValue)
        {
            if (string.IsNullOrEmpty(bcdValue))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入数据不能为空"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return string.Empty;
            }

            // Each BCD digit takes four bits, so 16 bits allow at most 4 digits.
            int len = bitNum / 4;
            try
            {
                if (!Regex.IsMatch(bcdValue, @"^[0-9]+$") || bcdValue.Length > len)
                {
                    throw new InvalidCastException(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"));
                }
                UInt64 temp = 0;
                switch (bitNum)
                {
                    // The decimal digits are parsed as hex, so 99 becomes 0x99 (153), and maxNum
                    // is compared with that value.
                    case 8: temp = byte.Parse(bcdValue, System.Globalization.NumberStyles.HexNumber); break;
                    case 16: temp = UInt16.Parse(bcdValue, System.Globalization.NumberStyles.HexNumber); break;
                    case 32: temp = UInt32.Parse(bcdValue, System.Globalization.NumberStyles.HexNumber); break;
                    case 64: temp = UInt64.Parse(bcdValue, System.Globalization.NumberStyles.HexNumber); break;
                }
                if (custom && temp > maxNum)
                {
                    throw new InvalidCastException();
                }
            }
            catch (Exception)
            {
                var max = maxNum.ToString("X");
                if (!custom)
                {
                    // Without custom the range shows bitNum/4 nines, e.g. 9999 at 16 bits; with
                    // custom it shows maxNum in hex.
                    max = "".PadRight(bitNum / 4, '9');
                }
                MessageBox.Show(string.Format("{0}\r\n{1} 0 ~ {2}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围:"), max), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                throw new InvalidCastException(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"));
            }
            return bcdValue;
        }

        /// <summary>
        /// 获取8进制值
        /// </summary>
        public static string GetOCTValue(string octValue, int bitNum, bool custom = false, int minNum = 0, int maxNum = int.MaxValue)
        {
            if (string.IsNullOrEmpty(octValue))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入数据不能为空"), LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return string.Empty;
            }

            try
            {
                // The pattern only checks that the text ends in an octal digit; an earlier
                // non-octal character makes Convert throw FormatException instead. The digit limit
                // is (bitNum+2)/3 with custom, else bitNum/4, e.g. 6 or 4 at 16 bits.
                if (!Regex.IsMatch(octValue, @"([0-7])+$") || octValue.Length > (custom ? (bitNum + 2) / 3 : bitNum / 4))//位太长
                {
                    throw new InvalidCastException(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"));
                }
                long temp = 0;
                switch (bitNum)
                {
                    // Convert.ToSByte reads base-8 text as two's complement, so with custom the
                    // 3-digit text 377 gives -1.
                    case 8: temp = Convert.ToSByte(octValue, 8); break;
                    case 16: temp = Convert.ToUInt16(octValue, 8); break;
                    case 32: temp = Convert.ToInt32(octValue, 8); break;
                    case 64: temp = Convert.ToInt64(octValue, 8); break;
                }

                if (custom)
                {
                    // minNum and maxNum are checked only with custom; without it any value that
                    // fits the width and digit limit passes.
                    if (temp > maxNum || temp < minNum)
                    {
                        throw new InvalidCastException();
                    }
                }
            }
            catch (Exception)
            {
                string max;
                // The default maxima are all-sevens octal text for each width; with custom, the
                // limits are converted to octal text instead.
                switch (bitNum)
                {
                    case 32: max = "77777777"; break;
                    case 16: max = "7777"; break;
                    case 8: max = "77"; break;
                    default: max = "7777777777777777"; break;
                }
                var min = "0";
                if (custom)
                {
                    max = Convert.ToString(maxNum, 8);
                    min = Convert.ToString(minNum, 8);
                }
                MessageBox.Show(string.Format("{0}\r\n{1} {2} ~ {3}", LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"), LanguageHelper.Ins.GetValueFromText("限制值范围:"), min, max), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                throw new InvalidCastException(LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！"));
            }
            // Returns the input text unchanged.
            return octValue;
        }
    }
}
