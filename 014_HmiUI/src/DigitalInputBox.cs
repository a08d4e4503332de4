/*
 * Keeps a numeric value in a text box and shows it as hex, BCD, signed, unsigned or floating-point
 * text, depending on the selected DigitalTypes value. SetSupportType works out a digit-count
 * limit. SetValueLimit then stores the type's max and min in dynamic fields, and NumberToString
 * clamps the stored number to them and rewrites Text. The limit setters normally finish by passing
 * the current number through NumberToString again, and each such call wipes the undo list and
 * records the new text as the current state. Undo and Redo move snapshots between a newest-first
 * list, capped at 20 entries, and a redo stack. They write number and Text directly, so they skip
 * clamping and the history reset.
 */
using Hmi.BaseTool;
using Hmi.Project.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hmi.UI
{
    public partial class DigitalInputBox : TextBox
    {
        #region Public Property
        /// <summary>
        /// Default type; the initial ushort limits and numericLen below match it until
        /// SetSupportType runs.
        /// </summary>
        private DigitalTypes supportType = DigitalTypes.Unsigned_16Bit;

        [Category("数据")]
        [Description("支持输入类型")]
        [Browsable(true)]
        public DigitalTypes SupportType
        {
            get { return supportType; }
            // Setting through the property passes act and bct as -1, so the full-width limits of
            // the type apply.
            set { SetSupportType(value); }
        }

        /// <summary>
        /// The last value set by NumberToString, already clamped; Undo and Redo also write it
        /// directly without clamping.
        /// </summary>
        private double number = 0;

        [Browsable(false)]
        public double Number
        {
            get { return number; }
            // Assigning clamps the value into [MinValue, MaxValue], rewrites Text and clears the
            // undo history, so on Unsigned_16Bit assigning 70000 reads back as 65535.
            set { NumberToString(value); }
        }

        /// <summary>
        /// Holds the limit in the numeric type of the current SupportType (byte, ushort, uint, and
        /// so on, or double), so the comparisons in NumberToString are resolved at runtime against
        /// that type.
        /// </summary>
        private dynamic maxValue = ushort.MaxValue;

        [Browsable(false)]
        public dynamic MaxValue
        {
            get { return maxValue; }
        }

        /// <summary>
        /// Paired with maxValue; for a narrowed signed width it becomes the negated maximum.
        /// </summary>
        private dynamic minValue = ushort.MinValue;

        [Browsable(false)]
        public dynamic MinValue
        {
            get { return minValue; }
        }

        /// <summary>
        /// Maximum digit count for the current type, recomputed by SetSupportType; SetValueLimit
        /// caps requested widths at it.
        /// </summary>
        private int numericLen = 5;

        /// <summary>
        /// Digits after the point used for display; -1 (floats without an explicit bct) lets
        /// NumberToString work out the count itself.
        /// </summary>
        private int decimalNum = 0;
        #endregion

        private System.ComponentModel.IContainer components = null;

        #region Public Mothod
        public DigitalInputBox()
        {
            InitializeComponent();
        }

        public DigitalInputBox(System.ComponentModel.IContainer container)
        {
            // Adding this control to the container makes the container dispose it along with
            // itself.
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        private bool isOnValidate = false;

        /// <summary>
        /// 是否可以进行Undo
        /// </summary>
        [Browsable(false)]
        public Boolean CanUndo
        {
            get { return m_UndoList.Count > 0; }
        }

        /// <summary>
        /// 是否可以进行Redo
        /// </summary>
        [Browsable(false)]
        public Boolean CanRedo
        {
            get { return m_RedoStack.Count > 0; }
        }
        /// <summary>
        /// 该List用于记录所有Undo的信息
        /// </summary>
        private List<UndoRedoInfo> m_UndoList = new List<UndoRedoInfo>();

        /// <summary>
        /// 该Stack用于记录所有Redo的信息
        /// </summary>
        private Stack<UndoRedoInfo> m_RedoStack = new Stack<UndoRedoInfo>();

        /// <summary>
        /// 用于存放当前记录的最后一条Undo信息
        /// 存下一条Info时，将m_LastInfo存到m_UndoList的第0个位置
        /// </summary>
        UndoRedoInfo m_LastInfo = null;

        /// <summary>
        /// 发生Undo或Redo时，由于调用过程中会调用到其他方法
        /// 为了过滤掉Undo与Redo过程中对其他方法的调用
        /// 用该Bool变量进行屏蔽。
        /// </summary>
        Boolean m_IsUndo = false;

        /// <summary>
        /// 允许Undo的最大次数，当Undo的次数超过这一较大值时，从另一端删除Undo记录
        /// 这样确保Undo的次数不会超过这一最大值
        /// </summary>
        int m_MaxUndoRedoSteps = 20;


        /// <summary>
        ///  Undo操作。
        ///  具体操作步骤：
        ///  1.将当前状态存放到RedoStack中
        ///  2.从UndoList中取出第一条Info，作为当前状态，将其重新赋值给Textbox，同时将其放到LastInfo中
        /// </summary>
        public void Undo()
        {
            // Nothing to restore when the history is empty; the redo stack is left untouched.
            if (m_UndoList.Count == 0) return;
            // While this flag is set, SetUndoRedoInfo does nothing, so assigning Text below cannot
            // clear the redo stack or record a new entry.
            m_IsUndo = true;

            // Snapshot of the present state so Redo can return to it; it is taken before anything
            // is overwritten.
            m_RedoStack.Push(new UndoRedoInfo(this.number, this.Text));

            // Index 0 is the most recent entry, because saves and Redo both insert at the front.
            UndoRedoInfo info = m_UndoList[0];
            m_UndoList.RemoveAt(0);
            // Writes the field, not the Number property, so the restored value bypasses clamping
            // and the undo-list reset in NumberToString.
            this.number = info.Number;
            this.Text = info.Text;
            this.SelectionStart = info.CursorLocation;
            this.ScrollToCaret();
            // The restored state becomes the one SetUndoRedoInfo moves into the undo list at the
            // next save.
            m_LastInfo = info;
            m_IsUndo = false;
        }

        /// <summary>
        /// Redo操作步骤：
        /// 1.将当前状态放到UndoList中
        /// 2.判断UndoList.count是否大于最大的undo步数，如果是，remove掉多出的内容。
        /// 3.从redoStack中Pop出一条Info，作为当前状态，将其重新赋值给Textbox
        /// </summary>
        public void Redo()
        {
            if (m_RedoStack.Count == 0) return;
            m_IsUndo = true;

            // The current state goes to the front so a following Undo returns to it; trimming
            // keeps the list within the step limit.
            m_UndoList.Insert(0, new UndoRedoInfo(this.number, this.Text));
            LimitUndoCount();

            UndoRedoInfo info = m_RedoStack.Pop();
            // As in Undo, the fields are written directly, so there is no clamping or history
            // reset.
            this.number = info.Number;
            this.Text = info.Text;
            this.SelectionStart = info.CursorLocation;
            this.ScrollToCaret();

            m_IsUndo = false;
        }

        /// <summary>
        /// 该方法用于确保Undo的步骤不会超过预先设定的最大步数
        /// </summary>
        private void LimitUndoCount()
        {
            // The oldest entries sit at the end: with 21 entries and a limit of 20, index 20 is
            // removed once and the loop stops.
            while (m_UndoList.Count > m_MaxUndoRedoSteps)
            {
                m_UndoList.RemoveAt(m_MaxUndoRedoSteps);
            }
        }

        /// <summary>
        /// 较为重要的方法，用于保存Undo和Redo的信息
        /// 保存的步骤：
        /// 1 若当前不为Undo状态，则清空掉RedoStack
        /// 2 若LastInfo不为空，将其存放到UndoList中
        /// 3 从新记录一个Info，并将其赋值给LastInfo
        /// </summary>
        /// <param name="text"></param>
        /// <param name="number"></param>
        private void SetUndoRedoInfo(String text, double number)
        {
            // Skipped while Undo or Redo is restoring, so their own Text assignments leave the
            // history alone.
            if (!m_IsUndo)
            {
                // A new edit makes any pending redo path invalid.
                m_RedoStack.Clear();
                if (m_LastInfo != null)
                {
                    // The previously current state becomes the newest undo entry, then the list is
                    // trimmed.
                    m_UndoList.Insert(0, m_LastInfo);
                    LimitUndoCount();
                }
                // The state just saved is now the current one; it only enters the undo list at the
                // next save.
                m_LastInfo = new UndoRedoInfo(number, text);
            }
        }

        /// <summary>
        /// act counts the digits before the point and bct the digits after it; -1 means not given.
        /// </summary>
        public void SetSupportType(DigitalTypes type, int act = -1, int bct = -1)
        {
            supportType = type;
            // Enum names are split on '_'; Signed_32Bit gives "Signed" and "32Bit", and both parts
            // go to ConvertHelper.NumericLen.
            string[] arrName = supportType.ToString().Split('_');
            // A name without exactly one underscore changes supportType but leaves the limits,
            // numericLen and Text as they were.
            if (arrName.Length != 2)
                return;

            // numericLen must be set before SetValueLimit, which caps requested widths against it.
            numericLen = ConvertHelper.NumericLen(arrName[0], arrName[1]);
            SetValueLimit(supportType, act, bct);
            // Re-renders the stored number so it is clamped to the new limits and shown in the new
            // format.
            NumberToString(number);
        }

        public void SetMaxAndMin(double max, double min)
        {
            // Casts the given limits to the current type so they compare like the limits
            // SetValueLimit stores; float types keep the doubles, and a type not listed keeps its
            // earlier limits. decimalNum is not changed here.
            switch (supportType)
            {
                case DigitalTypes.Unsigned_8Bit:
                case DigitalTypes.Hex_8Bit:
                case DigitalTypes.BCD_8Bit:
                    maxValue = (byte)max;
                    minValue = (byte)min;
                    break;
                case DigitalTypes.Unsigned_16Bit:
                case DigitalTypes.Hex_16Bit:
                case DigitalTypes.BCD_16Bit:
                    maxValue = (ushort)max;
                    minValue = (ushort)min;
                    break;
                case DigitalTypes.Unsigned_32Bit:
                case DigitalTypes.Hex_32Bit:
                case DigitalTypes.BCD_32Bit:
                    maxValue = (uint)max;
                    minValue = (uint)min;
                    break;
                case DigitalTypes.Unsigned_64Bit:
                case DigitalTypes.Hex_64Bit:
                case DigitalTypes.BCD_64Bit:
                    maxValue = (ulong)max;
                    minValue = (ulong)min;
                    break;
                case DigitalTypes.Signed_8Bit:
                    maxValue = (sbyte)max;
                    minValue = (sbyte)min;
                    break;
                case DigitalTypes.Signed_16Bit:
                    maxValue = (short)max;
                    minValue = (short)min;
                    break;
                case DigitalTypes.Signed_32Bit:
                    maxValue = (int)max;
                    minValue = (int)min;
                    break;
                case DigitalTypes.Signed_64Bit:
                    maxValue = (long)max;
                    minValue = (long)min;
                    break;
                case DigitalTypes.Float_32Bit:
                case DigitalTypes.Float_64Bit:
                    maxValue = max;
                    minValue = min;
                    break;
            }
            // Applies the clamping again, so after lowering the max to 100 a stored 150 becomes
            // 100.
            NumberToString(number);
        }

        public void SetMaxAndMin(int act, int bct)
        {
            // Reuses the digit-width path with the current type; numericLen is not recomputed
            // here.
            SetValueLimit(supportType, act, bct);
            NumberToString(number);
        }

        /// <summary>
        /// 设置数值范围
        /// </summary>
        private void SetValueLimit(DigitalTypes type, int act, int bct)
        {
            // An explicit bct fixes the number of decimals; otherwise floats get -1 (automatic)
            // and integer types get 0.
            if (bct >= 0)
            {
                decimalNum = bct;
            }
            else
            {
                if (type == DigitalTypes.Float_32Bit || type == DigitalTypes.Float_64Bit)
                    decimalNum = -1;
                else
                    decimalNum = 0;
            }

            // act and bct only narrow the width together: with numericLen 5, act 3 and bct 1 give
            // 4, while an act outside 1..numericLen or a negative bct falls back to numericLen.
            // The check below caps a sum such as act 5 plus bct 2 (7) at 5.
            int numLen = act >= 1 && act <= numericLen && bct >= 0 ? act + bct : numericLen;

            if (numLen > numericLen)
            {
                numLen = numericLen;
            }

            switch (type)
            {
                // BCD maxima are numLen nines read as hex, so numLen 2 gives 0x99 (153), which
                // NumberToString shows as "99". When those nines overflow the type, a fixed count
                // of nines is parsed as hex instead.
                case DigitalTypes.BCD_8Bit:
                    byte ub;
                    if (byte.TryParse(new string('9', numLen), System.Globalization.NumberStyles.HexNumber, null, out ub))
                        maxValue = ub;
                    else
                        maxValue = int.Parse(new string('9', 2), System.Globalization.NumberStyles.HexNumber);
                    minValue = (byte)0;
                    break;
                case DigitalTypes.BCD_16Bit:
                    ushort us;
                    if (ushort.TryParse(new string('9', numLen), System.Globalization.NumberStyles.HexNumber, null, out us))
                        maxValue = us;
                    else
                        maxValue = int.Parse(new string('9', 4), System.Globalization.NumberStyles.HexNumber);
                    minValue = (ushort)0;
                    break;
                case DigitalTypes.BCD_32Bit:
                    uint ui;
                    if (uint.TryParse(new string('9', numLen), System.Globalization.NumberStyles.HexNumber, null, out ui))
                        maxValue = ui;
                    else
                        maxValue = int.Parse(new string('9', 8), System.Globalization.NumberStyles.HexNumber);
                    minValue = (uint)0;
                    break;
                case DigitalTypes.BCD_64Bit:
                    ulong ul;
                    // At full width (numLen equal to numericLen) parsing is skipped and the BCD
                    // constant is used.
                    if (numLen < numericLen && ulong.TryParse(new string('9', numLen), System.Globalization.NumberStyles.HexNumber, null, out ul))
                        maxValue = ul;
                    else
                        maxValue = ConstValueBase.BCDMaxValue;
                    minValue = (ulong)0;
                    break;
                case DigitalTypes.Hex_8Bit:
                    byte hb;
                    // Hex maxima are numLen F digits, so numLen 2 gives 0xFF (255); if that
                    // overflows the type, the type's own maximum is used.
                    if (byte.TryParse(new string('F', numLen), System.Globalization.NumberStyles.HexNumber, null, out hb))
                        maxValue = hb;
                    else
                        maxValue = (byte)0xFF;
                    minValue = (byte)0;
                    break;
                case DigitalTypes.Hex_16Bit:
                    ushort hus;
                    if (ushort.TryParse(new string('F', numLen), System.Globalization.NumberStyles.HexNumber, null, out hus))
                        maxValue = hus;
                    else
                        maxValue = (ushort)0xFFFF;
                    minValue = (ushort)0;
                    break;
                case DigitalTypes.Hex_32Bit:
                    uint hui;
                    if (uint.TryParse(new string('F', numLen), System.Globalization.NumberStyles.HexNumber, null, out hui))
                        maxValue = hui;
                    else
                        maxValue = uint.MaxValue;
                    minValue = (uint)0;
                    break;
                case DigitalTypes.Hex_64Bit:
                    ulong hul;
                    // As with BCD_64Bit, only a narrower width is parsed; full width takes the
                    // HEXMaxValue constant.
                    if (numLen < numericLen && ulong.TryParse(new string('F', numLen), System.Globalization.NumberStyles.HexNumber, null, out hul))
                        maxValue = hul;
                    else
                        maxValue = ConstValueBase.HEXMaxValue;
                    minValue = (ulong)0;
                    break;
                case DigitalTypes.Signed_8Bit:
                    // A narrower width gives a symmetric range of decimal nines, so numLen 3 gives
                    // 999 and -999; full width takes the type's own range.
                    if (numLen < numericLen)
                    {
                        maxValue = (sbyte.Parse(new string('9', numLen)));
                        minValue = -1 * maxValue;
                    }
                    else
                    {
                        maxValue = (sbyte)127;
                        minValue = (sbyte)(-128);
                    }
                    break;
                case DigitalTypes.Signed_16Bit:
                    if (numLen < numericLen)
                    {
                        maxValue = (short.Parse(new string('9', numLen)));
                        minValue = -1 * maxValue;
                    }
                    else
                    {
                        maxValue = (short)32767;
                        minValue = (short)(-32768);
                    }
                    break;
                case DigitalTypes.Signed_32Bit:
                    if (numLen < numericLen)
                    {
                        maxValue = (int.Parse(new string('9', numLen)));
                        minValue = -1 * maxValue;
                    }
                    else
                    {
                        maxValue = int.MaxValue;
                        minValue = int.MinValue;
                    }
                    break;
                case DigitalTypes.Signed_64Bit:
                    if (numLen < numericLen)
                    {
                        maxValue = (long.Parse(new string('9', numLen)));
                        minValue = -1 * maxValue;
                    }
                    else
                    {
                        maxValue = ConstValueBase.SignedMaxValue;
                        minValue = ConstValueBase.SignedMinValue;
                    }
                    break;
                case DigitalTypes.Unsigned_8Bit:
                    // Unsigned limits are decimal: numLen 4 gives 9999 read as a plain decimal number,
                    // not as hexadecimal.
                    if (numLen < numericLen)
                        maxValue = byte.Parse(new string('9', numLen));
                    else
                        maxValue = (byte)0xFF;
                    minValue = (byte)0;
                    break;
                case DigitalTypes.Unsigned_16Bit:
                    if (numLen < numericLen)
                        maxValue = ushort.Parse(new string('9', numLen));
                    else
                        maxValue = (ushort)0xFFFF;
                    minValue = (ushort)0;
                    break;
                case DigitalTypes.Unsigned_32Bit:
                    if (numLen < numericLen)
                        maxValue = uint.Parse(new string('9', numLen));
                    else
                        maxValue = uint.MaxValue;
                    minValue = (uint)0;
                    break;
                case DigitalTypes.Unsigned_64Bit:
                    if (numLen < numericLen)
                        maxValue = ulong.Parse(new string('9', numLen));
                    else
                        maxValue = ConstValueBase.UnsignedMaxValue;
                    minValue = (ulong)0;
                    break;
                case DigitalTypes.Float_32Bit:
                    // Floats size their range from act and bct directly rather than from numLen:
                    // act 3 and bct 2 build "999.99", giving -999.99 to 999.99.
                    if (act > 0 && bct >= 0)
                    {
                        string number = new string('9', act);
                        if (bct > 0)
                        {
                            if (bct > 9) bct = 9; // 小数点后位数最大支持到9位
                            number += "." + new string('9', bct);
                        }
                        maxValue = MathHelper.ConvertoDouble(number);
                        minValue = maxValue * -1;
                    }
                    else
                    {
                        // Without a width, the range comes from the float constants.
                        maxValue = ConstValueBase.FloatMaxValue;
                        minValue = ConstValueBase.FloatMinValue;
                    }
                    break;
                case DigitalTypes.Float_64Bit:
                    // Built the same way as Float_32Bit but allows up to 15 decimals; without a
                    // width the full double range applies.
                    if (act > 0 && bct >= 0)
                    {
                        string number = new string('9', act);
                        if (bct > 0)
                        {
                            if (bct > 15) bct = 15; // 小数点后位数最大支持到15位，超过15位，number变成科学计数法
                            number += "." + new string('9', bct);
                        }
                        maxValue = MathHelper.ConvertoDouble(number);
                        minValue = maxValue * -1;
                    }
                    else
                    {
                        maxValue = double.MaxValue;
                        minValue = double.MinValue;
                    }
                    break;
            }
        }

        /// <summary>
        /// 数字转换为字符
        /// </summary>
        private void NumberToString(double value)
        {
            // Clamps against the dynamic limits: with limits 0 and 255, 300 becomes 255 and -5
            // becomes 0. The result is stored in number before formatting.
            number = (double)(value < minValue ? minValue : (value > maxValue ? maxValue : value));

            switch (supportType)
            {
                case DigitalTypes.BCD_8Bit:
                case DigitalTypes.BCD_16Bit:
                case DigitalTypes.BCD_32Bit:
                case DigitalTypes.BCD_64Bit:
                    // BCD types are stored as hex whose digits are read as decimal; any A–F digit
                    // means the value can't be written that way, so it is shown as '*' of the same
                    // length.
                    Text = ((ulong)number).ToString("X");
                    if (System.Text.RegularExpressions.Regex.IsMatch(Text, "([A-F])"))
                    {
                        Text = new string('*', Text.Length);
                    }
                    break;
                case DigitalTypes.Hex_8Bit:
                case DigitalTypes.Hex_16Bit:
                case DigitalTypes.Hex_32Bit:
                case DigitalTypes.Hex_64Bit:
                    // Uppercase hex with no prefix, so 255 gives "FF"; the ulong cast drops any
                    // fraction.
                    Text = ((ulong)number).ToString("X");
                    break;
                case DigitalTypes.Signed_8Bit:
                case DigitalTypes.Signed_16Bit:
                case DigitalTypes.Signed_32Bit:
                case DigitalTypes.Signed_64Bit:
                    // The (long) cast truncates toward zero, so only positive fractions are
                    // rounded here. 2.6 becomes 3, while -2.6 skips this step and is shown as -2
                    // after the cast below. Math.Round rounds halves to even, so 2.5 gives 2.
                    if (number > (long)number)
                    {
                        number = Math.Round(number, 0);
                    }
                    this.Text = ConvertHelper.StringFormat((long)number, decimalNum);
                    break;
                case DigitalTypes.Unsigned_8Bit:
                case DigitalTypes.Unsigned_16Bit:
                case DigitalTypes.Unsigned_32Bit:
                case DigitalTypes.Unsigned_64Bit:
                    // Uses the same rounding test as the signed case; the value is then converted
                    // to ulong and formatted with decimalNum.
                    if (number > (long)number)
                    {
                        number = Math.Round(number, 0);
                    }
                    this.Text = ConvertHelper.StringFormat((ulong)number, decimalNum);
                    break;
                case DigitalTypes.Float_32Bit:
                case DigitalTypes.Float_64Bit:
                    // Finds the fewest decimals (0 to 14) that make number whole, testing the
                    // scaled value as a decimal. For 12.25, i=0 gives 12.25, i=1 gives 122.5 and
                    // i=2 gives 1225, so i is 2. The loop also stops once the scaled value reaches
                    // long.MaxValue; if neither happens, i ends at 15.
                    int i = 0;
                    for (; i < 15; i++)
                    {
                        if (Math.Abs(number * Math.Pow(10, i)) >= long.MaxValue)
                        {
                            break;
                        }
                        decimal dnum = Convert.ToDecimal(number) * Convert.ToDecimal(Math.Pow(10, i));
                        if (dnum == (long)dnum)
                        {
                            break;
                        }
                    }

                    // An explicit decimal count from SetValueLimit overrides the detected one.
                    if (decimalNum >= 0)
                    {
                        i = decimalNum;
                    }

                    this.Text = MathHelper.ToDoubleString(number, i);
                    break;
                default:
                    // Reached only by a type not listed above.
                    this.Text = number.ToString();
                    break;
            }
            // Every value written through here, including re-renders after a limit change,
            // discards the undo history. SetUndoRedoInfo then makes the new text the current state
            // and, unless an undo is running, also clears the redo stack.
            this.m_UndoList.Clear();
            if (m_LastInfo != null)
            {
                m_LastInfo = null;
            }

            SetUndoRedoInfo(this.Text, this.number);
            return;
        }

        /// <summary>
        /// 字符转换为数字
        /// </summary>
        private double StringToNumber(string text)
        {
            double value = 0;
            // Null or empty text reads as 0.
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            switch (supportType)
            {
                // BCD text is parsed as hex, the inverse of NumberToString, so "99" gives 153;
                // text that is not hex or overflows the width, such as "1FF" for 8 bits, leaves 0.
                case DigitalTypes.BCD_8Bit:
                case DigitalTypes.Hex_8Bit:
                    byte ui1;
                    if (byte.TryParse(text, System.Globalization.NumberStyles.HexNumber, null, out ui1))
                    {
                        value = ui1;
                    }
                    break;
                case DigitalTypes.BCD_16Bit:
                case DigitalTypes.Hex_16Bit:
                    ushort ui2;
                    if (ushort.TryParse(text, System.Globalization.NumberStyles.HexNumber, null, out ui2))
                    {
                        value = ui2;
                    }
                    break;
                case DigitalTypes.BCD_32Bit:
                case DigitalTypes.Hex_32Bit:
                    uint ui4;
                    if (uint.TryParse(text, System.Globalization.NumberStyles.HexNumber, null, out ui4))
                    {
                        value = ui4;
                    }
                    break;
                case DigitalTypes.BCD_64Bit:
                case DigitalTypes.Hex_64Bit:
                    ulong ui8;
                    if (ulong.TryParse(text, System.Globalization.NumberStyles.HexNumber, null, out ui8))
                    {
                        value = ui8;
                    }
                    break;
                case DigitalTypes.Float_32Bit:
                    // Text without a point is parsed as it stands; with a point, the number of
                    // typed decimals sets the rounding, so "3.14159" (length 7, point at index 1)
                    // rounds to 5 places. Text that cannot be parsed gives 0.
                    int pointIndex32 = text.IndexOf('.');
                    if (pointIndex32 == -1)
                    {
                        double n32;
                        if (double.TryParse(text, out n32))
                            value = n32;
                        break;
                    }
                    int decimals32 = text.Length - (pointIndex32 + 1);
                    if (decimals32 > 8) decimals32 = 8; // 使用64位取值，整数+小数+小数点不能超过 8 位
                    double d32;
                    if (double.TryParse(text, out d32))
                        value = Math.Round(d32, decimals32);
                    else
                        value = 0;
                    break;
                case DigitalTypes.Float_64Bit:
                    int pointIndex64 = text.IndexOf('.');
                    // Same steps as Float_32Bit, with up to 15 decimals kept.
                    if (pointIndex64 == -1)
                    {
                        double n64;
                        if (double.TryParse(text, out n64))
                            value = n64;
                        break;
                    }
                    int decimals64 = text.Length - pointIndex64 - 1;
                    if (decimals64 > 15) decimals64 = 15;  // 使用64位取值，整数+小数（小数点后最多 15 位） 不能超过 15 位
                    double d64;
                    if (double.TryParse(text, out d64))
                        value = Math.Round(d64, decimals64);
                    else
                        value = 0;
                    break;
                default:
                    if (string.IsNullOrEmpty(text))
                        value = 0;
                    else
                    {
                        // Integer types drop every '.' before parsing, so "12.5" reads as 125;
                        // text that still fails to parse leaves 0.
                        if (double.TryParse(text.Replace(".", ""), out double doubleValue))
                            value = doubleValue;
                    }
                    break;
            }
            return value;
        }
    }
}
