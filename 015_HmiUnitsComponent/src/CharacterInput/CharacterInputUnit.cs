/*
 * Adds a keyboard input method to the string display settings. Each new unit gets its own
 * InputMethod, whose keypad resource starts at a fixed default index.
 */
using Hmi.Project.Res;
using Hmi.Units.Component.CharacterDisplay;
using System;

namespace Hmi.Units.Component.CharacterInput
{
    /// <summary>
    /// 字符串输入配置：在字符串显示之上加输入方式（键盘）；系统设置换屏型时按新屏幕换它的键盘
    /// </summary>
    [Serializable]
    public class CharacterInputUnit : CharacterDisplayUnit
    {
        private InputMethod keyMethod = new InputMethod() { KeypadRes = new KeyboardRes() { KeyPadIdx = 25010 } };

        /// <summary>
        /// 输入方式
        /// </summary>
        public InputMethod KeyMethod
        {
            get { return keyMethod; }
            set { keyMethod = value; }
        }
    }
}
