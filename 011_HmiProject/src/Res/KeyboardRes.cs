/*
 * KeyPadIdx starts at -1 and the position at 0, 0 until they are set.
 */
using System;

namespace Hmi.Project.Res
{
    /// <summary>
    /// 弹出键盘：键盘窗体编号、相对控件的对齐方式（ComboBoxExAlignStyle 的值）与算出的弹出位置
    /// </summary>
    [Serializable]
    public class KeyboardRes
    {
        public int KeyPadIdx = -1;
        public int KeypadAlign;
        public KeypadPos KeyPadPos = new KeypadPos();
    }
}
