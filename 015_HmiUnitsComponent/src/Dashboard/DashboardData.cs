/*
 * Holds the editable settings of a dashboard gauge display unit as plain serializable state,
 * extending MoveableDisplayUnit. Every private field has a default value and a get/set property
 * that stores or returns it with no validation. Ranges and orderings, such as the default zone
 * limits 10 < 20 < 80 < 90 inside the 0..100 scale, therefore hold only if callers keep them.
 * Several values come as a fixed preset plus a DataVarIdRef variable reference, with a boolean
 * flag to choose between them that this class only stores and never acts on. Colors are kept as
 * ints produced by ColorParseHelper.RGB2Int, and the only property with logic is TypeFaceGraduate,
 * which creates its StringStyle on first read.
 */
using DotNet.Hmi.Core.Tool.ColorParse;
using Hmi.BaseTool.Json;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Newtonsoft.Json;
using System;
using System.Drawing;

namespace Hmi.Units.Component.Dashboard
{
    /// <summary>
    /// 仪表盘构件所需的数据。
    /// </summary>
    [Serializable]
    public class DashboardData : MoveableDisplayUnit
    {
        /// <summary>
        /// Variable reference for the value the gauge shows; unlike the limits below, it has no
        /// preset alternative and no flag. It starts as a new instance, but the setter accepts any
        /// value, including null.
        /// </summary>
        private DataVarIdRef dataCtlSign = new DataVarIdRef();
        /// <summary>
        /// Chooses between MaxData and MaxValue as the scale maximum. This class only stores the
        /// choice and switches nothing itself, so both sources keep their contents whichever way
        /// the flag is set.
        /// </summary>
        private bool maxUseAddr = false;
        /// <summary>
        /// Backing field for MinUseAddr; its word order differs from maxUseAddr, so search by the
        /// property name when tracing the minimum flag.
        /// </summary>
        private bool useMinAddr = false;
        /// <summary>
        /// The max and min variable references start as fresh instances, so their getters return
        /// non-null objects on a new unit until a caller assigns something else.
        /// </summary>
        private DataVarIdRef maxData = new DataVarIdRef();
        private DataVarIdRef minData = new DataVarIdRef();
        /// <summary>
        /// The default scale runs from 0 to 100. Nothing keeps MinValue below MaxValue: setting
        /// MinValue to 150 while MaxValue stays 100 is stored exactly as given.
        /// </summary>
        private decimal maxValue = 100;
        private decimal minValue = 0;
        /// <summary>
        /// Colors here and below are ints from ColorParseHelper.RGB2Int rather than Color objects,
        /// so they are held and serialized as plain numbers.
        /// </summary>
        private int dataColor = ColorParseHelper.RGB2Int(Color.Green);                                // 可编辑 刻度数据颜色

        #region 仪表盘

        /// <summary>
        /// Ring width as an int; NormalRingWidthHelp holds a separate decimal value that starts at
        /// the same 5.
        /// </summary>
        private int normalRingWidth = 5;                                                             // 可编辑 rdWidth  环宽度
        /// <summary>
        /// Decimal counterpart of normalRingWidth, exposed through the one property marked with the
        /// DllJsonIgnore converter. Nothing in this class copies between the two fields, so writing
        /// one leaves the other unchanged.
        /// </summary>
        private decimal _normalRingWidthHelp = 5;                                                             // 可编辑 rdWidth  环宽度
        /// <summary>
        /// Defaults to 75 and is stored as an int, with no bound tied to the ring width or the axis
        /// radius.
        /// </summary>
        private int ringToCircleCenterLength = 75;                                                   // 可编辑 圆心到环的位置

        #region 报警区域

