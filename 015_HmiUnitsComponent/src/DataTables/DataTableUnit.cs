/*
 * Holds the serializable settings for an HMI data-table control and the item types it keeps in
 * lists: content definitions, column attributes and row headings. The DataTableUnit constructor
 * gives every setting a default, so a new table is 5 by 5 and shows its title and column titles.
 * DataContentItem and TableColAttr add string-form properties marked JsonIgnore, which Newtonsoft
 * skips. These convert stored enums or text keys to and from display strings; JSON keeps only the
 * underlying values. TableColAttr.Init builds a column list that starts with two fixed columns,
 * serial number and name, followed by numbered data columns.
 */
using Hmi.BaseTool;
using Hmi.Project.Enums;
using Hmi.Project.Res;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace Hmi.Units.Component.DataTables
{
    /// <summary>
    /// 定义数据列表控件变量
    /// </summary>
    [Serializable]
    public class DataTableUnit : MoveableDisplayUnit
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataTableUnit()
        {
            // Set through the property, not the field, so variables are read as one continuous
            // address block unless a caller turns this off.
            AddrContinuous = true;
            // Every reference member gets an empty, non-null instance here, so callers can use the
            // lists without null checks on a freshly built table.
            this.varIdRef = new DataVarIdRef();
            this.dataCells = new List<DataCellUnit>();
            this.contents = new List<DataContentItem>();
            // Data row height in pixels; the title height (40) and column title height (30) below
            // are set separately and do not depend on it.
            this.textRowHeight = 26;
            this.contentMultiLangsUsed = false;
            this.linesPerPage = 5;
            // RowCnt counts only data rows, without the title row. It is not tied to LinesPerPage
            // or to the RowNames list, which starts empty rather than sized to 5.
            this.rowCnt = 5;
            // ColumnCnt is a plain number as well: ColAttrs and Contents are not filled to match
            // it here.
            this.columnCnt = 5;
            //表格标题属性
            this.titleUsed = true;
            // The title resource defaults to a one-element default-text array holding "Title";
            // TitleUsed above controls whether it is shown.
            this.titleRes = new StringRes
            {
                DefaultText = new string[1] { "Title" }
            };
            this.totalStyle = new StringStyle();
            this.titleHeight = 40;
            //列标题
            this.colTitleUsed = true;
            this.colTitleHeight = 30;
            this.colTitleMultiLangsUsed = false;
            this.colAttrs = new List<TableColAttr>();
            // Serial-number column width default; ColAttrs still starts empty, so this width
            // applies before any column list exists.
            this.serialNoLen = 5;
            //行标题
            this.rowNames = new List<TableRowName>();

            //字体样式
            this.sameStyleUsed = false;
            this.titleStyle = new StringStyle();
            // Only the body text style gets a fixed font; the title and total styles keep
            // StringStyle defaults.
            this.textStyle = new StringStyle { Fonts = new XJFont { IsFontFixed = true } };
            //外观
            this.appearMode = 1;
            this.key = new ResIdRef();
            // Colors are stored as int, converted from System.Drawing.Color by ConvertHelper, so
            // both backgrounds default to white in that encoding.
            this.gridBackColor = ConvertHelper.ColorToInt(Color.White);
            this.titleBackColor = ConvertHelper.ColorToInt(Color.White);
            //每行
            this.isFrameUsed = true;
            // Frame and grid lines both default to width 1 and are drawn because their use flags
            // are set to true.
            this.frameStyle = new BorderStyles
            {
                Size = 1
            };
            //网格属性
            this.isHorizontalGridUsed = true;
            this.isVerticalGridUsed = true;
            this.gridStyle = new BorderStyles() { Size = 1 };
        }
        #endregion
        #region 公共属性
        /// <summary>
        /// 是否按照连续地址读取变量
        /// </summary>
        public bool AddrContinuous { get => addrContinuous; set => addrContinuous = value; }
        /// <summary>
        /// 要显示的变量页
        /// <para>当列表类型为RealTime时,该变量页有效</para> 
        /// </summary>		
        public DataVarIdRef VarIdRef { get => varIdRef; set => varIdRef = value; }
        /// <summary>
        /// 数据列表控件当前页中,所有的小区域
        /// <para>数据类型时数字列表类型时，小区域中都只显示一个数据值</para>
        /// </summary>
        public List<DataCellUnit> DataCells { get => dataCells; set => dataCells = value; }
        /// <summary>
        /// 列表内容
        /// </summary>		
        public List<DataContentItem> Contents { get => contents; set => contents = value; }
        /// <summary>
        /// 表格行高度(像素表示)
        /// </summary>
        public int TextRowHeight { get => textRowHeight; set => textRowHeight = value; }
        /// <summary>
        /// 内容是否使用了多语言
        /// </summary>
        public bool ContentMultiLangsUsed { get => contentMultiLangsUsed; set => contentMultiLangsUsed = value; }
        /// <summary>
        /// 页面行数量
        /// </summary>	
        public int LinesPerPage { get => linesPerPage; set => linesPerPage = value; }
        /// <summary>
        /// 表格数据行数（不含列表标题行）
        /// </summary>
        public int RowCnt { get => rowCnt; set => rowCnt = value; }
        /// <summary>
        /// 列数量
        /// </summary>
        public int ColumnCnt { get => columnCnt; set => columnCnt = value; }
        /// <summary>
        /// 是否显示列表标题
        /// </summary>
        public bool TitleUsed { get => titleUsed; set => titleUsed = value; }
        /// <summary>
        /// 表格标题资源
        /// </summary>
        public StringRes TitleRes { get => titleRes; set => titleRes = value; }
        /// <summary>
        /// 表格合计
        /// </summary>
        public StringStyle TotalStyle
        {
            get => this.totalStyle;
            set => this.totalStyle = value;
        }
        /// <summary>
        /// 表格标题高
        /// </summary>
        public int TitleHeight { get => titleHeight; set => titleHeight = value; }
        /// <summary>
        /// 是否显示列标题
        /// </summary>
        public bool ColTitleUsed { get => colTitleUsed; set => colTitleUsed = value; }
        /// <summary>
        /// 表格列标题高度
        /// </summary>
        public int ColTitleHeight { get => colTitleHeight; set => colTitleHeight = value; }
        /// <summary>
        /// 表格列标题是否支持多语言
        /// </summary>
        public bool ColTitleMultiLangsUsed { get => colTitleMultiLangsUsed; set => colTitleMultiLangsUsed = value; }
        /// <summary>
        /// 表格列属性
        /// </summary>
        public List<TableColAttr> ColAttrs { get => colAttrs; set => colAttrs = value; }
        /// <summary>
        /// 序号列宽
        /// </summary>
        public int SerialNoLen { get => serialNoLen; set => serialNoLen = value; }
        /// <summary>
        /// 表格行标题是否支持多语言
        /// </summary>
        public bool RowTitleMultiLangsUsed { get => rowTitleMultiLangsUsed; set => rowTitleMultiLangsUsed = value; }
        /// <summary>
        /// 表格行属性
        /// </summary>
        public List<TableRowName> RowNames { get => rowNames; set => rowNames = value; }
        /// <summary>
        /// 是否多个单元格使用相同文字样式
        /// <para>文字样式获取时:</para>
        /// <para>true时为从列表标题相关属性获取，false时为从数据单元中获取</para>
        /// </summary>
        public bool SameStyleUsed { get => sameStyleUsed; set => sameStyleUsed = value; }
        /// <summary>
        /// 表格标题样式
        /// </summary>
        public StringStyle TitleStyle { get => titleStyle; set => titleStyle = value; }
        /// <summary>
        /// 表格文字样式
        /// </summary>
        public StringStyle TextStyle { get => textStyle; set => textStyle = value; }
        /// <summary>
        /// 外观
        /// </summary>
        public int AppearMode { get => appearMode; set => appearMode = value; }
        /// <summary>
        /// 外观资源
        /// </summary>
        public ResIdRef Key { get => key; set => key = value; }
        /// <summary>
        /// 表格背景颜色
        /// </summary>
        public int GridBackColor { get => gridBackColor; set => gridBackColor = value; }
        /// <summary>
        /// 表格标题背景颜色
        /// </summary>
        public int TitleBackColor { get => titleBackColor; set => titleBackColor = value; }
        /// <summary>
        /// 是否使用边框
        /// </summary>
        public bool IsFrameUsed { get => isFrameUsed; set => isFrameUsed = value; }
        /// <summary>
        /// 边框属性
        /// </summary>
        public BorderStyles FrameStyle { get => frameStyle; set => frameStyle = value; }
        /// <summary>
        ///  是否使用水平网格
        /// </summary>
        public bool IsHorizontalGridUsed { get => isHorizontalGridUsed; set => isHorizontalGridUsed = value; }
        /// <summary>
        ///  是否使用垂直网格
        /// </summary>
        public bool IsVerticalGridUsed { get => isVerticalGridUsed; set => isVerticalGridUsed = value; }
        /// <summary>
        /// 网格属性
        /// </summary>
        public BorderStyles GridStyle { get => gridStyle; set => gridStyle = value; }
        #endregion
        #region 变量
        private bool addrContinuous;  //是否按照连续地址读取变量
        private DataVarIdRef varIdRef; //要显示的变量页
        private List<DataCellUnit> dataCells; //数据单元列表
        private List<DataContentItem> contents;          //列表内容
        private int textRowHeight;                       //表格行高度(像素表示)
        private bool contentMultiLangsUsed;              //内容是否支持多语言
        private int linesPerPage;                        //页面行数量
        /// <summary>
        /// Actual number of data rows, excluding the title row.
        /// </summary>
        private int rowCnt;                              //行数给出实际数据行数
        private int columnCnt;                           //列数
        private bool titleUsed;                          //是否显示列表标题  
        private StringRes titleRes;       //列表标题资源信息结构体
        private StringStyle totalStyle;   //表格合计样式
        private int titleHeight;                        //表格标题高度
        private bool colTitleUsed;                       //是否显示列标题               
        private int colTitleHeight;                     //表格列标题高度
        private bool colTitleMultiLangsUsed;             //表格列标题是否支持多语言     
        private List<TableColAttr> colAttrs;  //表格列属性
        private int serialNoLen;                        //序号列宽                              
        /// <summary>
        /// Not assigned in the constructor, so it starts as false.
        /// </summary>
        private bool rowTitleMultiLangsUsed;             //表格行标题是否支持多语言                 
        private List<TableRowName> rowNames;  //表格行属性
        private bool sameStyleUsed;                      //是否多个单元格使用相同文字样式
        private StringStyle titleStyle; //表格标题样式    
        private StringStyle textStyle;      //表格文字样式
        private int appearMode;                         //外观
        private ResIdRef key;             //外观资源
        private int gridBackColor;                      //表格背景颜色        
        private int titleBackColor;                     //表格标题背景颜色     
        private bool isFrameUsed;                        //是否使用边框
        private BorderStyles frameStyle;                //边框属性
        private bool isHorizontalGridUsed;               //是否使用水平网格
        private bool isVerticalGridUsed;                 //是否使用垂直网格
        private BorderStyles gridStyle;                 //网格属性
        #endregion
    }
    /// <summary>
    /// 定义表格内容
    /// </summary>
    [Serializable]
    public class DataContentItem
    {
        /// <summary>
        /// 标题
        /// </summary>
        public StringRes Title { get => title; set => title = value; }
        /// <summary>
        /// 数据类型
        /// </summary>
        public VarDataTypes DataType { get => dataType; set => dataType = value; }
        /// <summary>
        /// 数据类型
        /// </summary>
        [JsonIgnore]
        public string DataTypeStr
        {
            get
            {
                // The four plural array types are shown as text of the form "<type>_String"
                // instead of their enum name.
                if (this.dataType == VarDataTypes.Bytes || this.dataType == VarDataTypes.Words || this.dataType == VarDataTypes.DWords || this.dataType == VarDataTypes.DDWords)
                {
                    // Integer division of the enum value by 32 picks another VarDataTypes member,
                    // and its name becomes the prefix. For the string to survive a round trip
                    // through the setter, that member's name plus "s" must be the original name.
                    var temp = (VarDataTypes)((int)this.dataType / 32);
                    return string.Format("{0}_String", temp.ToString());
                }
                // Every other type is written as its plain enum name, for example "DWord" for the
                // default.
                return this.dataType.ToString();
            }
            set
            {
                // A null assignment is ignored and the current data type is kept.
                if (value == null) return;
                var str = value.Split('_');
                // Any underscore marks the string form. The first segment gets an "s", so
                // "Word_String" becomes "Words"; segments after the first are dropped.
                if (str.Length > 1)
                {
                    str[0] += "s";
                }
                if (str.Length > 0)
                {
                    // A name that does not parse leaves dataType unchanged. Enum.TryParse is
                    // case-sensitive here and also accepts numeric strings.
                    if (Enum.TryParse(str[0], out VarDataTypes result)) { this.dataType = result; }
                }
            }
        }
        //显示格式
        public DigitalFmts DateFmt { get => dataFmt; set => dataFmt = value; }
        //Xml文件序列化要求配置属性名
        [JsonIgnore]
        public string DataFmtStr
        {
            get => dataFmt.ToString();
            set
            {
                // An unparsable or null value fails TryParse and leaves the display format
                // unchanged.
                if (Enum.TryParse(value, out DigitalFmts result)) { dataFmt = result; }
            }
        }
        //数字类型行数
        public int NumericNum { get => numericNum; set => numericNum = value; }
        //是否允许编辑
        public bool Editable { get => editable; set => editable = value; }
        //数字长度 
        [JsonIgnore]
        public int NumericLen => ConvertHelper.NumericLen(DataFmtStr, DataTypeStr);
        /// <summary>
        ///  整数位数
        /// </summary>
        public int IntegerNum { get => integerNum; set => integerNum = value; }
        /// <summary>
        /// 小数位数
        /// </summary>
        public int DecimalNum { get => decimalNum; set => decimalNum = value; }
        /// <summary>
        /// 补零
        /// </summary>
        public bool IsFillZero { get => isFillZero; set => isFillZero = value; }
        /// <summary>
        /// 字符编码
        /// </summary>
        public EncodeCode Encoding { get => encoding; set => encoding = value; }
        /// <summary>
        /// 对应寄存器地址
        /// </summary>
        public int RegNum { get => regNum; set => regNum = value; }
        /// <summary>
        /// 列宽
        /// </summary>
        public int ColumnSize { get => columnSize; set => columnSize = value; }

        private StringRes title = new StringRes();
        /// <summary>
        /// With this default, DataTypeStr reads "DWord" until the type is changed.
        /// </summary>
        private VarDataTypes dataType = VarDataTypes.DWord;//数据类型
        private DigitalFmts dataFmt = DigitalFmts.Signed;//显示格式
        private int numericNum = 1;//数字类型行数
        private bool editable = false;//是否允许编辑
        private int integerNum = 4;//整数位数
        private int decimalNum = 0;//小数位数
        private bool isFillZero = false;//补零
        private EncodeCode encoding = EncodeCode.ASCII;//字符编码
        /// <summary>
        /// Register count defaults to 1, and the column width of 57 matches the TableColAttr
        /// default width.
        /// </summary>
        private int regNum = 1;//对应寄存器地址
        private int columnSize = 57;//列宽
    }
    /// <summary>
    /// 定义表格列属性
    /// </summary>
    [Serializable]
    public class TableColAttr
    {
        /// <summary>
        /// New columns are hidden, with empty content and default width 57, until a constructor or
        /// Init sets them.
        /// </summary>
        private bool displayed = false;//是否显示在界面上 
        private string content = string.Empty;//显示内容
        private StringRes title = new StringRes();//标题
        private int colWidth = 57; //宽度
        /// <summary>
        /// 显示在界面上
        /// </summary>
        public bool Displayed { get => displayed; set => displayed = value; }

        /// <summary>
        /// 显示内容
        /// </summary>
        public string Content { get => content; set => content = value; }
        /// <summary>
        /// 显示内容
        /// </summary>
        [JsonIgnore]
        public string ContentDisplay
        {
            get
            {
                // Content holds the untranslated text key; this getter passes it through
                // LanguageHelper on each read, so the display follows the current language.
                return LanguageHelper.Ins.GetValueFromText(Content);
            }
            set
            {
                // Only the two fixed column keys are mapped back from their translated text. This
                // lets the serial and name columns keep storing the key, not the text of the
                // language in use.
                List<string> str = new List<string>() { "序号" , "名称" };
                for (int i = 0; i < str.Count; i++)
                {
                    // Each key is translated and compared with the incoming text using exact,
                    // case-sensitive string equality. The first match wins.
                    if (string.Equals(LanguageHelper.Ins.GetValueFromText(str[i]), value))
                    {
                        // The key is stored and the method returns at once, so the verbatim
                        // assignment below is skipped.
                        Content = str[i];
                        return;
                    }
                }

                // Any text that matches neither fixed key, including user-edited names, is stored
                // as given without translation.
                Content = value;
            }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public StringRes Title { get => title; set => title = value; }

        /// <summary>
        /// 列宽
        /// </summary>
        public int ColWidth { get => colWidth; set => colWidth = value; }
        /// <summary>
        /// 宽度占比
        /// </summary>
        [JsonIgnore]
        public float Percent { get; set; }
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public TableColAttr()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public TableColAttr(bool check, string name, StringRes title)
        {
            this.displayed = check;
            this.content = name;
            this.title = title;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="check"></param>
        /// <param name="id"></param>
        public TableColAttr(bool check, int id)
        {
            this.displayed = check;
            // Numbered columns get a Content label but keep the default empty Title resource.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The format template is translated first and then filled with id + 1, so a zero-based
            // id of 0 yields the label for column 1. The stored label is already translated, and
            // ContentDisplay passes it through the translator again when read.
            sb.AppendFormat(LanguageHelper.Ins.GetValueFromText("第{0}列"), id + 1);
            Content = sb.ToString();
        }
        #endregion

        /// <summary>
        /// 显示初始化
        /// </summary>
        public static List<TableColAttr> Init(int cnt = 0, bool isShown = true)
        {
            // The list always starts with the serial-number column and the name column. The name
            // column's title is the translated "静态列" text, while its Content is the "名称" key that
            // ContentDisplay maps back.
            List<TableColAttr> tableCols = new List<TableColAttr>() { new TableColAttr(isShown, "序号", new StringRes(LanguageHelper.Ins.GetValueFromText("序号"))),
                                                     new TableColAttr(isShown, "名称", new StringRes(LanguageHelper.Ins.GetValueFromText("静态列")))  };
            // Appends cnt numbered columns with zero-based ids. Init(3) returns five entries, the
            // last three labeled as columns 1 to 3. A cnt of 0 or less leaves only the two fixed
            // columns.
            for (int i = 0; i < cnt; i++)
            {
                tableCols.Add(new TableColAttr(isShown, i));
            }

            // Every returned column shares the same isShown flag; none of them has a Percent set.
            return tableCols;
        }
    }
    /// <summary>
    /// 定义表格行标题
    /// </summary>
    [Serializable]
    public class TableRowName
    {
        /// <summary>
        /// RowId is a display label, not a key; rows built with the parameterless constructor keep
        /// it empty.
        /// </summary>
        private string rowId = string.Empty;           //显示Id
        private StringRes rowName = new StringRes();//名称
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public TableRowName()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id"></param>
        public TableRowName(int id)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // As with columns, the translated template is filled with id + 1, so id 0 produces the
            // label for row 1, and the result is stored already translated.
            sb.AppendFormat(LanguageHelper.Ins.GetValueFromText("第{0}行"), id + 1);
            rowId = sb.ToString();
        }
        #endregion
        /// <summary>
        /// 显示Id
        /// </summary>
        public string RowId { get => rowId; set => rowId = value; }
        /// <summary>
        /// 名称
        /// </summary>
        public StringRes RowName { get => rowName; set => rowName = value; }
    }
}
