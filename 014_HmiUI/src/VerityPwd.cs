/*
 * The password validation state. For the PassWord choice it checks the input TextBox on every
 * TextChanged; for any other choice it hands over to VerifyNumber. Text that
 * StringHelper.PwdNoSpecialCharVerity rejects with limit 8 is reported, and a Backspace press is
 * sent to remove the offending keystroke.
 */
using Hmi.BaseTool;
using System;
using System.Windows.Forms;

namespace Hmi.UI
{
    public class VerityPwd : PatternState, IVerify
    {
        public override void SetVerityPattern(SetVerityState setState)
        {
            if (setState.VerfityInput == Verfity.PassWord)
            {
                (setState.InputBox as TextBox).TextChanged += TextInput_Changed;
            }
            else
            {
                setState.SetState(new VerifyNumber());
                setState.SetEvent();
            }
        }

        public void TextInput_Changed(object sender, EventArgs e)
        {
            TextBox sd = sender as TextBox;
            //检测当前密码是否满足要求                    
            if (!StringHelper.PwdNoSpecialCharVerity(sd.Text, 8))
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("密码格式为1--8字母或数字，区分大小写"), LanguageHelper.Ins.GetValueFromText("温馨提示"));
                // SendKeys queues a Backspace to the focused control, which deletes the character
                // before the caret.
                SendKeys.Send("{Backspace}");
            }                       
        }
    }
}