        /// <summary>
        /// Master switch for the warning zone; the upper and lower warning settings below are kept
        /// whatever its value.
        /// </summary>
        private bool isUsedAlarmLimit = true;                                                        // 可编辑  警界区域是否使用
        /// <summary>
        /// Each bound of the warning zone has its own flag. The upper bound can read
        /// UpperWarnRegister while the lower bound uses the fixed LowerWarnValue, or any other mix.
        /// </summary>
        private bool isUpperWarnValueUsedRegister = false;
        private bool isLowerWarnValueUsedRegister = false;
        /// <summary>
        /// The default warning bounds 20 and 80 sit inside the default 0..100 scale and between the
        /// danger bounds 10 and 90; the setters keep no such order.
        /// </summary>
        private decimal upperWarnValue = 80;                                                         // 可编辑 上警界域预置值
        private DataVarIdRef upperWarnRegister = new DataVarIdRef();                                 // 可编辑 上报警界域寄存器
        private decimal lowerWarnValue = 20;                                                         // 可编辑 下警界域预置值 
        private DataVarIdRef lowerWarnRegister = new DataVarIdRef();                                 // 可编辑 下报警界域寄存器
        /// <summary>
        /// Upper and lower warning colors are separate fields even though both start as yellow,
        /// while the danger zone has a single shared color.
        /// </summary>
        private int upperWarnColor = ColorParseHelper.RGB2Int(Color.Yellow);                         // 可编辑 上警界域颜色
        private int lowerWarnColor = ColorParseHelper.RGB2Int(Color.Yellow);                         // 可编辑 下警界域颜色

        #endregion

        #region 危险区域设置

        /// <summary>
        /// The danger zone mirrors the warning zone layout: an on/off switch, then for each bound a
        /// preset, a register and a flag that chooses between them.
        /// </summary>
        private bool isUsedDangerZone = true;                                                        // 可编辑  危险警界域是否使用
        private bool isUpperDangerUsedRegister = false;
        private bool isLowerDangerUsedRegister = false;
        /// <summary>
        /// The defaults 10 and 90 place the danger bounds outside the warning bounds 20 and 80,
        /// nearer the 0 and 100 scale ends.
        /// </summary>
        private decimal upperDangerValue = 90;                                                       // 可编辑  上危险域预置值
        private DataVarIdRef upperDangerRegister = new DataVarIdRef();                               // 可编辑  上险域寄存器
        private decimal lowerDangerValue = 10;                                                       // 可编辑  下危险域预置值
        private DataVarIdRef lowerDangerRegister = new DataVarIdRef();                               // 可编辑  下危险域寄存器
        /// <summary>
        /// One color serves both the upper and lower danger areas, unlike the two warning colors.
        /// </summary>
        private int dangerColor = ColorParseHelper.RGB2Int(Color.Red);                               // 可编辑  危险域颜色

        #endregion

        /// <summary>
        /// Style references start as new ResIdRef instances, so a fresh unit exposes no null styles
        /// until a caller assigns one.
        /// </summary>
        private ResIdRef dashBoardStyle = new ResIdRef();                                            // 可编辑  选择仪表盘样式
        /// <summary>
        /// Paired with cuttedBoardStyle; the style reference is kept even while this flag is false.
        /// </summary>
        private bool isCuttedBoarder = false;                                                        // 可编辑  环是否被切割
        private ResIdRef cuttedBoardStyle = new ResIdRef();                                          // 可编辑  切割环样式
        /// <summary>
        /// Integer code with default 0; this class defines no named values or range for it.
        /// </summary>
        private int arcDirection = 0;                                                                // 可编辑  弧形方向
        /// <summary>
        /// The default span is 0 to 360. Neither setter checks the other, so StartAngle may be set
        /// above EndAngle.
        /// </summary>
        private int startAngle = 0;                                                                  // 可编辑  从那个角度开始
        private int endAngle = 360;                                                                  // 可编辑  到那个角度结束
        /// <summary>
        /// Defaults to 100, on what the property documents as a percentage; values outside 0..100
        /// are not rejected.
        /// </summary>
        private int transparency = 100;                                                              // 可编辑  透明度

        #region 表针

        /// <summary>
        /// Pointer style, width 30 and length 100 are independent settings; neither size is clamped
        /// against ringToCircleCenterLength.
        /// </summary>
        private ResIdRef watchHandleStyle = new ResIdRef();                                          // 可编辑  选择表针样式
        private int watchHandleWidth = 30;                                                           // 可编辑  表针宽
        private int watchHandleLength = 100;                                                         // 可编辑  表针长
        private int watchHandleInnerColor = ColorParseHelper.RGB2Int(Color.Red);                     // watchHandleInnerColor 可编辑  表针内部颜色
        private int watchHandleBorderColor = ColorParseHelper.RGB2Int(Color.White);                  // 可编辑  表针边线颜色

        #endregion

        #region 仪表盘中轴

