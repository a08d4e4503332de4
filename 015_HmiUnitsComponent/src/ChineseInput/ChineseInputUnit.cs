/*
 * Settings of the Chinese input, extending the display settings with a write variable, a password
 * mode, a keyboard input method, a sequence and two notices. Sequence and Notifies are created on
 * first read when null, so a unit loaded without them still returns objects.
 */
using Hmi.Project.Res;
using Hmi.Project.Var;
using Hmi.Units.Component.ChineseDisplay;
using System;

namespace Hmi.Units.Component.ChineseInput
{
    /// <summary>
    /// 中文输入配置：在中文显示之上加写变量、密码方式、输入方式（键盘）、串行号和输入前后的消息通知
    /// </summary>
    [Serializable]
    public class ChineseInputUnit : ChineseDisplayUnit
    {
        private DataVarIdRef writeVar = new DataVarIdRef();
        private int pswMode;
        /// <summary>
        /// Each unit gets its own InputMethod, holding a fixed default keypad index.
        /// </summary>
        private InputMethod keyMethod = new InputMethod() { KeypadRes = new KeyboardRes() { KeyPadIdx = 25010 } };
        private SequenceRes sequence;
        private NoticeRes[] notifies;

        /// <summary>
        /// 写变量
        /// </summary>
        public DataVarIdRef WriteVar
        {
            get { return writeVar; }
            set { writeVar = value; }
        }

        /// <summary>
        /// 密码方式，1 是
        /// </summary>
        public int PswMode
        {
            get { return pswMode; }
            set { pswMode = value; }
        }

        /// <summary>
        /// 输入方式
        /// </summary>
        public InputMethod KeyMethod
        {
            get { return keyMethod; }
            set { keyMethod = value; }
        }

        /// <summary>
        /// 串行号；读取时不为空
        /// </summary>
        public SequenceRes Sequence
        {
            // Setting null is allowed, because the next read replaces it with a new SequenceRes.
            get { if (sequence == null) sequence = new SequenceRes(); return sequence; }
            set { sequence = value; }
        }

        /// <summary>
        /// 输入开始与完成时的消息通知，两项
        /// </summary>
        public NoticeRes[] Notifies
        {
            get
            {
                // Only a null array is rebuilt. Setting null gives two fresh NoticeRes on the next
                // read, while an array of any other length is returned as it was set.
                if (notifies == null)
                {
                    notifies = new NoticeRes[2];
                    // Every slot is filled, so callers can use either notice without a null check.
                    for (int i = 0; i < notifies.Length; i++)
                        notifies[i] = new NoticeRes();
                }
                return notifies;
            }
            set { notifies = value; }
        }
    }
}
