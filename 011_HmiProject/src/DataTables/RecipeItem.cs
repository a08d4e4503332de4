namespace Hmi.Project.DataTables
{
    using System;
    using System.Collections.Generic;
    using Hmi.BaseTool;
    using Hmi.Project.Enums;
    using Newtonsoft.Json;

    /// <summary>
    /// 配方表数据Tag项的描述
    /// </summary>
    [Serializable]
    public class RecipeItem
    {
        /// <summary>
        /// 配方表数据Tag项的Id
        /// </summary>
        private int id;

        /// <summary>
        /// 配方表数据Tag项的标签名
        /// </summary>
        private string tag = string.Empty;

        /// <summary>
        /// 配方表数据Tag项的标题
        /// </summary>
        private string title = "N/A";

        /// <summary>
        /// 配方表数据Tag项是否可编辑
        /// </summary>
        private bool editable = false;

        /// <summary>
        /// 配方表数据Tag项的数据类型
        /// </summary>
        private VarDataTypes dataType = VarDataTypes.Word;

        /// <summary>
        /// 配方表数据Tag项的数据格式
        /// </summary>
        private DigitalFmts dataFmt = DigitalFmts.Unsigned;

        /// <summary>
        /// 配方表数据Tag项的占用的数据个数
        /// </summary>
        private int usedNum = 1; // 占有的寄存器个数

        /// <summary>
        /// 配方表数据Tag项的数据的整数位长度
        /// </summary>
        private int integerNum = 4; //整数位长度

        /// <summary>
        /// 配方表数据Tag项的数据的小数位长度
        /// </summary>
        private int decimalNum = 0; //小数位长度

        /// <summary>
        /// 配方表数据Tag项的数据字典
        /// </summary>
        private Dictionary<string, string> recipeData = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the RecipeItem class
        /// </summary>
        public RecipeItem(int id, string tag)
        {
            // Other fields keep their defaults: title "N/A", Word, Unsigned, one register, 4
            // integer digits and 0 decimal digits.
            this.id = id;
            this.tag = tag;
        }

        /// <summary>
        /// Gets or sets a value indicating whether 当为-1时候，"名称"对应的列是否显示，控制使用 这个值不参与编辑
        /// </summary>
        [JsonIgnore]
        public bool Show { get; set; }

        /// <summary>
        /// Gets or sets 配方表数据Tag项的Id
        /// </summary>
        public int Id 
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Gets or sets 配方表数据Tag项的标签
        /// </summary>
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// Gets or sets 配方表数据Tag项的标题
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// Gets or sets 配方表数据Tag项是否可编辑
        /// </summary>
        public bool Editable
        {
            get { return editable; }
            set { editable = value; }
        }
        
        /// <summary>
        /// Gets or sets 数据类型
        /// </summary>
        public VarDataTypes DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// Gets or sets 数据类型string类型
        /// </summary>
        [JsonIgnore]
        public string DataTypeStr
        {
            get
            {
                if (dataType == VarDataTypes.Bytes || dataType == VarDataTypes.Words ||
                    dataType == VarDataTypes.DWords || dataType == VarDataTypes.DDWords)
                {
                    // This relies on each array type's enum value being 32 times its element
                    // type's value. The result is "<element>_String", which the setter below turns
                    // back into the array type.
                    VarDataTypes dt = (VarDataTypes)((int)dataType / 32);
                    return string.Format("{0}_String", dt.ToString());
                }
                else
                {
                    return dataType.ToString();
                }
            }

            set
            {
                if (value != null)
                {
                    // "X_String" becomes "Xs" before parsing. A value without "_" is parsed as is.
                    string[] strs = value.Split('_');
                    if (strs.Length > 1)
                    {
                        strs[0] += "s";
                    }

                    VarDataTypes type;
                    // Null or unparseable text leaves dataType unchanged. Enum.TryParse is
                    // case-sensitive here and also accepts numeric strings.
                    if (strs.Length > 0 && Enum.TryParse(strs[0], out type))
                    {
                        dataType = type;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets 配方表数据Tag项的数据格式
        /// </summary>
        public DigitalFmts DataFmt
        {
            get { return dataFmt; }
            set { dataFmt = value; }
        }

        /// <summary>
        /// Gets or sets 数据格式string类型
        /// </summary>
        [JsonIgnore]
        public string DataFmtStr
        {
            get
            {
                return dataFmt.ToString();
            }
            set
            {
                if (value != null)
                {
                    DigitalFmts tmp;
                    // Invalid names keep the previous format. Numeric strings are accepted by
                    // Enum.TryParse.
                    if (Enum.TryParse(value, out tmp))
                    {
                        dataFmt = tmp;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets 配方表数据Tag项的占用的数据个数
        /// UsedNum 变量占用的PLC寄存器个数（一般是2,4,6,8，暂时还没遇到过奇数，为了代码简洁通用性，还是要支持）
        /// </summary>
        public int UsedNum
        {
            // Not validated. RecipeTable adds this value to RecipeLen when the item is added, so
            // changing it afterwards does not update that total.
            get { return usedNum; }
            set { usedNum = value; }
        }

        /// <summary>
        /// Gets or sets 配方表数据Tag项的数据的整数位长度
        /// </summary>
        public int IntegerNum
        {
            get { return integerNum; }
            set { integerNum = value; }
        }

        /// <summary>
        /// Gets or sets 配方表数据Tag项的数据的小数位长度
        /// </summary>
        public int DecimalNum
        {
            get { return decimalNum; }
            set { decimalNum = value; }
        }

        /// <summary>
        /// Gets 数字长度(数据长度)i
        /// 二进制[1-不显示; 2-4;...]
        /// BCD    [1-2; 2-4;...]
        /// 有符号 [1-5; 2-6;...]
        /// 无符号 [1-5; 2-6;...]
        /// 浮点型 [1-5; 2-6;...]
        /// ASCII  [1-1; 2-2;...]
        /// </summary>
        [JsonIgnore]
        public int NumericLen
        {
            get
            {
                // Worked out from the string forms on every read, so it follows DataType and
                // DataFmt immediately.
                return ConvertHelper.NumericLen(DataFmtStr, DataTypeStr);
            }
        }

        /// <summary>
        /// Gets or sets 配方表数据Tag项的数据字典
        /// </summary>
        public Dictionary<string, string> RecipeData
        {
            // Recipe values are stored as strings, keyed by string. The setter replaces the whole
            // dictionary.
            get { return recipeData; }
            set { recipeData = value; }
        }
        
        /// <summary>
        /// Judge whether two objects equal
        /// </summary>
        /// <param name="item">RecipeItem对象</param>
        /// <returns>true or false</returns>
        public bool Equal(RecipeItem item)
        {
            // Only Id and Tag are compared; type, format and data are ignored. item must not be
            // null.
            if (id == item.Id && tag == item.Tag)
            {
                return true;
            }

            return false;
        }
    }
}
