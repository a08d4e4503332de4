/*
 * Keeps a pair of spin boxes for integer and decimal digit counts in step with a numeric data
 * type, and pushes the resulting digit layout to every attached DigitalInputBox. Changing either
 * spin box re-runs SetNumPart, which caps the integer count so that integer plus decimal digits
 * fit within _maxDigits. A type change arriving through AddrInfo_TypeAndFormatChange or SetNumic
 * recomputes _maxDigits from the format and bit width, clamps both counts and passes the new type
 * to the boxes. _maxDigits and _selectedType are shared state: SetNumic sets them and SetNumPart
 * reads _maxDigits.
 */
using Hmi.BaseTool;
using Hmi.Project.Enums;
using Hmi.UI;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Hmi.Units.Component.BasePanelHandle
{
    public class DigitalControl
    {

        /// <summary>
        /// 整数位
        /// </summary>
        private NumericUpDown _intPart;

        /// <summary>
        /// 小数位
        /// </summary>
        private NumericUpDown _decPart;

        /// <summary>
        /// 数值输入框
        /// </summary>
        private DigitalInputBox[] inputBoxes;

        /// <summary>
        /// 最大位数
        /// </summary>
        private int _maxDigits = 5;

        /// <summary>
        /// 选定的类型
        /// </summary>
        private DigitalTypes _selectedType = DigitalTypes.Signed_16Bit;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="intPart">整数位</param>
        /// <param name="decPart">小数位</param>
        /// <param name="digitalInputs">数字输入框</param>
        public DigitalControl(NumericUpDown intPart, NumericUpDown decPart, params DigitalInputBox[] digitalInputs)
        {
            _intPart = intPart;
            _decPart = decPart;
            this.inputBoxes = digitalInputs;
            // Once subscribed, any later change of either spin box flows back through SetNumPart,
            // including changes made by SetNumic itself.
            BindEvents();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvents()
        {
            // Either spin box may be null, and only the non-null ones are hooked.
            if (_intPart != null)
                _intPart.ValueChanged += Int_ValueChanged;
            if (_decPart != null)
                _decPart.ValueChanged += Dec_ValueChanged;
        }

        /// <summary>
        /// 整数位变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Int_ValueChanged(object sender, EventArgs e)
        {
            SetNumPart();
        }

        /// <summary>
        /// 小数位变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dec_ValueChanged(object sender, EventArgs e)
        {
            SetNumPart();
        }

        /// <summary>
        /// 计算可用的位数
        /// </summary>
        private void SetNumPart()
        {
            // Decimal digits take priority and integers get what remains of _maxDigits. For
            // example, _maxDigits 5 with 6 decimals gives -1, so integers are forced to 1 and
            // decimals are cut back to 4.
            var intAvailable = _maxDigits - (int)_decPart.Value;
            if (intAvailable < 1)
            {
                intAvailable = 1;
                _decPart.Value = _maxDigits - 1;
            }
            _intPart.Maximum = intAvailable;
            _decPart.Maximum = Math.Min(_maxDigits - 1, 15);//双精度小数位最大为15位
            // The counts are read back after the new maxima are applied, and NumericUpDown clamps
            // Value when Maximum drops below it, so the boxes receive the clamped counts.
            int intNum = Convert.ToInt32(_intPart.Value);
            int decNum = Convert.ToInt32(_decPart.Value);
            SetInput(intNum, decNum);

        }

        /// <summary>
        /// 设置数值输入控件的格式
        /// </summary>
        /// <param name="intNum">整数输入框的值</param>
        /// <param name="decNum">小数输入框的值</param>
        private void SetInput(int intNum, int decNum)
        {
            // With no attached boxes there is nothing to update.
            if (inputBoxes == null || inputBoxes.Length == 0) return;
            foreach (DigitalInputBox box in inputBoxes)
            {
                box.SetMaxAndMin(intNum, decNum);
            }
        }

        /// <summary>
        /// Maps the data width to a suffix and appends it to the format name, so a Word yields the
        /// format name followed by "_16Bit". Any other data type gets no suffix.
        /// </summary>
        public void AddrInfo_TypeAndFormatChange(object sender, DataTypeAndFormatChangeEventArgs e)
        {
            StringBuilder strType = new StringBuilder(e.Format.ToString());
            if (e.SelectedDataType == Project.Enums.VarDataTypes.Byte)
                strType.Append("_8Bit");
            else if (e.SelectedDataType == Project.Enums.VarDataTypes.Word)
                strType.Append("_16Bit");
            else if (e.SelectedDataType == Project.Enums.VarDataTypes.DWord)
                strType.Append("_32Bit");
            else if (e.SelectedDataType == Project.Enums.VarDataTypes.DDWord)
                strType.Append("_64Bit");
            SetNumic(strType.ToString());
        }

        /// <param name="selectedType">FormatType值+TypeValue值</param>
        public void SetNumic(string selectedType)
        {
            DigitalTypes selected;
            // Returns early when the string names no DigitalTypes member or the type is unchanged,
            // so repeated events carrying the same type leave the spin boxes alone.
            if (!Enum.TryParse(selectedType, out selected) || this._selectedType == selected) return;
            this._selectedType = selected;
            // The name is split at the underscore into a format part and a width part, so
            // "Signed_16Bit" gives "Signed" and "16Bit". ConvertHelper turns these two parts into
            // the digit limits.
            string[] arr = selectedType.Split('_');
            string formatType = arr[0];
            string typeValue = arr[1];
            bool isHexBCD = formatType == "Hex" || formatType == "BCD";
            _maxDigits = ConvertHelper.NumericLen(formatType, typeValue);
            // Hex and BCD have no decimal part, so the decimal count is cleared before the limits
            // are worked out.
            if (isHexBCD)
                _decPart.Value = 0;
            int intNum = Convert.ToInt32(_intPart.Value);
            int decNum = Math.Min(Convert.ToInt32(_decPart.Value), 15);//双精度浮点数提供最多 15 位小数
            // This follows the same rule as SetNumPart: integers get what the decimals leave, but
            // never fewer than 1. With _maxDigits 5 and 2 decimals, integers are capped at 3.
            int intAvailable = _maxDigits - decNum;
            if (intAvailable < 1)
                intAvailable = 1;
            if (intNum > intAvailable)
            {
                intNum = intAvailable;
            }
            // The decimal count is then limited by the type's own decimal length.
            int decLen = ConvertHelper.DecimalLen(formatType, typeValue, true);
            if (decNum > decLen)
            {
                decNum = decLen;
            }

            // The boxes receive the new type together with the clamped counts before the spin
            // boxes are touched.
            if (inputBoxes != null && inputBoxes.Length > 0)
            {
                for (int i = 0; i < inputBoxes.Length; i++)
                {
                    inputBoxes[i].SetSupportType(this._selectedType, intNum, decNum);
                }
            }
            // The spin boxes are updated last. These assignments can raise ValueChanged, which
            // runs SetNumPart against the new _maxDigits.
            _intPart.Maximum = intAvailable;
            _intPart.Value = intNum;
            _decPart.Maximum = decLen;
            _decPart.Value = decNum;
        }

    }
}
