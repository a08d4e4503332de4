/*
 * Holds the settings of one data table cell: fill and address modes, the bound variable reference,
 * data type and number format, editability, digit counts, zero filling, text encoding, register
 * count, address spacing and a string resource. Most properties are plain get/set wrappers over
 * private fields that carry defaults. DataTypeStr and DataFmtStr are text views that read and
 * write the enum-backed DataType and DataFmt. NumericLen is computed from those two text views.
 * The text views and NumericLen are excluded from JSON, so the enum properties carry the stored
 * state.
 */
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Var;
using Hmi.BaseTool;
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Hmi.Units.Component.DataTables
{
    [Serializable]
    public class DataCellUnit
    {
        #region 属性成员

        /// <summary>
        /// 数据填充变量类型：0=标准变量，1=表格表达式
        /// </summary>
        public int FillType
        {
            get { return this.fillType; }
            set { this.fillType = value; }
        }
        /// <summary>
        /// 数据地址类型：0=静态数据，1=地址变量
        /// </summary>
        public int AddrType
        {
            get { return this.addrType; }
            set { this.addrType = value; }
        }

        /// <summary>
        /// 数据显示变量Id
        /// </summary>
        public DataVarIdRef VarIdRef
        {
            get { return this.varIdRef; }
            set { this.varIdRef = value; }
        }

        public VarDataTypes DataType { get { return this.dataType; } set { this.dataType = value; } }
        /// <summary>
        /// Not written to JSON, because it only reflects DataType; a change through this setter is
        /// saved through DataType.
        /// </summary>
        [JsonIgnore]
        public string DataTypeStr { 
            get {
                // The plural array types are reported as their element type plus a "_String"
                // suffix; the element type is found by dividing the enum's numeric value by 32 and
                // casting the result back.
                if (this.dataType == VarDataTypes.Bytes || this.dataType == VarDataTypes.Words || this.dataType == VarDataTypes.DWords
                    || this.dataType == VarDataTypes.DDWords)
                {
                    VarDataTypes varDataTypeString = (VarDataTypes)((int)this.dataType/32);
                    return string.Format("{0}_String", varDataTypeString.ToString());
                }
                else
                {
                    return this.dataType.ToString();
                }
                
            }
            set
            {
                // Null is ignored and leaves DataType as it was.
                if (null == value) {return;}

                // Turns a "_String" form back into the plural enum name: "Word_String" splits into
                // "Word" and "String", and the first part becomes "Words". A plain name such as
                // "Word" is parsed as given.
                string[] strs = value.Split('_');
                if (strs.Count() > 1)
                {
                    // 字符串类型，需要调整下
                    strs[0] = strs[0] + "s";
                }

                VarDataTypes varDataType;
                // Text that does not parse as a VarDataTypes name leaves DataType unchanged
                // instead of throwing.
                if (strs.Length>0 &&
                    Enum.TryParse<VarDataTypes>(strs[0], out varDataType))
                {
                    this.dataType =varDataType;
                }
            } 
        }

        public DigitalFmts DataFmt { get { return this.dataFmt; } set { this.dataFmt = value; } }
        [JsonIgnore]
        public string DataFmtStr
        {
            get
            {
                return this.dataFmt.ToString();
            }
            set
            {
                DigitalFmts digitalFmts;
                // An unknown format name leaves DataFmt unchanged, so a bad string from the UI or
                // a file does not throw.
                if (Enum.TryParse<DigitalFmts>(value, out digitalFmts))
                {
                    this.dataFmt = digitalFmts;
                }
            }
        }

        /// <summary>
        /// 是否可编辑用户可以编辑
        /// </summary>
        public bool Editable { get { return this.editable; } set { this.editable = value; } }

        /// <summary>
        /// Recomputed on each read from the text forms of DataFmt and DataType, so it follows any
        /// change to either; it is not serialized.
        /// </summary>
        [JsonIgnore]
        public int NumericLen
        {
            get
            {
                return ConvertHelper.NumericLen(this.DataFmtStr, this.DataTypeStr);
            }
        }
        /// <summary>
        /// 显示数据整数位数
        /// </summary>
        public int IntegerNum { get { return this.integerNum; } set { this.integerNum = value; } }
        /// <summary>
        /// 显示数据小数位数
        /// </summary>
        public int DecimalNum { get { return this.decimalNum; } set { this.decimalNum = value; } }
        /// <summary>
        /// 整数位是否填充 0
        /// </summary>
        public bool IsFillZero { get { return this.isFillZero; } set { this.isFillZero = value; } }
        /// <summary>
        /// 当前字符编码方式
        /// </summary>
        public EncodeCode Encoding { get { return this.encoding; } set { this.encoding = value; } }

        /// <summary>
        /// 寄存器数量
        /// </summary>
        public int RegNum { get { return this.regNum; } set { this.regNum = value; } }
        /// <summary>
        /// 地址间隔
        /// </summary>
        public int AddrSpace { get { return this.addrSpace; } set { this.addrSpace = value; } }

        public StringRes Res { get { return this.res; } set {this.res = value;} }

        /// <summary>
        /// Defaults for a new cell: standard variable with static address, signed Word, read-only,
        /// four integer digits, no decimals, no zero fill, GB2312 text, one register with an
        /// address spacing of one.
        /// </summary>
        private int fillType = 0;
        private int addrType = 0;
        /// <summary>
        /// Created up front so a new cell has non-null VarIdRef and Res objects to edit.
        /// </summary>
        private DataVarIdRef varIdRef = new DataVarIdRef();
        private VarDataTypes dataType = VarDataTypes.Word;
        private DigitalFmts dataFmt = DigitalFmts.Signed;
        private bool editable = false;

        private int integerNum = 4;
        private int decimalNum = 0;
        private bool isFillZero = false;
        private EncodeCode encoding = EncodeCode.GB2312;
        private int regNum = 1;
        private int addrSpace = 1;

        private StringRes res = new StringRes();

        #endregion
    }
}