        /// <summary>
        /// The axis follows the same pattern as the pointer: a style reference, one size and two
        /// color ints.
        /// </summary>
        private ResIdRef axisStyle = new ResIdRef();                                                 // 可编辑 选择仪表盘中轴的样式
        private int axisRadius = 30;                                                                 // axisRadius 可编辑 仪表盘中轴的半径
        private int axisInnerColor = ColorParseHelper.RGB2Int(Color.Black);                          // cocAxisBody 可编辑 仪表盘中轴内部颜色
        private int axisBorderColor = ColorParseHelper.RGB2Int(Color.White);                         // coeAxisBody 可编辑 仪表盘中轴外部颜色

        #endregion


        #region 仪表盘刻度

        /// <summary>
        /// Scale marks are off by default; the count, length, color, position and text style fields
        /// below are stored either way.
        /// </summary>
        private bool showGraduate = false;                                                           // 可编辑 array2 显示刻度
        /// <summary>
        /// Main and secondary counts default to 4 and 2. Each is set on its own, and no relation
        /// between them is computed here.
        /// </summary>
        private int mainGraduateCount = 4;                                                           // 可编辑 array2 主刻度余下次刻度
        private int secondaryGraduateCount = 2;                                                      // 可编辑 array2 主刻度余下次刻度
        /// <summary>
        /// Main mark length 12 and secondary length 5 have no enforced ordering; the secondary may
        /// be set longer than the main.
        /// </summary>
        private int mainGraduateLen = 12;                                                            // 可编辑 典型显示刻度长度
        private int secondaryGraduateLen = 5;                                                        // 可编辑 一般显示刻度长度
        private int graduateColor = ColorParseHelper.RGB2Int(Color.Red);                             // 可编辑 刻度颜色
        /// <summary>
        /// graduatePosition and showGraduateSign are integer codes, both 0 by default, with no
        /// values defined in this class.
        /// </summary>
        private int graduatePosition = 0;                                                            // 可编辑 刻度位置
        private int showGraduateSign = 0;                                                            // 可编辑 显示仪表刻度符号
        /// <summary>
        /// Left null here and created on the first read of TypeFaceGraduate, so the object exists
        /// only once something asks for it.
        /// </summary>
        private StringStyle typeFaceGraduate = null;                                                 // 可编辑 刻度字样式

        #endregion

        /// <summary>
        /// The digit counts 0 and 3 are plain ints with no range check; negative values are stored
        /// as given.
        /// </summary>
        private int decimalDigit = 0;                                                                // 可编辑  小数位
        private int integerDigit = 3;                                                                // 可编辑  整数为

        #endregion
        /// <summary>
        /// 仪表盘 的数据构件类数据
        /// </summary>
        public DashboardData() : base()
        {

        }

        #region  构件数据库相关属性
        /// <summary>
        /// 仪表数据
        /// </summary>
        public DataVarIdRef DataCtlSign
        {
            // The getter returns whatever was last assigned, with no lazy creation as in
            // TypeFaceGraduate, so a null set here stays null.
            get { return dataCtlSign; }
            set { dataCtlSign = value; }
        }

        /// <summary>
        /// 获取或设置，是否以变量地址作为最大刻度的数据
        /// </summary>
        /// <value><c>true</c> if [max use address]; otherwise, <c>false</c>.</value>
        public bool MaxUseAddr
        {
            get
            {
                return this.maxUseAddr;
            }
            set
            {
                this.maxUseAddr = value;
            }
        }

        /// <summary>
        /// 获取或设置，是否以变量地址作为最小刻度的数据
        /// </summary>
        /// <value>最小是否采用地址</value>
        public bool MinUseAddr
        {
            get
            {
                return this.useMinAddr;
            }
            set
            {
                this.useMinAddr = value;
            }
        }

        /// <summary>
        /// 获取或设置最大刻度的变量地址
        /// </summary>
        /// <value>最大变量地址</value>
        public DataVarIdRef MaxData
        {
            get { return maxData; }
            set { maxData = value; }
        }

        /// <summary>
        /// 获取或设置最小刻度的变量地址
        /// </summary>
        /// <value>最小变量</value>
        public DataVarIdRef MinData
        {
            get
            {
                return minData;
            }
            set
            {
                minData = value;
            }
        }
        /// <summary>
        /// 获取或设置  最大值，可编辑 ，用作比率
        /// </summary>
        public decimal MaxValue
        {
            get
            {
                return this.maxValue;
            }
            set
            {
                this.maxValue = value;
            }
        }

