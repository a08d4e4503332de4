using Hmi.BaseTool;
using Hmi.Project.Enums;
using Hmi.Project.Modules.Units.XYLineChart;
using Hmi.Project.Units.Basic;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace Hmi.Units.Component.XYTrendChart
{
    /// <summary>
    /// XY趋势图控件
    /// </summary>
    [Serializable()]
    public class XYTrendChartUnit : MoveableDisplayUnit
    {
        /// <summary>
        /// 暂停控件
        /// </summary>
        private DataVarIdRef pauseControlVar = new DataVarIdRef();

        /// <summary>
        /// 暂停控件
        /// </summary>
        private int pauseControlCondition = 0;

        /// <summary>
        /// 清零控件
        /// </summary>
        private DataVarIdRef clearControlVar = new DataVarIdRef();

        /// <summary>
        /// 清零控件
        /// </summary>
        private int clearControlCondition = 0;

        /// <summary>
        /// 逐点刷新信息
        /// </summary>
        private XYTrendFreshUnit trendFreshUnit;

        /// <summary>
        /// 动态缩放信息
        /// </summary>
        private XYTrendZoomUnit trendZoomUnit;

        /// <summary>
        /// 点数据源
        /// </summary>
        private XYTrendPointsUnit trendPointsUnit;

        /// <summary>
        /// X轴坐标范围，Y轴坐标范围
        /// </summary>
        private XYTrendRangeUnit trendRangeUnit;

        /// <summary>
        /// 多通道信息 分为几个趋势通道，每个通道有个编号，默认只有一个通道
        /// </summary>
        private int channelNum = 1;

        /// <summary>
        /// 趋势通道 - 根据通道配置的信息
        /// </summary>
        private XYTrendChannelItem[] trendChannels;

        /// <summary>
        /// Y轴参考线条 每条参考线拥有一个单独的Id，Id由从1开始有序递增;
        /// </summary>
        private int referenceNum = 0;

        /// <summary>
        /// 默认XYTrendReferenceItem
        /// </summary>
        private XYTrendReferenceItem[] trendReferences;

        /// <summary>
        /// 数值显示
        /// </summary>
        private bool numericVisible = false;

        /// <summary>
        /// 图形区域 色 默认白色
        /// </summary>
        private int chartRegionColor = ConvertHelper.ColorToInt(Color.White);

        /// <summary>
        /// 标度区域色 默认白色
        /// </summary>
        private int scaleRegionColor = ConvertHelper.ColorToInt(Color.White);

        /// <summary>
        /// 网格线区间数 默认True 开启
        /// </summary>
        private bool isGridUsed = true;

        /// <summary>
        /// X轴网格线区间数 默认开启 5条
        /// </summary>
        private int xAsixGridNum = 5;

        /// <summary>
        /// Y轴网格线区间数 默认开启 5条
        /// </summary>
        private int yAsixGridNum = 5;

        /// <summary>
        /// 网格线样式 默认是1
        /// </summary>
        private BorderStyles gridStyle = new BorderStyles() { Size = 1};

        /// <summary>
        /// X轴标度
        /// </summary>
        private XYTrendScaleUnit xAsixScale = new XYTrendScaleUnit();

        /// <summary>
        /// Y轴标度
        /// </summary>
        private XYTrendScaleUnit yAsixScale = new XYTrendScaleUnit();

        /// <summary>
        /// XY趋势图绘图位置
        /// </summary>
        private XYDrawPosition drawPosition = new XYDrawPosition();

        /// <summary>
        /// 逐点刷新信息
        /// </summary>
        public XYTrendFreshUnit TrendFreshUnit
        {
            // The four sub-settings are created on first read, so a file saved without them, or a
            // null assigned here, still reads back as defaults rather than null.
            get { if (trendFreshUnit == null) trendFreshUnit = new XYTrendFreshUnit(); return trendFreshUnit; }
            set { trendFreshUnit = value; }
        }

        /// <summary>
        /// 动态缩放信息
        /// </summary>
        public XYTrendZoomUnit TrendZoomUnit
        {
            get { if (trendZoomUnit == null) trendZoomUnit = new XYTrendZoomUnit(); return trendZoomUnit; }
            set { trendZoomUnit = value; }
        }

        /// <summary>
        /// XTrendPointsUnit
        /// </summary>
        public XYTrendPointsUnit TrendPointsUnit
        {
            get { if (trendPointsUnit == null) trendPointsUnit = new XYTrendPointsUnit(); return trendPointsUnit; }
            set { trendPointsUnit = value; }
        }

        /// <summary>
        /// XYTrendRangeUnit
        /// </summary>
        public XYTrendRangeUnit TrendRangeUnit
        {
            get { if (trendRangeUnit == null) trendRangeUnit = new XYTrendRangeUnit(); return trendRangeUnit; }
            set { trendRangeUnit = value; }
        }

        /// <summary>
        /// 是否已设置暂停功能
        /// </summary>
        public bool IsPauseControlUsed
        {
            // Pause is considered configured only when a variable reference is set;
            // PauseControlCondition has no effect on this flag.
            get { return !pauseControlVar.IsEmpty; }
        }

        /// <summary>
        /// 暂停控件
        /// </summary>
        public DataVarIdRef PauseControlVar
        {
            get { return pauseControlVar; }
            set { pauseControlVar = value; }
        }

        /// <summary>
        /// 暂停控件
        /// </summary>
        public int PauseControlCondition
        {
            get { return pauseControlCondition; }
            set { pauseControlCondition = value; }
        }

        /// <summary>
        /// 是否已设置清零功能
        /// </summary>
        public bool IsClearControlUsed
        {
            // Same rule as pause: a clear variable must be set, whatever ClearControlCondition
            // holds.
            get { return !clearControlVar.IsEmpty; }
        }

        /// <summary>
        /// 清零控件
        /// </summary>
        public DataVarIdRef ClearControlVar
        {
            get { return clearControlVar; }
            set { clearControlVar = value; }
        }

        /// <summary>
        /// 清零控件
        /// </summary>
        public int ClearControlCondition
        {
            get { return clearControlCondition; }
            set { clearControlCondition = value; }
        }

        /// <summary>
        /// 多通道信息 分为几个趋势通道，每个通道有个编号，默认只有一个通道
        /// </summary>
        public int ChannleNum
        {
            get { return channelNum; }
            set { channelNum = value; }
        }

        /// <summary>
        /// 趋势通道 - 根据通道配置的信息
        /// </summary>
        public XYTrendChannelItem[] TrendChannels
        {
            // The array is built on first read from ChannleNum at that moment; changing ChannleNum
            // afterwards does not resize an array already created or assigned, so the two can
            // disagree.
            get { if (trendChannels == null) trendChannels = XYTrendChannelItem.New(channelNum); return trendChannels; }
            set { trendChannels = value; }
        }

        /// <summary>
        /// Y轴参考线条个数 每条参考线拥有一个单独的Id，Id由从1开始有序递增
        /// </summary>
        public int ReferenceNum 
        {
            get { return referenceNum; }
            set { referenceNum = value; }
        }

        /// <summary>
        /// Y轴参考线条 
        /// </summary>
        public XYTrendReferenceItem[] TrendReferences
        {
            // Built lazily from ReferenceNum when first read, with Ids 1..ReferenceNum; a later
            // change to ReferenceNum leaves an existing array untouched. With ReferenceNum 0 this
            // yields an empty array, not null.
            get { if (trendReferences == null) trendReferences = XYTrendReferenceItem.New(referenceNum); return trendReferences; }
            set { trendReferences = value; }
        }

        /// <summary>
        /// 数值显示
        /// </summary>
        public bool NumericVisible 
        {
            get { return numericVisible;}
            set { numericVisible = value;}
        }

        /// <summary>
        /// 图形区域 色
        /// </summary>
        public int ChartRegionColor 
        {
            get { return chartRegionColor ; }
            set { chartRegionColor = value ; }
        }

        /// <summary>
        /// 标度区域 色
        /// </summary>
        public int ScaleRegionColor 
        {
            get { return scaleRegionColor ; }
            set { scaleRegionColor = value ; }
        }

        /// <summary>
        /// 网格线区间数 默认True 开启
        /// </summary>
        public bool IsGridUsed 
        {
            get { return isGridUsed; }
            set { isGridUsed = value; }
        }

        /// <summary>
        /// X轴网格线区间数 默认开启 5条
        /// </summary>
        public int XAsixGridNum
        {
            get { return xAsixGridNum; }
            set { xAsixGridNum = value; }
        }

        /// <summary>
        /// Y轴网格线区间数 默认开启 5条
        /// </summary>
        public int YAsixGridNum
        {
            get { return yAsixGridNum; }
            set { yAsixGridNum = value; }
        }

        /// <summary>
        /// 网格线样式 默认是1
        /// </summary>
        public BorderStyles GridStyle
        {
            get { return gridStyle; }
            set { gridStyle = value; }
        }

        /// <summary>
        /// X轴标度
        /// </summary>
        public XYTrendScaleUnit XAsixScale
        {
            get { return xAsixScale; }
            set { xAsixScale = value; }
        }

        /// <summary>
        /// Y轴标度
        /// </summary>
        public XYTrendScaleUnit YAsixScale
        {
            get { return yAsixScale; }
            set { yAsixScale = value; }
        }

        /// <summary>
        /// XY趋势图绘图位置
        /// </summary>
        public XYDrawPosition XYDrawPosition
        {
            get { return drawPosition; }
            set { drawPosition = value; }
        }
    }

    /// <summary>
    /// Y轴参考线条
    /// </summary>
    [Serializable()]
    public class XYTrendReferenceItem
    {
        /// <summary>
        /// 每条参考线拥有一个单独的Id，Id由从1开始有序递增
        /// </summary>
        private int id = 1;

        /// <summary>
        /// 参考线名称
        /// </summary>
        private float desc = 0;

        /// <summary>
        /// 参考线颜色
        /// </summary>
        private int lineColor = ConvertHelper.ColorToInt(Color.Black);

        /// <summary>
        /// 线条类型 - 默认折线
        /// </summary>
        private LineModeEnum lineMode = LineModeEnum.折线;

        /// <summary>
        /// 参考线的点集合
        /// </summary>
        private List<ReferencePoint> pts = new List<ReferencePoint>();

        /// <summary>
        /// XYTrendReferenceItem
        /// </summary>
        /// <param name="id"></param>
        public XYTrendReferenceItem(int id)
        {
            this.id = id;
        }

        /// <summary>
        /// 每条参考线拥有一个单独的Id，Id由从1开始有序递增
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 参考线名称
        /// </summary>
        public float Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        /// <summary>
        /// 参考线颜色 Color颜色类型
        /// </summary>
        public int LineColor 
        {
            get { return lineColor;}
            set { lineColor = value;}
        }

        /// <summary>
        /// 参考线颜色 Color颜色类型
        /// </summary>
        [JsonIgnore]
        public Color LineColorStr
        {
            get { return ConvertHelper.IntToColor(lineColor); }
            set { lineColor = ConvertHelper.ColorToInt(value); }
        }

        /// <summary>
        /// 线条类型 - 默认折线
        /// </summary>
        public LineModeEnum LineMode
        {
            get { return lineMode; }
            set { lineMode = value; }
        }

        /// <summary>
        /// 线条类型 - 默认折线
        /// </summary>
        [JsonIgnore]
        public string LineModeStr
        {
            get { return lineMode.ToString(); }
            set
            {
                // An unknown name leaves lineMode unchanged instead of throwing, so a bad value
                // from a grid or editor is silently ignored. Numeric strings also parse, even ones
                // that match no defined member.
                if (Enum.TryParse<LineModeEnum>(value, out LineModeEnum m))
                {
                    lineMode = m;
                };
            }
        }

        /// <summary>
        /// 参考线的点集合
        /// </summary>
        public List<ReferencePoint> Pts
        {
            get { return pts; }
            set { pts = value; }
        }

        /// <summary>
        /// XYTrendReferenceItems
        /// </summary>
        /// <param name="cnt"></param>
        /// <returns></returns>
        public static XYTrendReferenceItem[] New(int cnt)
        {
            // Ids start at 1, not 0, so New(3) gives items with Ids 1, 2 and 3. A negative cnt
            // makes the array allocation throw.
            XYTrendReferenceItem[] ary = new XYTrendReferenceItem[cnt];
            for (int i = 0; i < cnt; i++)
            {
                ary[i] = new XYTrendReferenceItem(i + 1);
            }
            return ary;
        }
    }

    /// <summary>
    /// Plain X/Y pair used for the points of a reference line.
    /// </summary>
    [Serializable()]
    public class ReferencePoint
    {
        /// <summary>
        /// ReferencePoint
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public ReferencePoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// X
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Y
        /// </summary>
        public double Y { get; set; }
    }

    /// <summary>
    /// 逐点刷新信息
    /// </summary>
    [Serializable()]
    public class XYTrendFreshUnit
    {
        /// <summary>
        /// 采样类型 ，0-定周期 默认，1-触发点
        /// </summary>
        private int sampleType = 0;

        /// <summary>
        /// 定周期功能
        /// </summary>
        private SampleCycleUnit sampleCycle;
        
        /// <summary>
        /// 触发点功能
        /// </summary>
        private SampleTriggerUnit sampleTrigger;

        /// <summary>
        /// 采样类型 ,0-定周期 默认， 1-触发点
        /// </summary>
        public int SampleType
        {
            get { return sampleType; }
            set { sampleType = value; }
        }

        /// <summary>
        /// 定周期功能
        /// </summary>
        public SampleCycleUnit SampleCycle
        {
            // Both sampling modes are kept side by side; SampleType only chooses between them, so
            // switching mode keeps the other mode's settings.
            get { if (sampleCycle == null) sampleCycle = new SampleCycleUnit(); return sampleCycle; }
            set { sampleCycle = value; }
        }

        /// <summary>
        /// 触发点功能
        /// </summary>
        public SampleTriggerUnit SampleTrigger
        {
            get { if (sampleTrigger == null) sampleTrigger = new SampleTriggerUnit(); return sampleTrigger; }
            set { sampleTrigger = value; }
        }
    }

    /// <summary>
    /// 定周期功能
    /// </summary>
    [Serializable()]
    public class SampleCycleUnit
    {
        /// <summary>
        /// 采样周期时间
        /// </summary>
        private int cycleTime = 100;

        /// <summary>
        /// 采样周期时间 , 采样周期时间单位 0-ms 默认 , 1-秒 , 2-分钟
        /// </summary>
        private int cycleUnit = 0;

        /// <summary>
        /// 采样周期时间
        /// </summary>
        public int CycleTime
        {
            get { return cycleTime; }
            set { cycleTime = value; }
        }

        /// <summary>
        /// 采样周期时间单位 0-ms 默认 , 1-秒 , 2-分钟
        /// </summary>
        public int CycleUnit
        {
            get { return cycleUnit; }
            set { cycleUnit = value; }
        }
    }

    /// <summary>
    /// 触发点功能
    /// </summary>
    [Serializable()]
    public class SampleTriggerUnit
    {
        /// <summary>
        /// 触发点 - 数据变量是Bit型，0-上升沿触发 ，1-下降沿触发；数据变量是Word型，0-满足条件触发，1-不满足条件触发；
        /// </summary>
        private int triggerVarType = 0;

        /// <summary>
        /// 触发条件
        /// </summary>
        private TriggerCondition triggerCond;

        /// <summary>
        /// 触发点 - 数据变量是Bit型，0-上升沿触发 ，1-下降沿触发；数据变量是Word型，0-满足条件触发，1-不满足条件触发；
        /// </summary>
        public int TriggerVarType
        {
            get { return triggerVarType; }
            set { triggerVarType = value; }
        }

        /// <summary>
        /// 触发条件
        /// </summary>
        public TriggerCondition TriggerCond
        {
            // Created on first read so trigger settings are never null, even when missing from
            // saved data.
            get { if (triggerCond == null) triggerCond = new TriggerCondition(); return triggerCond; }
            set { triggerCond = value; }
        }
    }

    /// <summary>
    /// 触发条件
    /// </summary>
    [Serializable()]
    public class TriggerCondition
    {
        private DataVarIdRef triggerVarIdRef = new DataVarIdRef();
        private int bitCondition = 0;
        private Conditions wordCondition = 0;
        private ManualOrVar movValueWord = new ManualOrVar(0);
        /// <summary>
        /// -1 is kept as a marker for showing every decimal place, not as a count.
        /// </summary>
        private int decimalNum = -1;

        /// <summary>
        /// 触发条件
        /// </summary>
        public DataVarIdRef TriggerVarIdRef
        {
            get { return triggerVarIdRef; }
            set { triggerVarIdRef = value; }
        }

        /// <summary>
        /// 布尔型 默认正跳变 0正跳变 1负跳变 2跳变
        /// </summary>
        public int BitCondition
        {
            get { return bitCondition; }
            set { bitCondition = value; }
        }

        /// <summary>
        /// 数值型 默认 0 等于
        /// </summary>
        public Conditions WordCondition
        {
            get { return wordCondition; }
            set { wordCondition = value; }
        }

        /// <summary>
        /// 数值型 手动值或变量
        /// </summary>
        public ManualOrVar MovValueWord
        {
            get { return movValueWord; }
            set { movValueWord = value; }
        }

        /// <summary>
        /// 小数位数 实数两位小数  -1 全部小数位显示
        /// </summary>
        public int DecimalNum
        {
            get { return decimalNum; }
            set { decimalNum = value; }
        }
    }

    /// <summary>
    /// 点数据源
    /// </summary>
    [Serializable()]
    public class XYTrendPointsUnit
    {
        private int samplePointNum = 10;
        private DataVarIdRef pointsVarIdRef = new DataVarIdRef();
        private DataVarInfo pointsVarInfo = null;
        private DataVarInfo pointsOffsetVarInfo = null;
        private int sampleFunc = 0;
        private int pointsPerScreen = 10;
        private int pageTurnedMode = 0;
        private DataVarIdRef pageTurnedVarIdRef = new DataVarIdRef();

        /// <summary>
        /// 采样点个数 - 默认为10
        /// </summary>
        public int SamplePointNum
        {
            get { return samplePointNum; }
            set { samplePointNum = value; }
        }

        /// <summary>
        /// X坐标 根据是x轴数值 ， y轴坐标也是（个数变量、通道一标识）
        /// </summary>
        private DataVarIdRef PointsVarIdRef
        {
            get { return pointsVarIdRef; }
            set { pointsVarIdRef = value; }
        }
        
        /// <summary>
        /// 显示X、Y坐标，动画
        /// </summary>
        [JsonIgnore]
        public DataVarInfo PointsVarInfo
        {
            get { return pointsVarInfo; }
            set { pointsVarInfo = value; }
        }
        
        /// <summary>
        /// 显示X、Y坐标，动画
        /// </summary>
        [JsonIgnore]
        public DataVarInfo PointsOffsetVarInfo
        {
            get { return pointsOffsetVarInfo; }
            set { pointsOffsetVarInfo = value; }
        }

        /// <summary>
        /// 数据源功能
        /// </summary>
        public int SampleFunc
        {
            get { return sampleFunc; }
            set { sampleFunc = value; }
        }

        /// <summary>
        /// 单屏点数 默认值10 内部使用 不需要记录
        /// </summary>
        [JsonIgnore]
        public int PointsPerScreen
        {
            get { return pointsPerScreen; }
            set { pointsPerScreen = value; }
        }

        /// <summary>
        /// 多点缩放 内部使用 - 0 后期按照单屏显示  1-更新图形 不需要记录
        /// </summary>
        [JsonIgnore]
        public int PageTurnedMode
        {
            get { return pageTurnedMode; }
            set { pageTurnedMode = value; }
        }

        /// <summary>
        /// 翻页变量 不需要记录
        /// </summary>
        [JsonIgnore]
        public DataVarIdRef PageTurnedVarIdRef
        {
            get { return pageTurnedVarIdRef; }
            set { pageTurnedVarIdRef = value; }
        }
    }

    /// <summary>
    /// X轴坐标范围，Y轴坐标范围
    /// </summary>
    [Serializable]
    public class XYTrendRangeUnit
    {
        /// <summary>
        /// Each bound is either a fixed number or a variable; defaults give both axes the range 0
        /// to 100. Nothing here checks that the lower bound stays below the upper.
        /// </summary>
        private NumOrVar novUpperX = new NumOrVar(100);
        private NumOrVar novLowerX = new NumOrVar(0);
        private NumOrVar novUpperY = new NumOrVar(100);
        private NumOrVar novLowerY = new NumOrVar(0);

        /// <summary>
        /// X坐标范围最大值 - 手工还是变量，默认手工 100
        /// </summary>
        public NumOrVar NovUpperX
        {
            get { return novUpperX; }
            set { novUpperX = value; }
        }

        /// <summary>
        /// X坐标范围最小值 - 手工还是变量，默认手工 0
        /// </summary>
        public NumOrVar NovLowerX
        {
            get { return novLowerX; }
            set { novLowerX = value; }
        }

        /// <summary>
        /// Y坐标范围最大值 - 手工还是变量，默认手工 100
        /// </summary>
        public NumOrVar NovUpperY
        {
            get { return novUpperY; }
            set { novUpperY = value; }
        }

        /// <summary>
        /// Y坐标范围最小值 - 手工还是变量，默认手工 0
        /// </summary>
        public NumOrVar NovLowerY
        {
            get { return novLowerY; }
            set { novLowerY = value; }
        }
    }

    /// <summary>
    /// X坐标或者 Y坐标
    /// </summary>
    [Serializable()]
    public class XYTrendScaleUnit
    {
        /// <summary>
        /// 开启标尺  绘制标尺
        /// </summary>
        private bool scaleUsed = true;

        /// <summary>
        /// 标尺样式 绘制样式
        /// </summary>
        private ScaleStyles scaleStyle = new ScaleStyles();

        /// <summary>
        /// 开启标记  绘制标记 
        /// </summary>
        private bool markUsed = true;

        /// <summary>
        /// 标记样式 
        /// </summary>
        private MarkStyles markStyle = new MarkStyles();

        /// <summary>
        /// 开启标尺  绘制标尺
        /// </summary>
        public bool ScaleUsed
        {
            get { return scaleUsed; }
            set { scaleUsed = value; }
        }

        /// <summary>
        /// 标尺样式 绘制样式
        /// </summary>
        public ScaleStyles ScaleStyle
        {
            get { return scaleStyle; }
            set { scaleStyle = value; }
        }

        /// <summary>
        /// 开启标记  绘制标记 
        /// </summary>
        public bool MarkUsed
        {
            get { return markUsed; }
            set { markUsed = value; }
        }

        /// <summary>
        /// 标记样式 绘制样式
        /// </summary>
        public MarkStyles MarkStyle
        {
            get { return markStyle; }
            set { markStyle = value; }
        }
    }

    /// <summary>
    /// 标尺样式
    /// </summary>
    [Serializable()]
    public class ScaleStyles
    {
        /// <summary>
        /// 标尺颜色
        /// </summary>
        private int scaleColor = 0;

        /// <summary>
        /// 主标尺划分份数 - 等差划分
        /// </summary>
        private int mainScaleNum = 5;

        /// <summary>
        /// 主标尺长度
        /// </summary>
        private int mainScaleLen = 10;

        /// <summary>
        /// 开启次标尺
        /// </summary>
        private bool subScaleUsed = true;

        /// <summary>
        /// 副标尺划分份数
        /// </summary>
        private int subScaleNum = 1;

        /// <summary>
        /// 副标尺长度
        /// </summary>
        private int subScaleLen = 5;

        /// <summary>
        /// 标尺颜色
        /// </summary>
        public int ScaleColor
        {
            get { return scaleColor; }
            set { scaleColor = value; }
        }
        
        /// <summary>
        /// 主标尺划分份数 - 等差划分
        /// </summary>
        public int MainScaleNum 
        { 
            get { return mainScaleNum; }
            set { mainScaleNum = value; }
        }

        /// <summary>
        /// 主标尺长度
        /// </summary>
        public int MainScaleLen
        {
            get { return mainScaleLen; }
            set { mainScaleLen = value; }
        }

        /// <summary>
        /// 开启次标尺
        /// </summary>
        public bool SubScaleUsed
        {
            get { return subScaleUsed; }
            set { subScaleUsed = value; }
        }

        /// <summary>
        /// 副标尺划分份数
        /// </summary>
        public int SubScaleNum
        {
            get { return subScaleNum; }
            set { subScaleNum = value; }
        }

        /// <summary>
        /// 副标尺长度
        /// </summary>
        public int SubScaleLen
        {
            get { return subScaleLen; }
            set { subScaleLen = value; }
        }
    }

    /// <summary>
    /// 标记样式
    /// </summary>
    [Serializable()]
    public class MarkStyles
    {
        /// <summary>
        /// 标记类型, 默认1 0-显示标度上面(左边) 1-显示标度后面(右边)
        /// </summary>
        private int markType = 1;

        /// <summary>
        /// 整数位数 - 总宽度
        /// </summary>
        private int integerNum = 4;

        /// <summary>
        /// 小数位数
        /// </summary>
        private int decimalNum = 0;

        /// <summary>
        /// css样式
        /// </summary>
        private StringStyle markCss = new StringStyle();

        /// <summary>
        /// 标记类型 默认1 0 - 显示标度上面(左边) 1-显示标度后面(右边)
        /// </summary>
        public int MarkType
        {
            get { return markType; }
            set { markType = value; }
        }

        /// <summary>
        /// 整数位数 - 总宽度
        /// </summary>
        public int IntegerNum
        {
            get { return integerNum; }
            set { integerNum = value; }
        }

        /// <summary>
        /// 小数位数
        /// </summary>
        public int DecimalNum
        {
            get { return decimalNum; }
            set { decimalNum = value; }
        }

        /// <summary>
        /// css样式 数字特效
        /// </summary>
        public StringStyle MarkCss
        {
            get { return markCss; }
            set { markCss = value; }
        }
    }

    /// <summary>
    /// 动态缩放信息
    /// </summary>
    [Serializable()]
    public class XYTrendZoomUnit
    {
        /// <summary>
        /// 是否缩放过点数，true-多于站 10个点 ，false-默认值，不用参与logic
        /// </summary>
        private bool isZoomed = false;

        /// <summary>
        /// 缩放数值，默认10
        /// </summary>
        private int zoomedValue = 10;

        /// <summary>
        /// 是否缩放过点数，true-多于站 10个点 ，false-默认值，不用参与logic
        /// </summary>
        [JsonIgnore]
        public bool IsZoomed
        {
            get { return isZoomed; }
            set { isZoomed = value; }
        }

        /// <summary>
        /// 缩放数值，默认10
        /// </summary>
        [JsonIgnore]
        public int ZoomValue 
        {
            get { return zoomedValue;}
            set { zoomedValue = value;}
        }
    }
}
