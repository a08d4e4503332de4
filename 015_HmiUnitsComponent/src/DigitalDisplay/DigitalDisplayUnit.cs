using Hmi.Project.Units.Basic;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using System;

namespace Hmi.Units.Component.DigitalDisplay
{
    /// <summary>
    /// 数值显示配置：读变量、精度与格式、上下限报警及其样式、数据转换；数值输入（DigitalInputUnit）的基类
    /// </summary>
    [Serializable]
    public class DigitalDisplayUnit : MoveableDisplayUnit
    {
        #region 私有成员
        private DataVarIdRef readVar = new DataVarIdRef();
        private StringStyle textStyle = new StringStyle();
        private ResIdRef key = new ResIdRef();
        private AccuracyParam accuracy = new AccuracyParam();
        private string fmtStr = "0000";
        private int pswMode;
        private bool isFillZero;
        private bool isWarnUpperUsed;
        private NumOrVar warnUpper = new NumOrVar();
        private bool isWarnLowerUsed;
        private NumOrVar warnLower = new NumOrVar();
        private bool isWarnStyleUsed;
        /// <summary>
        /// Null while warn styles are off; the dialog creates both when they are switched on.
        /// </summary>
        private WarnStyle warnStyleUpper;
        private WarnStyle warnStyleLower;
        private bool isConvertUsed;
        /// <summary>
        /// Null until the dialog first fills the conversion limits.
        /// </summary>
        private NumOrVar novUpperSrc;
        private NumOrVar novLowerSrc;
        private NumOrVar novUpperRes;
        private NumOrVar novLowerRes;
        #endregion

        /// <summary>
        /// 读变量
        /// </summary>
        public DataVarIdRef ReadVar { get { return readVar; } set { readVar = value; } }

        /// <summary>
        /// 文字样式
        /// </summary>
        public StringStyle TextStyle { get { return textStyle; } set { textStyle = value; } }

        /// <summary>
        /// 背景图片
        /// </summary>
        public ResIdRef Key { get { return key; } set { key = value; } }

        /// <summary>
        /// 精度（整数位、小数位）
        /// </summary>
        public AccuracyParam Accuracy { get { return accuracy; } set { accuracy = value; } }

        /// <summary>
        /// 用于测量大小的格式字符串，如 "000.00"
        /// </summary>
        public string FmtStr { get { return fmtStr; } set { fmtStr = value; } }

        /// <summary>
        /// 密码方式显示，1 是
        /// </summary>
        public int PswMode { get { return pswMode; } set { pswMode = value; } }

        /// <summary>
        /// 前导补零
        /// </summary>
        public bool IsFillZero { get { return isFillZero; } set { isFillZero = value; } }

        /// <summary>
        /// 是否使用上限报警
        /// </summary>
        public bool IsWarnUpperUsed { get { return isWarnUpperUsed; } set { isWarnUpperUsed = value; } }

        /// <summary>
        /// 报警上限
        /// </summary>
        public NumOrVar WarnUpper { get { return warnUpper; } set { warnUpper = value; } }

        /// <summary>
        /// 是否使用下限报警
        /// </summary>
        public bool IsWarnLowerUsed { get { return isWarnLowerUsed; } set { isWarnLowerUsed = value; } }

        /// <summary>
        /// 报警下限
        /// </summary>
        public NumOrVar WarnLower { get { return warnLower; } set { warnLower = value; } }

        /// <summary>
        /// 是否使用报警样式
        /// </summary>
        public bool IsWarnStyleUsed { get { return isWarnStyleUsed; } set { isWarnStyleUsed = value; } }

        /// <summary>
        /// 超上限样式
        /// </summary>
        public WarnStyle WarnStyleUpper { get { return warnStyleUpper; } set { warnStyleUpper = value; } }

        /// <summary>
        /// 超下限样式
        /// </summary>
        public WarnStyle WarnStyleLower { get { return warnStyleLower; } set { warnStyleLower = value; } }

        /// <summary>
        /// 是否使用数据转换
        /// </summary>
        public bool IsConvertUsed { get { return isConvertUsed; } set { isConvertUsed = value; } }

        /// <summary>
        /// 源数据上限
        /// </summary>
        public NumOrVar NovUpperSrc { get { return novUpperSrc; } set { novUpperSrc = value; } }

        /// <summary>
        /// 源数据下限
        /// </summary>
        public NumOrVar NovLowerSrc { get { return novLowerSrc; } set { novLowerSrc = value; } }

        /// <summary>
        /// 结果数据上限
        /// </summary>
        public NumOrVar NovUpperRes { get { return novUpperRes; } set { novUpperRes = value; } }

        /// <summary>
        /// 结果数据下限
        /// </summary>
        public NumOrVar NovLowerRes { get { return novLowerRes; } set { novLowerRes = value; } }
    }
}
