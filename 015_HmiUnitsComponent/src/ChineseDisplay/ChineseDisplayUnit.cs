/*
 * Settings of the Chinese display: the variable to read, how its bytes are decoded, a preview
 * text, a text style and a background picture. Every reference field starts as a new object and
 * the text starts empty, so a fresh unit has no null members. The encoding defaults to GB2312 and
 * byte swapping is off.
 */
using Hmi.Project.Enums;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using System;

namespace Hmi.Units.Component.ChineseDisplay
{
    /// <summary>
    /// 中文显示配置：读变量中的字节按编码规则显示为文字
    /// </summary>
    [Serializable]
    public class ChineseDisplayUnit : MoveableDisplayUnit
    {
        private DataVarIdRef readVar = new DataVarIdRef();
        private CodeRuleCN rule = CodeRuleCN.GB2312;
        private int byteConversion;
        /// <summary>
        /// Only a preview for the editor; it starts as an empty string, not null.
        /// </summary>
        private string text = string.Empty;
        private StringStyle textStyle = new StringStyle();
        private ResIdRef key = new ResIdRef();

        /// <summary>
        /// 读变量
        /// </summary>
        public DataVarIdRef ReadVar
        {
            get { return readVar; }
            set { readVar = value; }
        }

        /// <summary>
        /// 编码规则
        /// </summary>
        public CodeRuleCN Rule
        {
            get { return rule; }
            set { rule = value; }
        }

        /// <summary>
        /// 高低字节交换，1 交换（只用于 Unicode）
        /// </summary>
        public int ByteConversion
        {
            // Zero, the default, keeps the byte order as read.
            get { return byteConversion; }
            set { byteConversion = value; }
        }

        /// <summary>
        /// 预览文字
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// 文字样式
        /// </summary>
        public StringStyle TextStyle
        {
            get { return textStyle; }
            set { textStyle = value; }
        }

        /// <summary>
        /// 背景图片
        /// </summary>
        public ResIdRef Key
        {
            get { return key; }
            set { key = value; }
        }
    }
}