        /// <summary>
        /// 获取或设置  最小值，可编辑 ，用作比率
        /// </summary>
        public decimal MinValue
        {
            get
            {
                return this.minValue;
            }
            set
            {
                this.minValue = value;
            }
        }

        /// <summary>
        /// 获取或设置  刻度数据颜色 ，可编辑
        /// </summary>
        public int DataColor
        {
            get
            {
                return this.dataColor;
            }
            set
            {
                this.dataColor = value;
            }
        }

        /// <summary>
        /// 获取或设置  rdWidth  环宽度 ，可编辑
        /// </summary>
        public int NormalRingWidth
        {
            get { return normalRingWidth; }
            set { normalRingWidth = value; }
        }

        /// <summary>
        /// 获取或设置  rdWidth  环宽度 ，可编辑
        /// </summary>
        [JsonConverter(typeof(DllJsonIgnore))]
        public decimal NormalRingWidthHelp
        {
            get { return _normalRingWidthHelp; }
            set { _normalRingWidthHelp = value; }
        }
        /// <summary>
        /// 获取或设置  ringToCircleCenterLength   圆心到环的位置 ，可编辑
        /// </summary>
        public int RingToCircleCenterLength
        {
            get { return ringToCircleCenterLength; }
            set { ringToCircleCenterLength = value; }
        }

        #region 允许使用报警区域

        /// <summary>
        /// 获取或设置  array8 IsUsedAlarmLimit   警界区域是否使用 ，可编辑
        /// </summary>
        public bool IsUsedAlarmLimit
        {
            get { return isUsedAlarmLimit; }
            set { isUsedAlarmLimit = value; }
        }

        /// <summary>
        /// 获取或设置  上报警是否使用地址。
        /// </summary>
        public bool IsUpperWarnValueUsedRegister
        {
            get
            {
                return this.isUpperWarnValueUsedRegister;
            }
            set
            {
                this.isUpperWarnValueUsedRegister = value;
            }
        }

        /// <summary>
        /// 获取或设置  下报警是否使用地址。
        /// </summary>
        public bool IsLowerWarnValueUsedRegister
        {
            get
            {
                return this.isLowerWarnValueUsedRegister;
            }
            set
            {
                this.isLowerWarnValueUsedRegister = value;
            }
        }

        /// <summary>
        /// 获取或设置  UpperWarnValue 上警界域预置值 ，可编辑
        /// </summary>
        public decimal UpperWarnValue
        {
            get
            {
                return this.upperWarnValue;
            }
            set
            {
                this.upperWarnValue = value;
            }
        }

        /// <summary>
        /// 获取或设置  上报警界域寄存器
        /// </summary>
        public DataVarIdRef UpperWarnRegister
        {
            get { return upperWarnRegister; }
            set { upperWarnRegister = value; }
        }

        /// <summary>
        /// 获取或设置  LowerWarnValue 下警界域预置值  ，可编辑
        /// </summary>
        public decimal LowerWarnValue
        {
            get
            {
                return this.lowerWarnValue;
            }
            set
            {
                this.lowerWarnValue = value;
            }
        }

        /// <summary>
        /// 获取或设置  下报警界域寄存器
        /// </summary>
        public DataVarIdRef LowerWarnRegister
        {
            get { return lowerWarnRegister; }
            set { lowerWarnRegister = value; }
        }

        /// <summary>
        /// 获取或设置  UpperWarnColor 上警界域颜色 ，可编辑
        /// </summary>
        public int UpperWarnColor
        {
            get
            {
                return this.upperWarnColor;
            }
            set
            {
                this.upperWarnColor = value;
            }
        }

        /// <summary>
        /// 获取或设置  LowerWarnColor 下警界域颜色 ，可编辑
        /// </summary>
        public int LowerWarnColor
        {
            get
            {
                return this.lowerWarnColor;
            }
            set
            {
                this.lowerWarnColor = value;
            }
        }

        #endregion

        #region 危险报警属性

        /// <summary>
        /// 获取或设置  array8 isUsedDangerZone   危险域是否使用 ，可编辑
        /// </summary>
        public bool IsUsedDangerZone
        {
            get
            {
                return this.isUsedDangerZone;
            }
            set
            {
                this.isUsedDangerZone = value;
            }
        }

