/*
 * The numeric validation state. When the Verfity choice is Number, it hooks the input TextBox's
 * LostFocus; for any other choice it hands over to a VerityPwd state and calls SetEvent again. On
 * LostFocus, text that StringHelper.IsDigital rejects is replaced by "0". Digital text is clamped
 * to XJInput's XJMinValue..XJMaxValue when XJVerifyMax is set.
 */
using Hmi.BaseTool;
using System;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class VerifyNumber : PatternState, IVerify
    {
        SetVerityState setState;
        public VerifyNumber() { }
        public override void SetVerityPattern(SetVerityState setState)
        {
            // The holder is kept so the LostFocus handler can read XJInput later.
            this.setState = setState;
            if (setState.VerfityInput == Verfity.Number)
            {
                (setState.InputBox as TextBox).LostFocus += TextInput_Changed;
            }
            else
            {
                setState.SetState(new VerityPwd());
                setState.SetEvent();
            }
        }

        public void TextInput_Changed(object sender, EventArgs e)
        {
            TextBox sd = sender as TextBox;
            //检测是否为数字
            if (!StringHelper.IsDigital(sd.Text))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("只能输入数字"), LanguageHelper.Ins.GetValueFromText("温馨提示"));
                // Non-digital text becomes "0" regardless of the XJInput range.
                sd.Text = "0";

            }
            else
            {
                if (setState.InputUser != null && setState.InputUser.XJVerifyMax)
                {
                    // Text is parsed as Decimal for the comparison; e.g. with minimum 0 and
                    // maximum 10, "15" becomes "10" and "-3" becomes "0".
                    if (Decimal.Parse(sd.Text) < setState.InputUser.XJMinValue)
                    {
                        sd.Text = setState.InputUser.XJMinValue.ToString();
                    }
                    else if (Decimal.Parse(sd.Text) > setState.InputUser.XJMaxValue)
                    {
                        sd.Text = setState.InputUser.XJMaxValue.ToString();
                    }
                }                
            }
        }
    }
}
