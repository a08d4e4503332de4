/*
 * Nests two serializable classes for advanced PLC communication settings, which
 * SeniorSet.AdvanceSetUp stores by name; the outer class has no members of its own.
 */
using System;

namespace Hmi.Project.Modules.Units
{
    /// <summary>
    /// PLC 通讯的高级设置项，存于 SeniorSet.AdvanceSetUp
    /// </summary>
    public class CommunicationUnit
    {
        /// <summary>
        /// 16、32、64 位整数与字符串的高低字节顺序，取自协议 ini 的 [HighLowByte]
        /// </summary>
        [Serializable]
        public class HighLowByte
        {
            /// <summary>
            /// Each byte-order choice is stored as a plain integer with a public setter, so a
            /// serializer can fill it from saved settings; a setting that is absent stays 0.
            /// </summary>
            public int IsModifiable { get; set; }
            public int SixteenInteger { get; set; }
            public int SixteenChars { get; set; }
            public int ThirtytwoInteger { get; set; }
            public int ThirtytwoChars { get; set; }
            public int SixtyfourInteger { get; set; }
            public int SixtyfourChars { get; set; }
        }

        /// <summary>
        /// 通讯功能：地址的起始值
        /// </summary>
        [Serializable]
        public class CommFunction
        {
            /// <summary>
            /// Stays 0 when no start value has been set.
            /// </summary>
            public int AddrBases { get; set; }
        }
    }
}
