/*
 * Holds the design-time settings of an XY line chart display unit: sampling (cycle and unit,
 * trigger, pause, clear, zoom and sampling-point variables), paging, channels, X and Y limits,
 * reference lines, backgrounds, grid, scale styles and a draw position. XYLineChartUnit owns an
 * array of DataChanel, each naming an X and a Y variable with their data type and format, and an
 * array of ReferenceLine, each a value, an optional value variable and a color. Many settings pair
 * a fixed value with a DataVarIdRef, and JsonIgnore flags report whether that reference is set.
 * The constructor sizes both arrays from the counts; after that no setter keeps counts and arrays
 * in step.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;
using Hmi.BaseTool;
using System.Drawing.Design;
using Hmi.Project.Modules.Units.XYLineChart;
using Hmi.Project.Var;
using Hmi.Project.Units.Comm;
using DataType = Hmi.Project.Enums.DataTypes;
using DataFormat = Hmi.Project.Enums.DigitalFmts;

namespace Hmi.Units.Component.XYLineChart
{
    /// <summary>
    /// Colors are ints from ConvertHelper.ColorToInt. Control conditions and the cycle unit are
    /// index ints whose meanings are listed in the field comments. Nothing here checks that an
    /// index is in range, so a SamplingCycleUnit of 7 is stored as given.
    /// </summary>
    [Serializable]
    public class XYLineChartUnit : MoveableDisplayUnit
    {
        // 系统参数_数据采样点数
        private long samplingCycle = 1000L;            // 型号：XY折线图 系统参数_采样周期
        /// <summary>
        /// The cycle and its unit are independent fields. Changing the unit index from 1 to 0 does
        /// not rescale SamplingCycle, so 1000 keeps its number and only its meaning changes.
        /// </summary>
        private int samplingCycleUnit = 1;             // 型号：XY折线图 系统参数_采样周期单位 INDEX:0:ms 1:s 2:min 3:h 4.day

        /// <summary>
        /// Whether this reference is set drives both UseRegOfTriggerType and Type.
        /// </summary>
        private DataVarIdRef triggerTypeVar = new DataVarIdRef();          // 型号：XY折线图 系统参数_触发变量
        private int triggerCondition = 0;              // 型号：XY折线图 系统参数_触发条件 INDEX：0：上升沿 1：下降沿 2：双边沿
        private DataVarIdRef pauseControlVar = new DataVarIdRef();         // 型号：XY折线图 系统参数_暂停控制变量
        private DataVarIdRef clearControlVar = new DataVarIdRef();         // 型号：XY折线图 系统参数_清除控制变量
        private int pauseControlCondition = 0;         // 型号：XY折线图 系统参数_暂停控制条件 INDEX：0：上升沿 1：下降沿 2：双边沿
        private int clearControlCondition = 0;         // 型号：XY折线图 系统参数_清除控制条件 INDEX: 0：上升沿 1：下降沿 2：双边沿

        /// <summary>
        /// The only zoom setting here. Unlike the limits and the sampling points, it has no fixed
        /// value beside it.
        /// </summary>
        private DataVarIdRef zoomVar = new DataVarIdRef();             // 型号：XY折线图 系统参数_缩放控制变量

        /// <summary>
        /// Read by the constructor when it builds the channels. Later changes are not pushed to
        /// channels that already exist.
        /// </summary>
        private int samplingPoints = 10;               // 型号：XY折线图 系统参数_采样点数
        private DataVarIdRef samplingPointsVar = new DataVarIdRef();       // 型号：XY折线图 系统参数_采样点数变量

        // 系统参数_翻页
        private int pointsPerScreen = 10;              // 型号：XY折线图 系统参数_每屏点数
        /// <summary>
        /// Index setting whose companion reference is TurningControlStyleVar. Unlike the other
        /// references in this class, that one has no flag reporting whether it is set.
        /// </summary>
        private int pageTurningControlStyle = 0;       // 型号：XY折线图 系统参数_翻页控制方式 INDEX: 0：按键 1：定时
        private DataVarIdRef turningControlStyleVar = new DataVarIdRef();  // 型号：XY折线图 系统参数_翻页控制变量

        // 图形参数_点位
        private int chanelNum = 1;                     // 型号：XY折线图 系统参数_通道数
        /// <summary>
        /// Built by the constructor with ChanelNum entries. Its length and ChanelNum are separate
        /// state, so setting ChanelNum to 3 leaves a one-element array until a caller replaces it.
        /// </summary>
        private DataChanel[] dataChanels;      // 型号：XY折线图 系统参数_通道集合

        /// <summary>
        /// The default X range is 0 to 100, and the Y range defaults the same way. Nothing keeps a
        /// lower limit below its upper limit, and each limit may instead be tied to a variable,
        /// reported by its UseRegOf flag.
        /// </summary>
        private double xUpperLimit = 100;              // 型号：XY折线图 图形参数_X坐标系统参数_X独立坐标系_X上限值
        private DataVarIdRef xUpperLimitVar = new DataVarIdRef();          // 型号：XY折线图 图形参数_X坐标系统参数_X独立坐标系_X上限值变量
        private double xLowerLimit = 0;                // 型号：XY折线图 图形参数_X坐标系统参数_X独立坐标系_X下限值
        private DataVarIdRef xLowerLimitVar = new DataVarIdRef();          // 型号：XY折线图 图形参数_X坐标系统参数_X独立坐标系_X下限值变量

        // Y
        private double yUpperLimit = 100;              // 型号：XY折线图 图形参数_Y坐标系统参数_Y独立坐标系_Y上限值
        private DataVarIdRef yUpperLimitVar = new DataVarIdRef();          // 型号：XY折线图 图形参数_Y坐标系统参数_Y独立坐标系_Y上限值变量
        private double yLowerLimit = 0;                // 型号：XY折线图 图形参数_Y坐标系统参数_Y独立坐标系_Y下限值
        private DataVarIdRef yLowerLimitVar = new DataVarIdRef();          // 型号：XY折线图 图形参数_Y坐标系统参数_Y独立坐标系_Y下限值变量

        // 图形参数_参考线
        private int referenceLineNum = 0;              // 型号：XY折线图 图形参数_参考线数
        /// <summary>
        /// Starts as an empty array, not null, because ReferenceLineNum defaults to 0 and the
        /// constructor still allocates a zero-length array.
        /// </summary>
        private ReferenceLine[] referenceLines;        // 型号：XY折线图 图形参数_参考线集合

        // 图形参数_背景颜色
        private int lineChartBackColor = ConvertHelper.ColorToInt(System.Drawing.Color.White);     //型号：XY折线图 图形参数_背景_折线图背景 
        private int scaleAreaBackColor = ConvertHelper.ColorToInt(System.Drawing.Color.White);     //型号：XY折线图 图形参数_背景_刻度区背景

        // 图形参数_网格
        private bool useGrid = false;
        /// <summary>
        /// Grid divisions, style and color are kept whether or not UseGrid is on, so turning the
        /// grid back on shows the same settings.
        /// </summary>
        private int xGridEqualNum = 5;                 // 型号：XY折线图 图形参数_网格_X轴方向等分
        private int yGridEqualNum = 5;                 // 型号：XY折线图 图形参数_网格_Y轴方向等分
        private int gridLineStyle = 0;                 // 型号：XY折线图 图形参数_网格_线样式
        private int gridLineColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black); // 型号：XY折线图 图形参数_网格_线颜色

        // 图形参数_坐标刻度_X刻度
        private bool useXScale = true;              // 型号：XY折线图 图形参数_坐标刻度是否使用_X刻度
        private int xScaleColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black);   // 型号：XY折线图 图形参数_坐标刻度_X刻度颜色
        private int xPrimaryScaleNum = 3;              // 型号：XY折线图 图形参数_坐标刻度_X刻度主刻度数
        private int xPrimaryScaleLen = 10;              // 型号：XY折线图 图形参数_坐标刻度_X刻度主刻度长度
        /// <summary>
        /// The secondary-scale switch is separate from the count and length beside it. Turning it
        /// off leaves XSecondaryScaleNum 2 and XSecondaryScaleLen 10 stored, and the Y scale is
        /// laid out the same way.
        /// </summary>
        private bool useXSecondaryScaleNum = true;              // 型号：XY折线图 图形参数_坐标刻度是否使用_X刻度副刻度数
        private int xSecondaryScaleNum = 2;            // 型号：XY折线图 图形参数_坐标刻度_X刻度副刻度数
        private int xSecondaryScaleLen = 10;            // 型号：XY折线图 图形参数_坐标刻度_X刻度副刻度长度
        private int xScaleMarkShowNumber = 1;          // 型号：XY折线图 图形参数_坐标刻度_X刻度标记显示数字
        private int xScaleMarkact = 5;                 // 型号：XY折线图 图形参数_坐标刻度_X刻度标记整数位数
        private int xScaleMarkbct = 2;                 // 型号：XY折线图 图形参数_坐标刻度_X刻度标记小数位数
        /// <summary>
        /// The X and Y mark fonts default to the same family name but are set independently, and
        /// neither name is checked when stored.
        /// </summary>
        private String xScaleMarkFont = "Arial";                // 型号：XY折线图 图形参数_坐标刻度_X刻度标记显示字体
        private int xScaleMarkSize = 12;                // 型号：XY折线图 图形参数_坐标刻度_X刻度标记字体大小
        private int xScaleMarkColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black);        // 型号：XY折线图 图形参数_坐标刻度_X刻度标记字体颜色

        // 图形参数_坐标刻度_Y刻度
        private bool useYScale = true;              // 型号：XY折线图 图形参数_坐标刻度是否使用_Y刻度
        private int yScaleColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black);        // 型号：XY折线图 图形参数_坐标刻度_Y刻度颜色
        private int yPrimaryScaleNum = 3;              // 型号：XY折线图 图形参数_坐标刻度_Y刻度主刻度数
        private int yPrimaryScaleLen = 10;              // 型号：XY折线图 图形参数_坐标刻度_Y刻度主刻度长度
        private bool useYSecondaryScaleNum = true;              // 型号：XY折线图 图形参数_坐标刻度是否使用_Y刻度副刻度数
        private int ySecondaryScaleNum = 2;            // 型号：XY折线图 图形参数_坐标刻度_Y刻度副刻度数
        private int ySecondaryScaleLen = 10;            // 型号：XY折线图 图形参数_坐标刻度_Y刻度副刻度长度
        private int yScaleMarkShowNumber = 1;          // 型号：XY折线图 图形参数_坐标刻度_Y刻度标记显示数字
        private int yScaleMarkact = 5;                 // 型号：XY折线图 图形参数_坐标刻度_Y刻度标记整数位数
        private int yScaleMarkbct = 2;                 // 型号：XY折线图 图形参数_坐标刻度_Y刻度标记小数位数
        private String yScaleMarkFont = "Arial";                // 型号：XY折线图 图形参数_坐标刻度_Y刻度标记显示字体
        private int yScaleMarkSize = 12;               // 型号：XY折线图 图形参数_坐标刻度_Y刻度标记字体大小
        private int yScaleMarkColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black);       // 型号：XY折线图 图形参数_坐标刻度_Y刻度标记字体颜色
        /// <summary>
        /// Created at construction; the setter accepts any reference, including null.
        /// </summary>
        private XYDrawPosition drawPosition = new XYDrawPosition();               // 型号：XY折线图 图形参数_图形坐标位置

        /// <summary>
        /// 名称: the chart's name, typed on the dialog's first page.
        /// </summary>
        public string ChartName { get; set; } = string.Empty;


        /// <summary>
        /// The array fields are still null when this runs, so both branches execute for every new
        /// unit. With the defaults this makes one DataChanel with Index 1 and a zero-length
        /// ReferenceLine array.
        /// </summary>
        public XYLineChartUnit()
        {
            if (this.DataChanels == null)
            {
                // The length is ChanelNum as it stands during construction, which is the
                // initializer value 1.
                this.DataChanels = new DataChanel[this.ChanelNum];
                for (int i = 0; i < this.ChanelNum; i++)
                {
                    // Passing i + 1 numbers channels from 1, so DataChanels[0].Index is 1 and
                    // DataChanels[2].Index would be 3.
                    DataChanels[i] = new DataChanel((i + 1), this.SamplingPoints);
                }
            }
            if (this.ReferenceLines == null)
            {
                this.ReferenceLines = new ReferenceLine[this.ReferenceLineNum];
                for (int i = 0; i < this.ReferenceLineNum; i++)
                {
                    // With ReferenceLineNum at its default of 0 this loop does not run. When it
                    // does, line indexes start at 1 and the value of each line stays at its
                    // default.
                    ReferenceLines[i] = new ReferenceLine((i + 1));
                }
            }
        }
        
        /// <summary>
        /// Derived, never stored: 1 when TriggerTypeVar is set and 0 otherwise. It has no
        /// JsonIgnore, so Json.NET under default settings writes it, but with no setter it is
        /// recomputed rather than read back.
        /// </summary>
        public int Type
        {
            get
            {
                if (this.UseRegOfTriggerType == true)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// The flags built like this one are all JsonIgnore and are recomputed from IsEmpty on
        /// every read, so they cannot drift from their reference. If the reference has been set to
        /// null, reading the flag throws NullReferenceException.
        /// </summary>
        [JsonIgnore]
        public bool UseRegOfTriggerType
        {
            get
            {
                return !this.triggerTypeVar.IsEmpty;
            }
        }
        /// <summary>
        /// A long, unlike the other counts here. Nothing rejects 0 or negative values.
        /// </summary>
        public long SamplingCycle
        {
            get
            {
                return this.samplingCycle;
            }
            set
            {
                this.samplingCycle = value;
            }
        }
        public Int32 SamplingCycleUnit
        {
            get
            {
                return this.samplingCycleUnit;
            }
            set
            {
                this.samplingCycleUnit = value;
            }
        }
        /// <summary>
        /// Replacing this reference changes UseRegOfTriggerType and Type on their next read,
        /// because both look at the reference each time.
        /// </summary>
        public DataVarIdRef TriggerTypeVar
        {
            get
            {
                return this.triggerTypeVar;
            }
            set
            {
                this.triggerTypeVar = value;
            }
        }
        /// <summary>
        /// Index into the edge choices listed in the field comment; values outside those choices
        /// are stored unchecked.
        /// </summary>
        public Int32 TriggerCondition
        {
            get
            {
                return this.triggerCondition;
            }
            set
            {
                this.triggerCondition = value;
            }
        }
        [JsonIgnore]
        public bool UseRegOfPauseControl
        {
            get
            {
                return !this.pauseControlVar.IsEmpty;
            }
        }
        /// <summary>
        /// The pause and clear controls each pair a reference with a condition index. Setting a
        /// condition does nothing unless something reads the reference as well.
        /// </summary>
        public DataVarIdRef PauseControlVar
        {
            get
            {
                return this.pauseControlVar;
            }
            set
            {
                this.pauseControlVar = value;
            }
        }
        [JsonIgnore]
        public bool UseRegOfClearControl
        {
            get
            {
                return !this.clearControlVar.IsEmpty;
            }
        }
        
        public DataVarIdRef ClearControlVar
        {
            get
            {
                return this.clearControlVar;
            }
            set
            {
                this.clearControlVar = value;
            }
        }
        public Int32 PauseControlCondition
        {
            get
            {
                return this.pauseControlCondition;
            }
            set
            {
                this.pauseControlCondition = value;
            }
        }
        public Int32 ClearControlCondition
        {
            get
            {
                return this.clearControlCondition;
            }
            set
            {
                this.clearControlCondition = value;
            }
        }
       
        /// <summary>
        /// Follows the same pattern as UseRegOfTriggerType, over ZoomVar.
        /// </summary>
        [JsonIgnore]
        public bool UseZoomReg     
        {
            get
            {
                return !this.zoomVar.IsEmpty;
            }
        }
        public DataVarIdRef ZoomVar     
        {
            get
            {
                return this.zoomVar;
            }
            set
            {
                this.zoomVar = value;
            }
        }
        /// <summary>
        /// Changing it after construction leaves existing channels untouched, and it is not checked
        /// against PointsPerScreen.
        /// </summary>
        public Int32 SamplingPoints     
        {
            get
            {
                return this.samplingPoints;
            }
            set
            {
                this.samplingPoints = value;
            }
        }
        [JsonIgnore]
        public bool UseRegOfSamplingPoints     
        {
            get
            {
                return !this.samplingPointsVar.IsEmpty;
            }
        }
        public DataVarIdRef SamplingPointsVar     
        {
            get
            {
                return this.samplingPointsVar;
            }
            set
            {
                this.samplingPointsVar = value;
            }
        }
        /// <summary>
        /// Defaults to the same 10 as SamplingPoints, but the two are stored separately and nothing
        /// keeps one from exceeding the other.
        /// </summary>
        public Int32 PointsPerScreen     
        {
            get
            {
                return this.pointsPerScreen;
            }
            set
            {
                this.pointsPerScreen = value;
            }
        }
        public Int32 PageTurningControlStyle     
        {
            get
            {
                return this.pageTurningControlStyle;
            }
            set
            {
                this.pageTurningControlStyle = value;
            }
        }
        public DataVarIdRef TurningControlStyleVar     
        {
            get
            {
                return this.turningControlStyleVar;
            }
            set
            {
                this.turningControlStyleVar = value;
            }
        }

        /// <summary>
        /// The setter stores only the count, so DataChanels keeps its old length.
        /// </summary>
        public Int32 ChanelNum
        {
            get
            {
                return this.chanelNum;
            }
            set
            {
                this.chanelNum = value;
            }
        }
        /// <summary>
        /// Returns the live array, so edits to its elements change this unit. An assigned array is
        /// kept as given, and its length is not checked against ChanelNum.
        /// </summary>
        public DataChanel[] DataChanels
        {
            get
            {
                return dataChanels;
            }
            set
            {
                this.dataChanels = value;
            }
        }
        /// <summary>
        /// The limit stored here stands beside XUpperLimitVar, and this class keeps both values
        /// rather than picking one.
        /// </summary>
        public Double XUpperLimit     
        {
            get
            {
                return this.xUpperLimit;
            }
            set
            {
                this.xUpperLimit = value;
            }
        }
        [JsonIgnore]
        public bool UseRegOfXUpperLimit     
        {
            get
            {
                return !this.xUpperLimitVar.IsEmpty;
            }
        }
        public DataVarIdRef XUpperLimitVar     
        {
            get
            {
                return this.xUpperLimitVar;
            }
            set
            {
                this.xUpperLimitVar = value;
            }
        }
        public Double XLowerLimit     
        {
            get
            {
                return this.xLowerLimit;
            }
            set
            {
                this.xLowerLimit = value;
            }
        }
        [JsonIgnore]
        public bool UseRegOfXLowerLimit     
        {
            get
            {
                return !this.xLowerLimitVar.IsEmpty;
            }
        }
        public DataVarIdRef XLowerLimitVar     
        {
            get
            {
                return this.xLowerLimitVar;
            }
            set
            {
                this.xLowerLimitVar = value;
            }
        }


        /// <summary>
        /// Same pairing as the X limits: a fixed double plus a variable reference, with no ordering
        /// check against YLowerLimit.
        /// </summary>
        public Double YUpperLimit
        {
            get
            {
                return this.yUpperLimit;
            }
            set
            {
                this.yUpperLimit = value;
            }
        }
        [JsonIgnore]
        public bool UseRegOfYUpperLimit
        {
            get
            {
                return !this.yUpperLimitVar.IsEmpty;
            }
        }
        public DataVarIdRef YUpperLimitVar
        {
            get
            {
                return this.yUpperLimitVar;
            }
            set
            {
                this.yUpperLimitVar = value;
            }
        }
        public Double YLowerLimit
        {
            get
            {
                return this.yLowerLimit;
            }
            set
            {
                this.yLowerLimit = value;
            }
        }
        [JsonIgnore]
        public bool UseRegOfYLowerLimit
        {
            get
            {
                return !this.yLowerLimitVar.IsEmpty;
            }
        }
        public DataVarIdRef YLowerLimitVar
        {
            get
            {
                return this.yLowerLimitVar;
            }
            set
            {
                this.yLowerLimitVar = value;
            }
        }

        /// <summary>
        /// The setter stores only the count, so ReferenceLines keeps its old length; setting 2
        /// still leaves the empty array.
        /// </summary>
        public Int32 ReferenceLineNum
        {
            get
            {
                return this.referenceLineNum;
            }
            set
            {
                this.referenceLineNum = value;
            }
        }
        /// <summary>
        /// Returns the live array, and an assigned array replaces it without any check against
        /// ReferenceLineNum.
        /// </summary>
        public ReferenceLine[] ReferenceLines
        {
            get
            {
                return referenceLines;
            }
            set
            {
                this.referenceLines = value;
            }
        }

        /// <summary>
        /// The chart background and the scale-area background are separate colors, and both start
        /// white.
        /// </summary>
        public Int32 LineChartBackColor
        {
            get
            {
                return this.lineChartBackColor;
            }
            set
            {
                this.lineChartBackColor = value;
            }
        }
        public Int32 ScaleAreaBackColor
        {
            get
            {
                return this.scaleAreaBackColor;
            }
            set
            {
                this.scaleAreaBackColor = value;
            }
        }

        /// <summary>
        /// Defaults to false while the grid fields already hold 5 by 5 divisions, so turning it on
        /// shows those settings at once.
        /// </summary>
        public Boolean UseGrid
        {
            get
            {
                return this.useGrid;
            }
            set
            {
                this.useGrid = value;
            }
        }
        public Int32 XGridEqualNum
        {
            get
            {
                return this.xGridEqualNum;
            }
            set
            {
                this.xGridEqualNum = value;
            }
        }
        public Int32 YGridEqualNum
        {
            get
            {
                return this.yGridEqualNum;
            }
            set
            {
                this.yGridEqualNum = value;
            }
        }
        public Int32 GridLineStyle
        {
            get
            {
                return this.gridLineStyle;
            }
            set
            {
                this.gridLineStyle = value;
            }
        }
        public Int32 GridLineColor
        {
            get
            {
                return this.gridLineColor;
            }
            set
            {
                this.gridLineColor = value;
            }
        }

        public Boolean UseXScale
        {
            get
            {
                return this.useXScale;
            }
            set
            {
                this.useXScale = value;
            }
        }
        public Int32 XScaleColor
        {
            get
            {
                return this.xScaleColor;
            }
            set
            {
                this.xScaleColor = value;
            }
        }
        /// <summary>
        /// Count and length of the primary marks are separate ints. Neither is bounded, and the
        /// defaults are 3 marks of length 10.
        /// </summary>
        public Int32 XPrimaryScaleNum
        {
            get
            {
                return this.xPrimaryScaleNum;
            }
            set
            {
                this.xPrimaryScaleNum = value;
            }
        }
        public Int32 XPrimaryScaleLen
        {
            get
            {
                return this.xPrimaryScaleLen;
            }
            set
            {
                this.xPrimaryScaleLen = value;
            }
        }
        public Boolean UseXSecondaryScaleNum
        {
            get
            {
                return this.useXSecondaryScaleNum;
            }
            set
            {
                this.useXSecondaryScaleNum = value;
            }
        }
        public Int32 XSecondaryScaleNum
        {
            get
            {
                return this.xSecondaryScaleNum;
            }
            set
            {
                this.xSecondaryScaleNum = value;
            }
        }
        public Int32 XSecondaryScaleLen
        {
            get
            {
                return this.xSecondaryScaleLen;
            }
            set
            {
                this.xSecondaryScaleLen = value;
            }
        }
        /// <summary>
        /// Stored as an int although it defaults to 1; any other value is kept unchanged.
        /// </summary>
        public Int32 XScaleMarkShowNumber
        {
            get
            {
                return this.xScaleMarkShowNumber;
            }
            set
            {
                this.xScaleMarkShowNumber = value;
            }
        }
        /// <summary>
        /// The property name differs from the field spelling only in case, and Json.NET under
        /// default settings writes the property name, so renaming the property changes the saved
        /// key.
        /// </summary>
        public Int32 XScaleMarkAct
        {
            get
            {
                return this.xScaleMarkact;
            }
            set
            {
                this.xScaleMarkact = value;
            }
        }
        public Int32 XScaleMarkBct
        {
            get
            {
                return this.xScaleMarkbct;
            }
            set
            {
                this.xScaleMarkbct = value;
            }
        }
        public String XScaleMarkFont
        {
            get
            {
                return this.xScaleMarkFont;
            }
            set
            {
                this.xScaleMarkFont = value;
            }
        }
        public Int32 XScaleMarkSize
        {
            get
            {
                return this.xScaleMarkSize;
            }
            set
            {
                this.xScaleMarkSize = value;
            }
        }
        public Int32 XScaleMarkColor
        {
            get
            {
                return this.xScaleMarkColor;
            }
            set
            {
                this.xScaleMarkColor = value;
            }
        }

        /// <summary>
        /// Turning the Y scale off keeps its color, counts, lengths and mark font settings, just as
        /// UseXScale does for X.
        /// </summary>
        public Boolean UseYScale
        {
            get
            {
                return this.useYScale;
            }
            set
            {
                this.useYScale = value;
            }
        }
        public Int32 YScaleColor
        {
            get
            {
                return this.yScaleColor;
            }
            set
            {
                this.yScaleColor = value;
            }
        }
        public Int32 YPrimaryScaleNum
        {
            get
            {
                return this.yPrimaryScaleNum;
            }
            set
            {
                this.yPrimaryScaleNum = value;
            }
        }
        public Int32 YPrimaryScaleLen
        {
            get
            {
                return this.yPrimaryScaleLen;
            }
            set
            {
                this.yPrimaryScaleLen = value;
            }
        }
        public Boolean UseYSecondaryScaleNum
        {
            get
            {
                return this.useYSecondaryScaleNum;
            }
            set
            {
                this.useYSecondaryScaleNum = value;
            }
        }
        public Int32 YSecondaryScaleNum
        {
            get
            {
                return this.ySecondaryScaleNum;
            }
            set
            {
                this.ySecondaryScaleNum = value;
            }
        }
        public Int32 YSecondaryScaleLen
        {
            get
            {
                return this.ySecondaryScaleLen;
            }
            set
            {
                this.ySecondaryScaleLen = value;
            }
        }
        public Int32 YScaleMarkShowNumber
        {
            get
            {
                return this.yScaleMarkShowNumber;
            }
            set
            {
                this.yScaleMarkShowNumber = value;
            }
        }
        public Int32 YScaleMarkAct
        {
            get
            {
                return this.yScaleMarkact;
            }
            set
            {
                this.yScaleMarkact = value;
            }
        }
        public Int32 YScaleMarkBct
        {
            get
            {
                return this.yScaleMarkbct;
            }
            set
            {
                this.yScaleMarkbct = value;
            }
        }
        public String YScaleMarkFont
        {
            get
            {
                return this.yScaleMarkFont;
            }
            set
            {
                this.yScaleMarkFont = value;
            }
        }
        public Int32 YScaleMarkSize
        {
            get
            {
                return this.yScaleMarkSize;
            }
            set
            {
                this.yScaleMarkSize = value;
            }
        }
        public Int32 YScaleMarkColor
        {
            get
            {
                return this.yScaleMarkColor;
            }
            set
            {
                this.yScaleMarkColor = value;
            }
        }
        /// <summary>
        /// Returns the live object, so changes made through it apply to this unit without a set.
        /// </summary>
        public XYDrawPosition DrawPosition
        {
            get
            {
                return drawPosition;
            }
            set
            {
                this.drawPosition = value;
            }
        }
    }
    /// <summary>
    /// One XY channel: an X and a Y variable reference, each with its own data type and format,
    /// plus line and dot styles. By default both axes are Word and Unsigned, with a black line of
    /// size 1 and black dots of size 4.
    /// </summary>
    [Serializable]
    public class DataChanel
    {

        //线颜色,线粗,线型
        private int index = 1;     // 型号：XY折线图 系统参数_通道_索引 横向
        /// <summary>
        /// Stored beside XAdd and YAdd; this class does not tie the two references together when
        /// the flag is true.
        /// </summary>
        private bool isXYDataFromSameSource = true;   // 型号：XY折线图 系统参数_通道_数据来源相同 横向

        private DataVarIdRef xAdd = new DataVarIdRef();       // 型号：XY折线图 系统参数_通道_地址X
        private DataVarIdRef yAdd = new DataVarIdRef();       // 型号：XY折线图 系统参数_通道_地址Y

        /// <summary>
        /// Type and format use the project enums aliased at the top as DataType and DataFormat. The
        /// string DisPlay properties read and write these same fields.
        /// </summary>
        private DataType xType = DataType.Word;        // 型号：XY折线图 系统参数_通道_类型X
        private DataFormat xFormat = DataFormat.Unsigned;// 型号：XY折线图 系统参数_通道_格式X

        private DataType yType = DataType.Word;        // 型号：XY折线图 系统参数_通道_类型Y
        private DataFormat yFormat = DataFormat.Unsigned;// 型号：XY折线图 系统参数_通道_格式Y

        private int curveStyle = 0;        // 型号：XY折线图 系统参数_通道_曲线样式

        private int lineColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black);    // 型号：XY折线图 系统参数_通道_线颜色
        private int lineSize = 1;            // 型号：XY折线图 系统参数_通道_线粗
        private int lineStyle = 0;         // 型号：XY折线图 系统参数_通道_线型

        private int drawDotColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black);// 型号：XY折线图 系统参数_通道_画点颜色
        private int drawDotSize = 4;             // 型号：XY折线图 系统参数_通道_画点粗
        private int drawDotStyle = 0;      // 型号：XY折线图 系统参数_通道_画点型

        /// <summary>
        /// Json.NET uses this constructor when it reads channels back; Index then comes from the
        /// saved value, or stays 1 if none was saved.
        /// </summary>
        public DataChanel()
        {
        }
        /// <summary>
        /// Leaves every field except Index at its initializer.
        /// </summary>
        public DataChanel(int index, int sampPoints)
        {
            this.Index = index;
        }

        public int Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
            }
        }

        public bool IsXYDataFromSameSource
        {
            get
            {
                return this.isXYDataFromSameSource;
            }
            set
            {
                this.isXYDataFromSameSource = value;
            }
        }

        /// <summary>
        /// Built at construction, so XAdd and YAdd are not null on a new channel. The setters
        /// accept null.
        /// </summary>
        public DataVarIdRef XAdd
        {
            get
            {
                return this.xAdd;
            }
            set
            {
                this.xAdd = value;
            }
        }
        public DataVarIdRef YAdd
        {
            get
            {
                return this.yAdd;
            }
            set
            {
                this.yAdd = value;
            }
        }

        public DataType XType
        {
            get
            {
                return xType;
            }
            set
            {
                xType = value;
            }
        }
        public DataFormat XFormat
        {
            get
            {
                return xFormat;
            }
            set
            {
                xFormat = value;
            }
        }
        /// <summary>
        /// Get maps XType to its enum member name, so DataType.Word gives "Word", and a value with
        /// no named member gives null. Set parses case-sensitively and also accepts a numeric
        /// string. An unknown name throws ArgumentException and null throws ArgumentNullException,
        /// both leaving XType unchanged. It is not saved because XType already is.
        /// </summary>
        [JsonIgnore]
        public String XTypeDisPlay
        {
            get
            {
                return Enum.GetName(typeof(DataType), this.XType);
            }
            set
            {
                this.XType = (DataType)Enum.Parse(typeof(DataType), value);
            }
        }
        /// <summary>
        /// Same mapping as XTypeDisPlay, over XFormat and the DataFormat enum, so Unsigned gives
        /// "Unsigned".
        /// </summary>
        [JsonIgnore]
        public String XFormatDisPlay
        {
            get
            {
                return Enum.GetName(typeof(DataFormat), this.XFormat);
            }
            set
            {
                this.XFormat = (DataFormat)Enum.Parse(typeof(DataFormat), value);
            }
        }

        public DataType YType
        {
            get
            {
                return yType;
            }
            set
            {
                yType = value;
            }
        }
        public DataFormat YFormat
        {
            get
            {
                return yFormat;
            }
            set
            {
                yFormat = value;
            }
        }
        /// <summary>
        /// Same mapping as XTypeDisPlay, over YType.
        /// </summary>
        [JsonIgnore]
        public String YTypeDisPlay
        {
            get
            {
                return Enum.GetName(typeof(DataType), this.YType);
            }
            set
            {
                this.YType = (DataType)Enum.Parse(typeof(DataType), value);
            }
        }
        /// <summary>
        /// Same mapping as XTypeDisPlay, over YFormat.
        /// </summary>
        [JsonIgnore]
        public String YFormatDisPlay
        {
            get
            {
                return Enum.GetName(typeof(DataFormat), this.YFormat);
            }
            set
            {
                this.YFormat = (DataFormat)Enum.Parse(typeof(DataFormat), value);
            }
        }

       
        /// <summary>
        /// A style code that defaults to 0 and is stored without a range check, as are LineStyle
        /// and DrawDotStyle.
        /// </summary>
        public int CurveStyle
        {
            get
            {
                return this.curveStyle;
            }
            set
            {
                this.curveStyle = value;
            }
        }

        public Int32 LineColor
        {
            get
            {
                return this.lineColor;
            }
            set
            {
                this.lineColor = value;
            }
        }
        public Int32 LineSize
        {
            get
            {
                return this.lineSize;
            }
            set
            {
                this.lineSize = value;
            }
        }
        public Int32 LineStyle
        {
            get
            {
                return this.lineStyle;
            }
            set
            {
                this.lineStyle = value;
            }
        }

        public Int32 DrawDotColor
        {
            get
            {
                return this.drawDotColor;
            }
            set
            {
                this.drawDotColor = value;
            }
        }
        /// <summary>
        /// Defaults to 4, so dots start larger than the size-1 line; any int is stored.
        /// </summary>
        public Int32 DrawDotSize
        {
            get
            {
                return this.drawDotSize;
            }
            set
            {
                this.drawDotSize = value;
            }
        }
        public Int32 DrawDotStyle
        {
            get
            {
                return this.drawDotStyle;
            }
            set
            {
                this.drawDotStyle = value;
            }
        }
    }
    /// <summary>
    /// Pairs an X and a Y variable reference, like the address fields of DataChanel, with no type,
    /// format or style.
    /// </summary>
    [Serializable]
    public class SampPoint
    {
       

        private DataVarIdRef xAdd = new DataVarIdRef();     // 型号：XY折线图 系统参数_通道_地址X
        private DataVarIdRef yAdd = new DataVarIdRef();     // 型号：XY折线图 系统参数_通道_地址Y

        public DataVarIdRef XAdd
        {
            get
            {
                return this.xAdd;
            }
            set
            {
                this.xAdd = value;
            }
        }
        public DataVarIdRef YAdd
        {
            get
            {
                return this.yAdd;
            }
            set
            {
                this.yAdd = value;
            }
        }
    }
    /// <summary>
    /// One reference line: an index, a float value with a text form, an optional value variable and
    /// a color.
    /// </summary>
    [Serializable]
    public class ReferenceLine
    {
        //索引 参考线数值 参考线颜色
        private int index = 1;       // 型号：XY折线图 图形参数_参考线_参考线索引
        /// <summary>
        /// The defaults match, with value 1 and text "1". Only the value-taking constructors keep
        /// them in step; setting LineValue later leaves LineValueDisplay as it was.
        /// </summary>
        private float lineValue = 1;    // 型号：XY折线图 图形参数_参考线_参考线数值
        private string lineValueDisplay = "1";    // 型号：XY折线图 图形参数_参考线_参考线数值显示
        private DataVarIdRef lineValueVar = new DataVarIdRef();  // 型号：XY折线图 图形参数_参考线_参考线数值变量
        /// <summary>
        /// A public field rather than a property. Json.NET writes public fields by default, so the
        /// color is saved under LineColor, and LineColorC is only a Color view of it.
        /// </summary>
        public int LineColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black);    // 型号：XY折线图 图形参数_参考线_参考线颜色
        /// <summary>
        /// Leaves index 1, value 1, text "1" and a black color.
        /// </summary>
        public ReferenceLine()
        {
        }
        /// <summary>
        /// The form the unit's constructor uses; the value stays 1 and the text stays "1".
        /// </summary>
        public ReferenceLine(int index)
        {
            this.Index = index;
        }
        /// <summary>
        /// The text comes from Convert.ToString on a float, which uses the current culture: 2.5f
        /// gives "2.5" under a culture with a dot as the decimal mark and "2,5" under one with a
        /// comma.
        /// </summary>
        public ReferenceLine(int index, float value)
        {
            this.Index = index;
            this.LineValue = value;
            this.LineValueDisplay = Convert.ToString(LineValue);
        }
        /// <summary>
        /// Same as the two-argument form, then stores the color as an int through LineColorC.
        /// </summary>
        public ReferenceLine(int index, float value, System.Drawing.Color lineColor)
        {
            this.Index = index;
            this.LineValue = value;
            this.LineValueDisplay = Convert.ToString(LineValue);
            this.LineColorC = lineColor;
        }

        public int Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
            }
        }
        public float LineValue
        {
            get
            {
                return this.lineValue;
            }
            set
            {
                this.lineValue = value;
            }
        }
        /// <summary>
        /// Not saved, so a line read back with LineValue 7 still shows "1" until something rebuilds
        /// the text from LineValue.
        /// </summary>
        [JsonIgnore]
        public string LineValueDisplay
        {
            get
            {
                return this.lineValueDisplay;
            }
            set
            {
                this.lineValueDisplay = value;
            }
        }
        /// <summary>
        /// Recomputed from LineValueVar on each read, like the unit's flags, and throws if that
        /// reference has been set to null.
        /// </summary>
        [JsonIgnore]
        public bool UseRegLineValue
        {
            get
            {
                return !this.lineValueVar.IsEmpty;
            }
        }
        public DataVarIdRef LineValueVar
        {
            get
            {
                return this.lineValueVar;
            }
            set
            {
                this.lineValueVar = value;
            }
        }

        /// <summary>
        /// Converts on every access through ConvertHelper, so the int field stays the only stored
        /// color; setting a Color writes its encoded int into LineColor.
        /// </summary>
        [JsonIgnore]
        public System.Drawing.Color LineColorC
        {
            get
            {
                return ConvertHelper.IntToColor(this.LineColor);
            }
            set
            {
                this.LineColor = ConvertHelper.ColorToInt(value);
            }
        }

    }
}
