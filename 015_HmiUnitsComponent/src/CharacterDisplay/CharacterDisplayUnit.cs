/*
 * Serializable settings for a string display unit: encoding rule, blank handling, password mode,
 * byte conversion, format string, text style and the variable it reads from.
 */
using Hmi.Project.Enums;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using System;

namespace Hmi.Units.Component.CharacterDisplay
{
    /// <summary>
    /// 字符串显示构件
    /// </summary>
    [Serializable]
    public class CharacterDisplayUnit : GeneralDisplayUnit
    {

        //属性
        private CodeRule rule;//编码规则
        private bool emptyAsBlank; //空字符串显示为空格
        private int pswMode;        //密码模式 0:不使用 1:密码字符串 2:掩码字符串

        private int byteConversion; //字节转换 0:无需字节转换 1：ASCII-字符-GBK 2：ASCII-16进制 3：GBK-16进制
        private string fmtStr;   //格式化说明字符串
        private StringStyle textStyle;
        /// <summary>
        /// Created up front so ReadVar is non-null on a new unit.
        /// </summary>
        private DataVarIdRef readVar = new DataVarIdRef(); //读变量
        
        
        public CodeRule Rule { get => rule; set => rule = value; }
        public bool EmptyAsBlank { get => emptyAsBlank; set => emptyAsBlank = value; }
        public int PswMode { get => pswMode; set => pswMode = value; }
        public int ByteConversion { get => byteConversion; set => byteConversion = value; }
        public string FmtStr { get => fmtStr; set => fmtStr = value; }
        public StringStyle TextStyle { get => textStyle; set => textStyle = value; }
        public DataVarIdRef ReadVar { get => readVar; set => readVar = value; }

        /// <summary>
        /// Defaults are ASCII encoding, empty strings not shown as spaces, password mode and byte
        /// conversion both 0, format string "AA", and a text style whose font is not fixed.
        /// </summary>
        public CharacterDisplayUnit() : base()
        {
            rule = CodeRule.ASCII;
            emptyAsBlank = false;
            pswMode = 0;

            byteConversion = 0;
            fmtStr = "AA";
            
            this.textStyle = new StringStyle()
            {
                Fonts = new XJFont { IsFontFixed = false }

            };
        }

    }
}
