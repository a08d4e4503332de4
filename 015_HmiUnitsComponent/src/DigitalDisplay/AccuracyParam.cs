using System;

namespace Hmi.Units.Component.DigitalDisplay
{
    /// <summary>
    /// 数值显示精度：整数位数 Act 与小数位数 Bct
    /// </summary>
    [Serializable]
    public class AccuracyParam
    {
        private int act = 4;
        private int bct = 0;

        /// <summary>
        /// 整数位数
        /// </summary>
        public int Act
        {
            get { return act; }
            set { act = value; }
        }

        /// <summary>
        /// 小数位数
        /// </summary>
        public int Bct
        {
            get { return bct; }
            set { bct = value; }
        }
    }
}
