/*
 * Text box for a device register address that keeps the text within a range and digit format taken
 * from the register. InitRegAndType, and later SetDataType, set minAddress, maxAddress,
 * addressBase and addrFormat; the maximum is narrowed so that a multi-unit value still fits. Until
 * then the range is 0 to 9999 in four decimal digits. FormattedAddress and ConvertedAddress
 * translate between the long address and its text using those settings. ValidateInputAddress
 * checks edits on mouse leave, Enter or Ctrl+S, and focus loss; it either accepts the text into
 * address and prevAddr or shows a message and restores prevAddr.
 */
using Hmi.BaseTool;
using Hmi.Project.Modules;
using Hmi.Project.Modules.FormDisplayUnit;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Hmi.UI.UI.CustomControls
{
    public class RegisterAddressBox : TextBox
    {
        private IContainer components = null;

        public RegisterAddressBox()
        {
            InitializeComponent();
        }

        public RegisterAddressBox(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// 当前输入的地址
        /// </summary>
        long address = 0;
        /// <summary>
        /// 当前寄存器
        /// </summary>
        OuterDeviceRegInfo reg = null;
        /// <summary>
        /// 当前寄存器的数据类型
        /// </summary>
        string dataType;
        /// <summary>
        /// 当前输入的产允许输入的最大地址
        /// </summary>
        long maxAddress = 9999;//最大值               
        /// <summary>
        /// 当前输入的产允许输入的最小地址
        /// </summary>
        int minAddress = 0;//最小值
        /// <summary>
        /// 地址基数
        /// </summary>
        int addressBase = 0;
        /// <summary>
        /// 地址位数
        /// </summary>
        string addrFormat = "DDDD";
        /// <summary>
        /// 校验地址之前一次的有效地址
        /// </summary>
        string prevAddr;
        /// <summary>
        /// 是否校验完成
        /// </summary>
        bool verifyFinished = true;
        /// <summary>
        /// 当前输入的地址
        /// </summary>
        [Browsable(false)]
        public long Address
        {
            get
            {
                return address;
            }
            set
            {
                // Setting the address also sets prevAddr to the new text, so the focus and key
                // handlers see no edit; the value is not checked against the range.
                Text = FormattedAddress(value);
                prevAddr = Text;
                address = value;
            }
        }

        public long MaxAddress
        {
            get
            {
                return maxAddress;
            }
        }


        public string MaxAddrShown
        {
            get
            {
                return FormattedAddress(maxAddress);
            }
        }

        public string MinAddrShown
        {
            get
            {
                return FormattedAddress(minAddress);
            }
        }

        /// <summary>
        /// 初始化设定参数
        /// </summary>
        /// <param name="reg">地址</param>
        /// <param name="dataType">IO类型</param>
        /// <param name="count">地址所在区间位数</param>
        public void InitRegAndType(OuterDeviceRegInfo reg, int dataType, int count=1, PrjDev prjDev=null)
        {
            // A null register leaves all earlier settings in place.
            if (reg == null) return;
            this.reg = reg;
            this.dataType = reg.DataType;
            maxAddress = reg.GetAddrMax(true);
            minAddress = reg.MinAddr;

            // A communication function's address base can only raise the minimum, never lower it.
            if(prjDev != null && prjDev.CommParam?.seniorSetPara?.AdvanceSetUp != null)
            {
                if(prjDev.CommParam.seniorSetPara.AdvanceSetUp.ContainsKey("CommFunction"))
                {
                    var commFunc = (Hmi.Project.Modules.Units.CommunicationUnit.CommFunction)prjDev.CommParam.seniorSetPara.AdvanceSetUp["CommFunction"];
                    if(commFunc.AddrBases > minAddress)
                    {
                        minAddress = commFunc.AddrBases;
                    }
                }
            }

            Hmi.Project.Enums.VarDataTypes oriType;
            // When the register's type name does not parse, the maximum stays as the register
            // gives it.
            if (Enum.TryParse(reg.DataType, out oriType))
            {
                // Values above 32 are divided by 32, so 64 becomes 2 before the type checks below.
                if (dataType > 32)
                {
                    dataType /= 32;
                }
                // For a bit register read as a wider type, the maximum drops so the last value's
                // bits stay in range. As Word with count 1 it drops by 15, so a maximum of 1023
                // becomes 1008, and 1008 to 1023 are the 16 bits. Types outside the four cases
                // leave the maximum unchanged.
                if (oriType == Hmi.Project.Enums.VarDataTypes.Bit && dataType != 1)
                {
                    switch ((Hmi.Project.Enums.VarDataTypes)dataType)
                    {
                        case Hmi.Project.Enums.VarDataTypes.Byte:
                            maxAddress -= 8 * count - 1;
                            break;
                        case Hmi.Project.Enums.VarDataTypes.Word:
                            maxAddress -= 16 * count - 1;
                            break;
                        case Hmi.Project.Enums.VarDataTypes.DWord:
                            maxAddress -= 32 * count - 1;
                            break;
                        case Hmi.Project.Enums.VarDataTypes.DDWord:
                            maxAddress -= 64 * count - 1;
                            break;
                    }
                }
                else
                {
                    // Otherwise the cut is the number of register units per value, times count,
                    // less one: if dataType's value is twice oriType's and count is 1, the maximum
                    // drops by 1.
                    int typeCount = dataType / (int)oriType;
                    if (typeCount > 0)
                    {
                        maxAddress -= typeCount * count - 1;
                    }
                }
            }

            addressBase = reg.AddrBaseNum;

            // With a radix base, the register's format is kept and only its length limits the
            // text.
            if (addressBase > 0)
            {
                addrFormat = reg.Format;
            }
            else
            {
                var c = reg.Format.Distinct();
                // A format of mixed letters is kept as given. A format of one repeated letter is
                // replaced by as many 'D's as the maximum has decimal digits, so a maximum of
                // 65535 gives "DDDDD".
                if (c.Count() > 1)
                {
                    addrFormat = reg.Format;
                }
                else
                {
                    int length = maxAddress.ToString().Length;
                    addrFormat = new string('D', length);
                }
            }
            // The current address is clamped to the new range before being shown. prevAddr is not
            // updated, so the shown text counts as an edit until it is validated.
            if (address < minAddress)
                address = minAddress;
            else if (address > maxAddress)
                address = maxAddress;
            Text = FormattedAddress(address);
        }

        /// <summary>
        /// 在寄存器地址地址情况下修改数据类型参数
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="count"></param>
        public void SetDataType(int dataType, int count=1, bool getMaxBySet=true)
        {
            // As in InitRegAndType the bit-register cut spans count values; unlike it, the minimum
            // is left as it was.
            if (reg == null) return;
            // The maximum is recomputed from the register on each call, so cuts from earlier calls
            // do not add up.
            maxAddress = reg.GetAddrMax(getMaxBySet);

   
            Hmi.Project.Enums.VarDataTypes oriType;
            // this.dataType is the register's type name stored by InitRegAndType, not the dataType
            // parameter.
            if(Enum.TryParse(this.dataType,out oriType))
            {
                if (dataType > 32)
                {
                    dataType /= 32;
                }
                if (oriType == Hmi.Project.Enums.VarDataTypes.Bit && dataType != 1)
                {
                    switch ((Hmi.Project.Enums.VarDataTypes)dataType)
                    {
                        case Hmi.Project.Enums.VarDataTypes.Byte:
                            maxAddress -= 8 * count - 1;
                            break;
                        case Hmi.Project.Enums.VarDataTypes.Word:
                            maxAddress -= 16 * count - 1;
                            break;
                        case Hmi.Project.Enums.VarDataTypes.DWord:
                            maxAddress -= 32 * count - 1;
                            break;
                        case Hmi.Project.Enums.VarDataTypes.DDWord:
                            maxAddress -= 64 * count - 1;
                            break;                        
                    }
                }
                else
                {
                    // As in InitRegAndType, a type smaller than the register gives zero and no change.
                    int typeCount = dataType / (int)oriType;
                    if (typeCount > 0)
                    {
                        maxAddress -= typeCount * count - 1;
                    }
                }

            }
            if (address < minAddress)
                address = minAddress;
            else if (address > maxAddress)
                address = maxAddress;                       
            Text = FormattedAddress(address);
        }

        /// <summary>
        /// 将地址按照输入地址的格式转换
        /// </summary>
        /// <param name="address">原地址</param>
        /// <returns></returns>
        private string FormattedAddress(long address)
        {
            // An empty format yields empty text.
            if (string.IsNullOrEmpty(addrFormat)) return string.Empty;
            string formatted = string.Empty;
            var ary = Enumerable.Reverse(addrFormat.ToCharArray());
            // addressBase 1 writes the whole number in octal, and any other positive base writes
            // it in hexadecimal, so 255 with base 2 shows "FF" after upper-casing.
            if (addressBase > 0)
            {
                formatted = Convert.ToString(address, addressBase == 1 ? 8 : 16);
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                // Format letters are taken from the right, each giving one digit in its own radix.
                // The loop stops once the remaining value is zero, so there are no leading zeros,
                // but zero itself gives "0". With "DDH" and 35, H gives 3 and leaves 2, then D
                // gives 2 and leaves 0, so the result is "23". No more digits are produced than
                // the format has letters.
                foreach (var c in ary)
                {
                    switch (c)
                    {
                        case 'H':
                            sb.Insert(0, Convert.ToString(address % 16, 16));
                            address = address / 16;
                            break;
                        case 'D':
                            sb.Insert(0, Convert.ToString(address % 10));
                            address = address / 10;
                            break;
                        case 'O':
                            sb.Insert(0, Convert.ToString(address % 8, 8));
                            address = address / 8;
                            break;
                    }
                    if (address == 0)
                    {
                        break;
                    }
                }
                formatted = sb.ToString();
            }
            return formatted.ToUpper();
        }

        /// <summary>
        /// 将地址按照地址最大值位数和基数转换为long
        /// </summary>
        /// <param name="text">输入字符串</param>
        /// <returns></returns>
        long ConvertedAddress(string text)
        {
            // Returns -1 for empty input or for text longer than the format; -1 then fails the
            // range check in ValidateInputAddress when minAddress is not negative.
            if (string.IsNullOrEmpty(addrFormat) || string.IsNullOrEmpty(text)) return -1;
            long converted = 0;
            var c = addrFormat.ToCharArray();
            if (text.Length > c.Length) return -1;
            if (addressBase > 0)
            {
                // Convert.ToInt32 throws on characters outside the radix; ValidateInputAddress
                // checks the characters first for bases 1 and 2.
                converted = Convert.ToInt32(text, addressBase == 1 ? 8 : 16);
            }
            else
            {
                // Text is aligned to the rightmost format letters, and each digit is read in its
                // letter's radix. "23" with "DDH" reads 2 at the D, then 2*16+3 = 35 at the H,
                // which reverses FormattedAddress.
                for (int i = 0, j = c.Length - text.Length; j < c.Length; j++, i++)
                {
                    if (i >= text.Length)
                    {
                        break;
                    }
                    switch (c[j])
                    {
                        case 'H':
                            int h = Convert.ToInt32(text[i].ToString(), 16);
                            converted = converted * 16 + h;
                            break;
                        case 'D':
                            int d = Convert.ToInt32(text[i].ToString(), 10);
                            converted = converted * 10 + d;
                            break;
                        case 'O':
                            int o = Convert.ToInt32(text[i].ToString(), 8);
                            converted = converted * 8 + o;
                            break;
                    }
                }
            }

            return converted;
        }

        /// <summary>
        /// 地址校验是否有效，失效自动恢复
        /// </summary>
        private void ValidateInputAddress()
        {
            // While this is false, the handlers below skip validation, including for events raised
            // by the message boxes or by Text changes made here.
            verifyFinished = false;
            if (!string.IsNullOrEmpty(Text))
            {
                // Leading zeros are stripped and empty text becomes "0", so "0042" is checked as
                // "42" and "000" as "0".
                Text = Regex.Replace(Text, @"^0*", "");
            }
            if(string.IsNullOrEmpty(Text))
            {
                Text = Text.Insert(0, "0");
            }
            // && binds tighter than ||, so octal digits are required for base 1 and hex digits for
            // base 2; other bases skip this test. A failed test shows the message and falls
            // through to restore prevAddr at the end.
            if (addressBase == 1 && !Regex.IsMatch(Text, @"^[0-7]+$") || 
                addressBase == 2 && !Regex.IsMatch(Text, @"^[A-Fa-f0-9]+$"))
            {
                 System.Windows.Forms.MessageBox.Show(
                 $"{LanguageHelper.Ins.GetValueFromText("输入地址格式错误")}\r\n{LanguageHelper.Ins.GetValueFromText("寄存器范围")}: [{this.MinAddrShown} - {this.MaxAddrShown}]",
                 LanguageHelper.Ins.GetValueFromText("提示"),
                 System.Windows.Forms.MessageBoxButtons.OK,
                 System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                if(addressBase == 0)
                {
                    // Letter formats are checked character by character from the right. A parse
                    // that throws means a digit outside its position's radix, for example "2G"
                    // against "DDH", and the text reverts. The parsed values are discarded.
                    var separators = Enumerable.Reverse(addrFormat.ToCharArray());
                    // Text longer than the format is rejected before any digit is looked at.
                    if (Text.Length > separators.Count())
                    {
                        System.Windows.Forms.MessageBox.Show(
                        $"{LanguageHelper.Ins.GetValueFromText("输入地址格式错误")}\r\n{LanguageHelper.Ins.GetValueFromText("寄存器地址范围")}: [{this.MinAddrShown} - {this.MaxAddrShown}]",
                        LanguageHelper.Ins.GetValueFromText("提示"),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                        Text = prevAddr;
                        verifyFinished = true;
                        return;
                    }
                    try
                    {
                        int i = Text.Length;
                        foreach (var c in separators)
                        {
                            if (i < 1)
                            {
                                break;
                            }
                            switch (c)
                            {
                                case 'H':
                                    Convert.ToInt32(Text[--i].ToString(), 16);
                                    break;
                                case 'D':
                                    Convert.ToInt32(Text[--i].ToString());
                                    break;
                                case 'O':
                                    Convert.ToInt32(Text[--i].ToString(), 8);
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        System.Windows.Forms.MessageBox.Show(
                        $"{LanguageHelper.Ins.GetValueFromText("输入地址格式错误")}\r\n{LanguageHelper.Ins.GetValueFromText("寄存器地址范围")}: [{this.MinAddrShown} - {this.MaxAddrShown}]",
                        LanguageHelper.Ins.GetValueFromText("提示"),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                        Text = prevAddr;
                        verifyFinished = true;
                        return;
                    }
                }
                this.SelectionStart = Text.Length;
                // On success the stripped text is kept, so "0042" is left as "42". With a range of
                // 0 to 1008, "1020" is refused and prevAddr is restored.
                long inputAddress = ConvertedAddress(Text);

                if (inputAddress<minAddress || inputAddress>maxAddress)
                {
                    System.Windows.Forms.MessageBox.Show(
                        $"{LanguageHelper.Ins.GetValueFromText("寄存器地址范围")}: [{this.MinAddrShown} - {this.MaxAddrShown}]",
                        LanguageHelper.Ins.GetValueFromText("提示"),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                    Text = prevAddr;
                }
                else
                {
                    prevAddr = Text;
                    address = inputAddress;
                }
                verifyFinished = true;
                return;
            }
            Text = prevAddr;
            verifyFinished = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Validates only when the text differs from the last accepted value and no check is in
            // progress.
            if (!string.IsNullOrEmpty(Text) && Text != prevAddr && verifyFinished)
            {
                ValidateInputAddress();
                base.OnMouseLeave(e);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The key test reads as (Ctrl and S) or Enter; other keys go straight to the base
            // handler.
            if (!string.IsNullOrEmpty(Text) && Text != prevAddr && verifyFinished && ( e.Control && e.KeyCode == Keys.S || e.KeyCode == Keys.Return))
            {
                ValidateInputAddress();
            }
            base.OnKeyDown(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Clearing the box and leaving it restores the last accepted text, or "0" if there is
            // none, so no message appears when that equals prevAddr.
            if (string.IsNullOrEmpty(Text))
            {
                if (string.IsNullOrEmpty(prevAddr)) Text = "0";
                else Text = prevAddr;

            }
            if (Text != prevAddr && verifyFinished)
            {
                ValidateInputAddress();
            }
            base.OnLostFocus(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
