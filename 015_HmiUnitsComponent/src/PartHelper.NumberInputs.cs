/*
 * Converts typed numbers and sets up the numeric-entry controls of a WinForms configuration UI.
 * Verified turns input text into a double according to a DigitalTypes code. GetDigitalTypes builds
 * that code from type and format strings, which feeds the DigitalInputBox setup for a max/min
 * pair. The integer and decimal digit NumericUpDown pair shares one digit budget: integer digits
 * are the total length minus decimal digits, and this is recalculated whenever decimals or the
 * data type change. Register counts come from ProjectControl.Instance, and the point and rectangle
 * clamps read the current canvas size from HMIApp.Ins.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Core.Tool;
using Hmi.Project.Enums;
using System.Globalization;
using Hmi.BaseTool;
using Hmi.UI;
using Hmi.Project.Var;
using Hmi.Project.Control;

namespace Hmi.Units.Component
{
    public partial class PartHelper
    {
        //验证输入的值,如果有效返回true,否则返回false
        public static bool Verified(string val, DigitalTypes type, out double result)
        {
            // Any exception, whether thrown by a parser or raised on purpose below, lands in the
            // catch, so the caller gets false and -1 instead of an exception.
            try
            {
                switch (type)
                {
                    //Byte(BCD)
                    case DigitalTypes.BCD_8Bit:
                        // The string returned by the helper is parsed as hexadecimal, so a
                        // returned "12" becomes 18, the raw BCD bit pattern, not twelve. A value
                        // too large for the target type makes the parse throw, which ends in the
                        // catch.
                        val = VerifyHelper.GetBCDValue(val, 8, false, ulong.MaxValue);
                        result = byte.Parse(val, NumberStyles.HexNumber);
                        break;
                    //Word(BCD)
                    case DigitalTypes.BCD_16Bit:
                        val = VerifyHelper.GetBCDValue(val, 16, false, ulong.MaxValue);
                        result = ushort.Parse(val, NumberStyles.HexNumber);
                        break;
                    //DWord(BCD)
                    case DigitalTypes.BCD_32Bit:
                        val = VerifyHelper.GetBCDValue(val, 32, false, ulong.MaxValue);
                        result = uint.Parse(val, NumberStyles.HexNumber);
                        break;
                    //DDWord(BCD)
                    case DigitalTypes.BCD_64Bit:
                        // Only the 64-bit cases pass true and a format-specific upper limit to the
                        // helper; narrower widths rely on the parse overflowing.
                        val = VerifyHelper.GetBCDValue(val, 64, true, ConstValueBase.BCDMaxValue);
                        result = ulong.Parse(val, NumberStyles.HexNumber);
                        break;

                    //Byte(十六进制)
                    case DigitalTypes.Hex_8Bit:
                        //去掉非16进制的字符
                        val = VerifyHelper.GetHexValue(val, 8, false, ulong.MaxValue);
                        // As with BCD, the cleaned text is read as hex, so "FF" gives 255 and
                        // "100" overflows a byte and fails.
                        result = byte.Parse(val, NumberStyles.HexNumber);
                        break;
                    //Word(十六进制)
                    case DigitalTypes.Hex_16Bit:
                        val = VerifyHelper.GetHexValue(val, 16, false, ulong.MaxValue);
                        result = ushort.Parse(val, NumberStyles.HexNumber);
                        break;
                    //DWord(十六进制)
                    case DigitalTypes.Hex_32Bit:
                        val = VerifyHelper.GetHexValue(val, 32, false, ulong.MaxValue);
                        result = uint.Parse(val, NumberStyles.HexNumber);
                        break;
                    //DDWord(十六进制)
                    case DigitalTypes.Hex_64Bit:
                        val = VerifyHelper.GetHexValue(val, 64, true, ConstValueBase.HEXMaxValue);
                        result = ulong.Parse(val, NumberStyles.HexNumber);
                        break;

                    //Byte(10进制Signed)
                    case DigitalTypes.Signed_8Bit:
                        // The decimal signed and unsigned widths up to 32 bits go through the
                        // generic helper, typed by the target integer type.
                        result = VerifyHelper.GetValue<sbyte>(val);
                        break;
                    //Word(10进制Signed)
                    case DigitalTypes.Signed_16Bit:
                        result = VerifyHelper.GetValue<short>(val);
                        break;
                    //DWord(10进制Signed)
                    case DigitalTypes.Signed_32Bit:
                        result = VerifyHelper.GetValue<int>(val);
                        break;
                    //DDWord(10进制Signed)
                    case DigitalTypes.Signed_64Bit:
                        Int64 signed;

                        // 64-bit signed input is checked here against the configured limits, not
                        // just the Int64 range. On failure the warning shows the allowed range,
                        // and the throw sends control to the catch.
                        if (!Int64.TryParse(val, out signed)
                            || signed > ConstValueBase.SignedMaxValue
                            || signed < ConstValueBase.SignedMinValue)
                        {
                            MessageBox.Show($"{LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！")}\r\n{LanguageHelper.Ins.GetValueFromText("限制值范围:")} {ConstValueBase.SignedMinValue} ~ {ConstValueBase.SignedMaxValue}",
                                LanguageHelper.Ins.GetValueFromText("提示"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            result = 0;
                            throw new Exception();
                        }
                        result = signed;
                        break;

                    //Byte(10进制Unsigned)
                    case DigitalTypes.Unsigned_8Bit:
                        result = VerifyHelper.GetValue<byte>(val);
                        break;
                    //Word(10进制Unsigned)
                    case DigitalTypes.Unsigned_16Bit:
                        result = VerifyHelper.GetValue<ushort>(val);
                        break;
                    //DWord(10进制Unsigned)
                    case DigitalTypes.Unsigned_32Bit:
                        result = VerifyHelper.GetValue<uint>(val);
                        break;
                    //DDWord(10进制Unsigned)
                    case DigitalTypes.Unsigned_64Bit:
                        UInt64 unsigned;
                        // Fails when the text is not a valid UInt64 or exceeds the configured
                        // unsigned maximum; a leading minus sign already makes TryParse fail.
                        if (!UInt64.TryParse(val, out unsigned)
                            || unsigned > ConstValueBase.UnsignedMaxValue
                            || unsigned < 0)
                        {
                            MessageBox.Show($"{LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！")}\r\n{LanguageHelper.Ins.GetValueFromText("限制值范围:")} {0} ~ {ConstValueBase.SignedMaxValue}",
                                LanguageHelper.Ins.GetValueFromText("提示"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            result = 0;
                            throw new Exception();
                        }
                        result = unsigned;
                        break;

                    //浮点
                    case DigitalTypes.Float_32Bit:
                    // Both float widths share one check, which fails when parsing fails or the
                    // value lies above FloatMaxValue or below FloatMinValue.
                    case DigitalTypes.Float_64Bit:
                        if (!(double.TryParse(val, out result)
                            && !(result > ConstValueBase.FloatMaxValue))
                            || result < ConstValueBase.FloatMinValue)
                        {
                            MessageBox.Show($"{LanguageHelper.Ins.GetValueFromText("输入值格式不正确，请重新输入！")}\r\n{LanguageHelper.Ins.GetValueFromText("限制值范围:")} {ConstValueBase.FloatMinValue} ~ {ConstValueBase.FloatMaxValue}",
                                LanguageHelper.Ins.GetValueFromText("提示"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            result = 0;
                            throw new Exception();
                        }
                        //根据小数点位数转
                        int index = val.IndexOf('.');//未找到的话,返回-1
                        // Rounds to as many decimals as the user typed after the point: "3.140"
                        // has the point at index 1 and length 5, so it keeps 5 - 1 - 1 = 3 digits.
                        // Input without a point is not rounded.
                        if (index != -1)
                            result = MathHelper.RoundSafe(result, val.Length - index - 1);
                        break;

                    default:
                        // A type not listed above gives -1 but still falls through to return true.
                        result = (-1);
                        break;
                }

                return true;
            }
            catch (Exception)
            {
                result = (-1);
                return false;
            }
        }
        /// <summary>
        /// Returns how many elements of the given data type fit in the variable's register area,
        /// capped by ConstValueBase.MaxByteCount divided by the element size.
        /// </summary>
        public static short GetRegMaxCnt(DataVarInfo varInfo, VarDataTypes type)
        {
            // If the Omron EIP node is not found, regMaxCnt stays 0, so every capped branch
            // returns 0.
            short cnt = -1;
            long regMaxCnt = 0;
            if (varInfo.UsedLabelType == LabelUsedType.OmronEIPLabel)
            {
                // For an EIP label the count is the inclusive span of the node: MinRange 0 and
                // MaxRange 99 give 100.
                var data = ProjectControl.Instance.ProjectPortVarControl.GetOmronEIPByNode(varInfo.UsedLabelName, varInfo.DevId);
                if (data != null)
                    regMaxCnt = data.MaxRange - data.MinRange + 1;
            }
            else
            {
                regMaxCnt = ProjectControl.Instance.ProjectDeviceControl.GetMaxAddr(varInfo.DevId, varInfo.RegType);
            }

            // The device register data type decides whether the address count is in bits.
            var ddataType = ProjectControl.Instance.ProjectDeviceControl.GetRegDataType(varInfo.DevId, varInfo.RegType);
            //如果为按位读取,需要将地址转换为位的地址
            if(ddataType == 1 && type != VarDataTypes.Bit)
            {
                // Turns a bit count into whole elements. For example, 1024 bit addresses read as
                // Word give 1024 / 16 = 64. Integer division drops any partial element. Only these
                // four types are rescaled.
                switch (type)
                {
                    case VarDataTypes.Byte:
                        regMaxCnt /= 8;
                        break;
                    case VarDataTypes.Word:
                        regMaxCnt /= 16;
                        break;
                    case VarDataTypes.DWord:
                        regMaxCnt /= 32;
                        break;
                    case VarDataTypes.DDWord:
                        regMaxCnt /= 64;
                        break;
                }
            }
            // Caps the count by the element size in bytes, so with 64 available Words the result
            // is the smaller of MaxByteCount / 2 and 64. The result always fits the cap, which
            // makes the short cast hold.
            switch (type)
            {
                case VarDataTypes.Byte:
                case VarDataTypes.String:
                    cnt = (short)Math.Min(ConstValueBase.MaxByteCount, regMaxCnt);
                    break;
                case VarDataTypes.Word:
                    cnt = (short)Math.Min(ConstValueBase.MaxByteCount / 2, regMaxCnt);
                    break;
                case VarDataTypes.DWord:
                case VarDataTypes.DWordOrder:
                    cnt = (short)Math.Min(ConstValueBase.MaxByteCount / 4, regMaxCnt);
                    break;
                case VarDataTypes.DDWord:
                    cnt = (short)Math.Min(ConstValueBase.MaxByteCount / 8, regMaxCnt);
                    break;
                default:
                    // Types not listed, such as Bit, get the full MaxByteCount without the
                    // register limit.
                    cnt = ConstValueBase.MaxByteCount;
                    break;
            }
            return cnt;
        }

        public static short GetRegMaxCnt(DataVarInfo varInfo)
        {
            // Uses the data type stored on the variable itself.
            return GetRegMaxCnt(varInfo, (VarDataTypes)varInfo.DataType);
        }

        /// <summary>
        /// Prepares the integer-digit and decimal-digit spinners. Events are wired first, then the
        /// limits are set, and then the starting values are applied through SetNumValue. Either
        /// control may be null.
        /// </summary>
        public static void InitNudIntDec(string type, string format, NumericUpDown nudIntegerNum, NumericUpDown nudDecimalNum, int integerNum, int decimalNum,
            EventHandler nudIntegerEvent, EventHandler nudDecimalEvent)
        {

            if (nudIntegerEvent != null || nudDecimalEvent != null)
            {
                //绑定事件
                InitNudIntDecEvent(nudIntegerNum, nudDecimalNum, nudIntegerEvent, nudDecimalEvent);
            }

            // The integer maximum is the total digit length left after the decimals: a length of 5
            // with 2 decimals allows 3 integer digits. It never falls below 1, so 6 decimals on
            // length 5 still allows 1.
            var numLen = ConvertHelper.NumericLen(format, type);
            //获取最大整数位数
            var integerMax = numLen - decimalNum;
            if (integerMax < 1) integerMax = 1;


            if (nudIntegerNum != null)
            {
                nudIntegerNum.Maximum = integerMax;
                nudIntegerNum.Minimum = 1;
                SetNumValue(nudIntegerNum, integerNum);
            }

            if (nudDecimalNum != null)
            {
                //获取最大小数位数
                nudDecimalNum.Maximum = ConvertHelper.DecimalLen(format, type, true);
                SetNumValue(nudDecimalNum, decimalNum);
            }
        }

        /// <summary>
        /// Adds a LostFocus handler that normalises each spinner through SetNudValue, and attaches
        /// the given ValueChanged handlers.
        /// </summary>
        public static void InitNudIntDecEvent(NumericUpDown nudIntegerNum, NumericUpDown nudDecimalNum, EventHandler nudIntegerEvent, EventHandler nudDecimalEvent)
        {
            if (nudIntegerNum != null)
            {
                // 为NumericUpDown控件添加LostFocus事件
                nudIntegerNum.LostFocus += delegate (object sender, EventArgs e)
               {
                   SetNudValue(nudIntegerNum);
               };
                if (nudIntegerEvent != null)
                {
                    // Removing before adding keeps this handler attached once, even if the setup
                    // runs again.
                    nudIntegerNum.ValueChanged -= nudIntegerEvent;
                    nudIntegerNum.ValueChanged += nudIntegerEvent;
                }
            }

            if (nudDecimalNum != null)
            {
                nudDecimalNum.LostFocus += delegate (object sender, EventArgs e)
                {
                    SetNudValue(nudDecimalNum);
                };
                if (nudDecimalEvent != null)
                {
                    nudDecimalNum.ValueChanged -= nudDecimalEvent;
                    nudDecimalNum.ValueChanged += nudDecimalEvent;
                }
            }
        }

        /// <summary>
        /// Recomputes the integer-digit maximum after the decimal count changes. Lowering
        /// NumericUpDown.Maximum below the current Value also pulls Value down to the new maximum.
        /// </summary>
        public static void NudDecChange(string type, string format, NumericUpDown nudIntegerNum, NumericUpDown nudDecimalNum)
        {
            var numLen = ConvertHelper.NumericLen(format, type);
            //获取最大整数位数
            var integerMax = numLen - (int)nudDecimalNum.Value;
            if (integerMax < 1) integerMax = 1;

            nudIntegerNum.Maximum = integerMax;
        }

        /// <summary>
        /// Same calculation as the control overload, but the result is written to the caller's
        /// variable instead of a spinner.
        /// </summary>
        public static void NudDecChange(string type, string format, ref int nudIntegerNumMax, NumericUpDown nudDecimalNum)
        {
            var numLen = ConvertHelper.NumericLen(format, type);
            var integerMax = numLen - (int)nudDecimalNum.Value;
            if (integerMax < 1) integerMax = 1;
            nudIntegerNumMax = integerMax;
        }

        /// <summary>
        /// Re-fits both digit spinners when the data type or format changes. It clamps the current
        /// values to the new limits, toggles the decimal-related controls, and updates the spinners
        /// with their handlers detached.
        /// </summary>
        public static void NudIntDecWhenDatatypeChange(string type, string format,
            NumericUpDown nudIntegerNum, NumericUpDown nudDecimalNum, List<Control> ctrlList,
            EventHandler nudIntegerEvent, EventHandler nudDecimalEvent)
        {
            var numLen = ConvertHelper.NumericLen(format, type);
            bool isHex = format == "Hex";
            bool isBCD = format == "BCD";
            // A missing spinner is represented by -1, so its value never drives a clamp.
            var integerNumVal = nudIntegerNum == null ? -1 : Convert.ToInt32(nudIntegerNum.Value);
            var decimalNumVal = nudDecimalNum == null ? -1 : Convert.ToInt32(nudDecimalNum.Value);

            //16进制隐藏小数点
            if (isHex || isBCD)
                decimalNumVal = 0;

            //获取最大整数位数
            var integerMax = numLen - decimalNumVal;
            // Hex and BCD use zero decimals, so the whole length goes to integer digits; for
            // example, a length of 8 gives an integer maximum of 8.
            if (integerMax < 1) integerMax = 1;

            //超出限制
            if (integerNumVal > integerMax)
            {
                integerNumVal = integerMax;
            }

            var decimalMax = ConvertHelper.DecimalLen(format, type, true);
            //超出限制
            if (decimalNumVal > decimalMax)
            {
                decimalNumVal = decimalMax;
            }

            //16进制隐藏小数位
            if (ctrlList != null)
            {
                // Hex hides the decimal controls, while BCD leaves them visible but disabled.
                foreach (var item in ctrlList)
                {
                    item.Visible = !isHex;
                    item.Enabled = !isBCD;
                }
            }

            if (nudIntegerNum != null)
            {
                //去除事件
                nudIntegerNum.ValueChanged -= nudIntegerEvent;

                // Maximum is set before Value so the clamped value is always within range. With
                // the handler detached, these programmatic changes do not raise it, and re-adding
                // it afterwards leaves a single subscription.
                nudIntegerNum.Maximum = integerMax;
                nudIntegerNum.Value = integerNumVal;

                //覆盖最新的事件
                nudIntegerNum.ValueChanged += nudIntegerEvent;
            }

            if (nudDecimalNum != null)
            {
                //去除事件
                nudDecimalNum.ValueChanged -= nudDecimalEvent;

                // decimalNumVal was already capped at decimalMax above, so this assignment fits
                // the new range.
                nudDecimalNum.Maximum = decimalMax;
                nudDecimalNum.Value = decimalNumVal;

                //覆盖最新的事件
                nudDecimalNum.ValueChanged += nudDecimalEvent;
            }
        }

        /// <summary>
        /// Normalises the width names to a suffix and prefixes the format, so ("DWord", "Hex")
        /// becomes "Hex_32Bit" and parses to DigitalTypes.Hex_32Bit. Any combination that names no
        /// enum member falls back to Unsigned_16Bit.
        /// </summary>
        public static DigitalTypes GetDigitalTypes(string type = "Word", string fmt = "Unsigned")
        {
            // Byte is handled by its own if. The following chain only tests the remaining widths,
            // and the already rewritten "_8Bit" matches none of them.
            if (type == "Byte" || type == "Bytes" || type == "8Bit") type = "_8Bit";
            if (type == "Word" || type == "Words" || type == "16Bit") type = "_16Bit";
            else if (type == "DWord" || type == "DWords" || type == "32Bit") type = "_32Bit";
            else if (type == "DDWord" || type == "DDWords" || type == "64Bit") type = "_64Bit";

            type = fmt + type;

            if (Enum.TryParse<DigitalTypes>(type, out DigitalTypes digital)) return digital;

            return DigitalTypes.Unsigned_16Bit;
        }

        /// <summary>
        /// String overload: it maps type and format through GetDigitalTypes and then applies the
        /// DigitalTypes setup.
        /// </summary>
        public static void InitDibMaxAndMin(string type, string format, DigitalInputBox dibMax, DigitalInputBox dibMin, double max, double min, int integerNum, int decimalNum, EventHandler maxValueChange, EventHandler minValueChange)
        {
            InitDibMaxAndMin(GetDigitalTypes(type, format), dibMax, dibMin, max, min, integerNum, decimalNum, maxValueChange, minValueChange);
        }

        /// <summary>
        /// For each box that exists: set its supported type and digit counts, then clamp the
        /// starting value into the box's range with SetDibValue. The handler is wired to fire on
        /// losing focus, on Enter, or on Ctrl+S.
        /// </summary>
        public static void InitDibMaxAndMin(DigitalTypes type, DigitalInputBox dibMax, DigitalInputBox dibMin, double max, double min, int integerNum, int decimalNum, EventHandler maxValueChange, EventHandler minValueChange)
        {
            if (dibMax != null)
            {
                dibMax.SetSupportType(type, integerNum, decimalNum);
                SetDibValue(dibMax, max);

                if (maxValueChange != null)
                {
                    // Removing the LostFocus handler before adding it keeps repeated setups from
                    // attaching it twice.
                    dibMax.LostFocus -= maxValueChange;
                    dibMax.KeyUp -= (sender, e) =>
                    {
                        if ((e.Control && e.KeyCode == Keys.S) || e.KeyCode == Keys.Enter)
                        {
                            maxValueChange?.Invoke(sender, e);
                        }
                    };
                    dibMax.LostFocus += maxValueChange;
                    dibMax.KeyUp += (sender, e) =>
                    {
                        if ((e.Control && e.KeyCode == Keys.S) || e.KeyCode == Keys.Enter)
                        {
                            maxValueChange?.Invoke(sender, e);
                        }
                    };
                }
            }

            if (dibMin != null)
            {
                // The min box is set up the same way as the max box, using the same type and digit
                // counts.
                dibMin.SetSupportType(type, integerNum, decimalNum);
                SetDibValue(dibMin, min);

                if (minValueChange != null)
                {
                    dibMin.LostFocus -= minValueChange;
                    dibMin.KeyUp -= (sender, e) =>
                    {
                        if ((e.Control && e.KeyCode == Keys.S) || e.KeyCode == Keys.Enter)
                        {
                            minValueChange?.Invoke(sender, e);
                        }
                    };
                    dibMin.LostFocus += minValueChange;
                    dibMin.KeyUp += (sender, e) =>
                    {
                        if ((e.Control && e.KeyCode == Keys.S) || e.KeyCode == Keys.Enter)
                        {
                            minValueChange?.Invoke(sender, e);
                        }
                    };
                }
            }
        }
        /// <summary>
        /// True when either the act or the bct spinner differs from its saved value.
        /// </summary>
        public static bool IsActBctChange(decimal oldAct, decimal oldBct, NumericUpDown act, NumericUpDown bct)
        {
            if (act.Value != oldAct || bct.Value != oldBct)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies new digit counts to both boxes and then re-clamps their current numbers into the
        /// new range.
        /// </summary>
        public static void MaxMinWhenIntDecChange(DigitalInputBox dibMax, DigitalInputBox dibMin, int integerNum, int decimalNum)
        {
            if (dibMax != null)
            {
                dibMax.SetMaxAndMin(integerNum, decimalNum);
                //调用SetValue方法，确保在先前输入的整数位数大于现在允许的最大整数位数的情况下，
                //将数值重新设回去允许的最大值。
                SetDibValue(dibMax, dibMax.Number);
            }

            if (dibMin != null)
            {
                // Same re-clamp for the min box, so a value that no longer fits is moved to the
                // nearest limit.
                dibMin.SetMaxAndMin(integerNum, decimalNum);
                SetDibValue(dibMin, dibMin.Number);
            }
        }

        /// <summary>
        /// Both boxes must be non-null. Equal values count as a conflict, so max 10 with min 10 is
        /// rejected.
        /// </summary>
        public static void MaxMinChange(DigitalInputBox dibMax, DigitalInputBox dibMin, bool isMaxChange)
        {
            if (dibMax.Number <= dibMin.Number)
            {
                if (isMaxChange)
                {
                    // Only the box the user just edited is reverted, chosen by isMaxChange, so the
                    // other bound keeps its value.
                    dibMax.Undo();
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入上限无法小于下限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    dibMin.Undo();
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("输入下限无法大于上限"), LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// String overload: it converts type and format through GetDigitalTypes.
        /// </summary>
        public static void MaxMinWhenDatatypeChange(string type, string format, DigitalInputBox dibMax, DigitalInputBox dibMin, int integerNum, int decimalNum)
        {
            MaxMinWhenDatatypeChange(GetDigitalTypes(type, format), dibMax, dibMin, integerNum, decimalNum);
        }

        /// <summary>
        /// Only the supported type and digit counts are changed here; the current numbers are not
        /// re-clamped.
        /// </summary>
        public static void MaxMinWhenDatatypeChange(DigitalTypes type, DigitalInputBox dibMax, DigitalInputBox dibMin, int integerNum, int decimalNum)
        {
            if (dibMax != null)
            {
                dibMax.SetSupportType(type, integerNum, decimalNum);
            }

            if (dibMin != null)
            {
                dibMin.SetSupportType(type, integerNum, decimalNum);
            }
        }

        /// <summary>
        /// Clamps into the box's range before assigning: with MaxValue 255, a value of 300 is
        /// stored as 255.
        /// </summary>
        public static void SetDibValue(DigitalInputBox dib, double value)
        {
            if (value > dib.MaxValue)
            {
                dib.Number = dib.MaxValue;
            }
            else if (value < dib.MinValue)
            {
                dib.Number = dib.MinValue;
            }
            else
            {
                dib.Number = value;
            }
        }

        /// <summary>
        /// When both bounds use variables, copies the data format from the bound just edited to the
        /// other bound and writes it back to that bound's reference.
        /// </summary>
        public static void SameMaxMinVarFormat(bool checkMax, bool checkMin, DataVarIdRef varIdRefMax, DataVarIdRef varIdRefMin, ref DataVarInfo dataVarInfoMax, ref DataVarInfo dataVarInfoMin, bool isMaxChange)
        {
            // Both flags must be set; if either bound is a constant, nothing is synchronised.
            if (checkMax & checkMin)
            {
                if (isMaxChange)
                {
                    if (dataVarInfoMin != null&& varIdRefMin!=null)
                    {
                        dataVarInfoMin.DataFmt = dataVarInfoMax.DataFmt;
                        // A Hex format forces the other variable to at least DWord, using the
                        // numeric order of VarDataTypes; wider types are kept.
                        if (dataVarInfoMax.DataFmt == (short)DigitalFmts.Hex && dataVarInfoMin.DataType < (int)VarDataTypes.DWord)
                        {
                            dataVarInfoMin.DataType = (int)VarDataTypes.DWord;
                        }
                        // The other variable's info is changed in place and then reassigned, so
                        // the reference carries the updated format and type.
                        varIdRefMin.VarInfo = dataVarInfoMin;
                    }
                }
                else
                {
                    if (dataVarInfoMax != null&& varIdRefMax != null)
                    {
                        dataVarInfoMax.DataFmt = dataVarInfoMin.DataFmt;
                        if (dataVarInfoMin.DataFmt == (short)DigitalFmts.Hex && dataVarInfoMax.DataType < (int)VarDataTypes.DWord)
                        {
                            dataVarInfoMax.DataType = (int)VarDataTypes.DWord;
                        }
                        varIdRefMax.VarInfo = dataVarInfoMax;
                    }
                }
            }
        }




        /// <summary>
        /// 限制点输入的位置,保证不越界
        /// </summary>
        /// <param name="p"></param>
        /// <param name="limit"></param>
        public static void LimitRange(ref Point p, int limit)
        {
            // Keeps the point at least limit away from every canvas edge: with width 800 and limit
            // 10, X 3 becomes 10 and X 795 becomes 790. If the canvas is narrower than twice the
            // limit, the right or bottom rule is applied last and wins.
            if (p.X - limit < 0)
            {
                p.X = limit;
            }
            if (p.X + limit > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
            {
                p.X = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - limit;
            }

            if (p.Y - limit < 0)
            {
                p.Y = limit;
            }
            if (p.Y + limit > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
            {
                p.Y = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height - limit;
            }
        }
        /// <summary>
        /// 坐标点是否在范围内
        /// </summary>
        /// <param name="p"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public static bool IsInLimitRange(Point p, int limit)
        {
            // Same margin test as LimitRange without moving the point. Touching the margin
            // exactly, for example X equal to limit, still counts as inside.
            if (p.X - limit < 0 || p.X + limit > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width || p.Y - limit < 0 || p.Y + limit > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 限制矩形范围
        /// </summary>
        /// <param name="rectNeedLimit"></param>
        /// <returns></returns>
        public static Rectangle LimitRectangle(Rectangle rectNeedLimit)
        {
            // Works on a copy, so the caller's rectangle is unchanged. Left and top are clamped to
            // 0 before right and bottom, so a rectangle larger than the canvas ends with a
            // negative coordinate. With width 800, X 750 and Width 100 become X 700.
            Rectangle _rect = new Rectangle(rectNeedLimit.Location, rectNeedLimit.Size);
            if (_rect.X < 0)
            {
                _rect.X = 0;
            }
            if (_rect.Y < 0)
            {
                _rect.Y = 0;
            }
            if (_rect.X + _rect.Width > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width)
            {
                _rect.X = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Width - _rect.Width;
            }
            if (_rect.Y + _rect.Height > HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height)
            {
                _rect.Y = HMIApp.Ins.CurObvitec.ObvitecCore.CanvasConfig.Height - _rect.Height;
            }
            return _rect;
        }

        public static void CheckCodeSys(GeneralAddrPanel dvRead, ComboBox cmbRule, bool isCN = false)
        {
            // Rebinds the rule list to the Chinese or the default code-rule enum. The current text
            // is saved first and restored afterwards because assigning DataSource changes the
            // selection.
            var varInfo = dvRead.GetAddrInfo(false);
            var val = cmbRule.Text;
            if (isCN) cmbRule.DataSource = Enum.GetValues(typeof(CodeRuleCN));
            else cmbRule.DataSource = Enum.GetValues(typeof(CodeRule));
            cmbRule.Text = val;
        }
    }
}