        /// <summary>
        /// 获取或设置  上报警是否使用地址。
        /// </summary>
        public bool IsUpperDangerUsedRegister
        {
            get
            {
                return this.isUpperDangerUsedRegister;
            }
            set
            {
                this.isUpperDangerUsedRegister = value;
            }
        }

        /// <summary>
        /// 获取或设置  下报警是否使用地址。
        /// </summary>
        public bool IsLowerDangerUsedRegister
        {
            get
            {
                return this.isLowerDangerUsedRegister;
            }
            set
            {
                this.isLowerDangerUsedRegister = value;
            }
        }

        /// <summary>
        /// 获取或设置  UpperDangerValue 上危险域预置值 ，可编辑
        /// </summary>
        public decimal UpperDangerValue
        {
            get
            {
                return this.upperDangerValue;
            }
            set
            {
                this.upperDangerValue = value;
            }
        }

        /// <summary>
        /// 获取或设置  上警界域寄存器，可编辑
        /// </summary>
        public DataVarIdRef UpperDangerRegister
        {
            get { return upperDangerRegister; }
            set { upperDangerRegister = value; }
        }

        /// <summary>
        /// 获取或设置  lowerDangerValue 下危险域预置值  ，可编辑
        /// </summary>
        public decimal LowerDangerValue
        {
            get
            {
                return this.lowerDangerValue;
            }
            set
            {
                this.lowerDangerValue = value;
            }
        }

        /// <summary>
        /// 获取或设置  下警界域寄存器
        /// </summary>
        public DataVarIdRef LowerDangerRegister
        {
            get { return lowerDangerRegister; }
            set { lowerDangerRegister = value; }
        }

        /// <summary>
        /// 获取或设置  dangerColor 危险域颜色 ，可编辑
        /// </summary>
        public int DangerColor
        {
            get
            {
                return this.dangerColor;
            }
            set
            {
                this.dangerColor = value;
            }
        }
        #endregion

        /// <summary>
        /// 获取或设置 选择仪表盘样式
        /// </summary>
        public ResIdRef DashBoardStyle
        {
            // DashBoardStyle, CuttedBoardStyle, WatchHandleStyle and AxisStyle all return the
            // stored ResIdRef directly, with no null fallback.
            get { return dashBoardStyle; }
            set { dashBoardStyle = value; }
        }

        /// <summary>
        /// array1 isCuttedBoarder   环是否被切割 ，可编辑
        /// </summary>
        public bool IsCuttedBoarder
        {
            get { return isCuttedBoarder; }
            set { isCuttedBoarder = value; }
        }

        /// <summary>
        /// 获取或设置 切割环样式
        /// </summary>
        public ResIdRef CuttedBoardStyle
        {
            get { return cuttedBoardStyle; }
            set { cuttedBoardStyle = value; }
        }

        /// <summary>
        /// array1 arcDirection  弧形方向  ，可编辑
        /// </summary>
        public int ArcDirection
        {
            get
            {
                return this.arcDirection;
            }
            set
            {
                this.arcDirection = value;
            }
        }

        /// <summary>
        /// array1从那个角度开始  ，可编辑
        /// </summary>
        public int StartAngle
        {
            get
            {
                return this.startAngle;
            }
            set
            {
                this.startAngle = value;
            }
        }

        /// <summary>
        /// 到那个角度结束  ，可编辑
        /// </summary>
        public int EndAngle
        {
            get
            {
                return this.endAngle;
            }
            set
            {
                this.endAngle = value;
            }
        }

        /// <summary>
        /// (%)透明度  ，可编辑
        /// </summary>
        public int Transparency
        {
            get { return transparency; }
            set { transparency = value; }
        }

        /// <summary>
        /// 表默认样式
        /// </summary>
        public ResIdRef WatchHandleStyle
        {
            get { return watchHandleStyle; }
            set { watchHandleStyle = value; }
        }

        /// <summary>
        /// 表针宽  ，可编辑
        /// </summary>
        public int WatchHandleWidth
        {
            get { return watchHandleWidth; }
            set { watchHandleWidth = value; }
        }

        /// <summary>
        /// 表针长  ，可编辑
        /// </summary>
        public int WatchHandleLength
        {
            get { return watchHandleLength; }
            set { watchHandleLength = value; }
        }

        /// <summary>
        ///  表针内部颜色，可编辑
        /// </summary>
        public int WatchHandleInnerColor
        {
            get { return watchHandleInnerColor; }
            set { watchHandleInnerColor = value; }
        }

        /// <summary>
        /// 表针边线颜色，可编辑
        /// </summary>
        public int WatchHandleBorderColor
        {
            get { return watchHandleBorderColor; }
            set { watchHandleBorderColor = value; }
        }

        /// <summary>
        /// 选择仪表盘中轴的样式，可编辑
        /// </summary>
        public ResIdRef AxisStyle
        {
            get { return axisStyle; }
            set { axisStyle = value; }
        }

        /// <summary>
        /// 仪表盘中轴的半径、，可编辑
        /// </summary>
        public int AxisRadius
        {
            get { return axisRadius; }
            set { axisRadius = value; }
        }

        /// <summary>
        ///  仪表盘中轴内部颜色，可编辑
        /// </summary>
        public int AxisInnerColor
        {
            get { return axisInnerColor; }
            set { axisInnerColor = value; }
        }

        /// <summary>
        /// 仪表盘中轴外圈颜色，可编辑
        /// </summary>
        public int AxisBorderColor
        {
            get { return axisBorderColor; }
            set { axisBorderColor = value; }
        }

        /// <summary>
        /// 获取或设置  array2 ShowGraduate 显示刻度，可编辑
        /// </summary>
        public bool ShowGraduate
        {
            get
            {
                return this.showGraduate;
            }
            set
            {
                this.showGraduate = value;
            }
        }

        /// <summary>
        /// 获取或设置  主刻度数目，可编辑
        /// </summary>
        public int MainGraduateCount
        {
            get
            {
                return this.mainGraduateCount;
            }
            set
            {
                this.mainGraduateCount = value;
            }
        }

        /// <summary>
        /// 获取或设置  次刻度数目，可编辑
        /// </summary>
        public int SecondaryGraduateCount
        {
            get
            {
                return this.secondaryGraduateCount;
            }
            set
            {
                this.secondaryGraduateCount = value;
            }
        }

        /// <summary>
        /// 获取或设置  main_graduate_len 典型显示刻度长度，可编辑
        /// </summary>
        public int MainGraduateLen
        {
            get
            {
                return this.mainGraduateLen;
            }
            set
            {
                this.mainGraduateLen = value;
            }
        }

        /// <summary>
        /// 获取或设置  secondary_graduate_len 一般显示刻度长度，可编辑
        /// </summary>
        public int SecondaryGraduateLen
        {
            get
            {
                return this.secondaryGraduateLen;
            }
            set
            {
                this.secondaryGraduateLen = value;
            }
        }

        /// <summary>
        /// 获取或设置  GraduateColor 刻度颜色，可编辑
        /// </summary>
        public int GraduateColor
        {
            get
            {
                return this.graduateColor;
            }
            set
            {
                this.graduateColor = value;
            }
        }

        /// <summary>
        /// 获取或设置  graduatePosition 刻度位置
        /// </summary>
        public int GraduatePosition
        {
            get { return graduatePosition; }
            set { graduatePosition = value; }
        }

        /// <summary>
        /// 获取或设置  showGraduateSign 显示仪表刻度符号
        /// </summary>
        public int ShowGraduateSign
        {
            get { return showGraduateSign; }
            set { showGraduateSign = value; }
        }

        /// <summary>
        /// 获取或设置  刻度字样式
        /// </summary>
        public StringStyle TypeFaceGraduate
        {
            get
            {
                // Because of this check the getter never returns null: after TypeFaceGraduate is
                // set to null, the next read replaces it with a fresh default StringStyle. Any
                // caller that reads the public property, a serializer included, therefore gets an
                // instance.
                if (typeFaceGraduate == null)
                    typeFaceGraduate = new StringStyle();
                return typeFaceGraduate;
            }
            // Stores the value as given, null included, and creates nothing; creation waits for
            // the next get.
            set { typeFaceGraduate = value; }
        }

        /// <summary>
        /// 获取或设置  DecimalDigit 小数位,可编辑
        /// </summary>
        public int DecimalDigit
        {
            get
            {
                return this.decimalDigit;
            }
            set
            {
                this.decimalDigit = value;
            }
        }

        /// <summary>
        /// 获取或设置  整数位，可编辑
        /// </summary>
        public int IntegerDigit
        {
            get { return integerDigit; }
            set { integerDigit = value; }
        }
        #endregion
    }
}
