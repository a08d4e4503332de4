/*
 * Holds the design-time settings of a round curve display unit and of each channel it draws, as
 * plain fields behind get/set properties. RoundelCurveUnit, a MoveableDisplayUnit, keeps curve
 * settings (start, inner percent, time length, sample group and number, a stop variable reference
 * and the ViewList array of ChannelInfo) and graph settings (background, time and Y scales, label
 * fonts and colors). ChannelInfo holds one channel's line and dot style and its value range, where
 * each limit sits beside a variable reference. No setter in either class validates a value or
 * reacts to it, so ranges and consistency are left to the callers.
 */
using System;
using System.ComponentModel;
using Hmi.BaseTool;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Newtonsoft.Json;


namespace Hmi.Units.Component.RoundelCurve
{
    /// <summary>
    /// Only the constructor adds behavior, and every default comes from a field initializer. A new
    /// unit starts with a white background, black scale and label colors, TimeScaleNum and
    /// YScaleNum of 3, size 12 fonts, both scales on and ViewList null.
    /// </summary>
    [Serializable]
    public class RoundelCurveUnit : MoveableDisplayUnit
    {
        // 曲线图参数设置
        private int startSit = 0;           //型号：LineChart_CurveProperty_StartSit
        /// <summary>
        /// Plain int with no bounds check. A caller that treats it as a percentage must keep it
        /// within 0 to 100 itself, because 150 or -5 is stored unchanged.
        /// </summary>
        private int innerPercent = 0;       //型号：LineChart_CurveProperty_PatchowkPercent
        /// <summary>
        /// Starts at 1, the only int among the curve settings whose default is not 0.
        /// </summary>
        private int timeLength = 1;         //型号：LineChart_CurveProperty_TimeLong
        /// <summary>
        /// SimpleGroup and SimpleNo are independent ints, and nothing here checks that the number
        /// fits the group.
        /// </summary>
        private int simpleGroup = 0;        //型号：LineChart_CurveProperty_GroupNo
        private int simpleNo = 0;           //型号：LineChart_CurveProperty_ShowNo
        /// <summary>
        /// Built at construction so StopShowVID is not null on a new unit. The setter takes any
        /// reference, null included, so code that reads it after an assignment or a load cannot
        /// count on that.
        /// </summary>
        private DataVarIdRef stopShowVID = new DataVarIdRef();     //型号：LineChart_CurveProperty_ StopVID
        /// <summary>
        /// Left null: neither the constructor nor the property creates the array, so a new unit has
        /// no channels until a caller assigns one, and readers must check for null. Channel numbers
        /// inside ChannelInfo are not saved, so after loading the elements can only be told apart
        /// by their position in the array.
        /// </summary>
        private ChannelInfo[] viewList;         //型号：LineChart_CurveProperty_ChannelView

        // 图形参数设置
        private int backColor = ConvertHelper.ColorToInt(System.Drawing.Color.White);     //型号：LineChart_GraphProperty_BackColor
        /// <summary>
        /// Turning the time scale off keeps its color, count and font fields. Turning it back on
        /// shows the same settings again, and B_YScale behaves the same way for the Y scale fields.
        /// </summary>
        private bool b_TimeScale = true;    //型号：LineChart_GraphProperty_TimeScale
        private int timeScaleColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black);    //型号：LineChart_GraphProperty_ TimeScaleColor
        private int timeScaleNum = 3;       //型号：LineChart_GraphProperty_TimeScalesNum
        private int date = 0;               //型号：LineChart_GraphProperty_Date
        private int time = 0;               //型号：LineChart_GraphProperty_Time
        /// <summary>
        /// A font is held as a family name and a size in separate fields. The name is not checked
        /// against installed fonts when it is set, and TimeFontSize takes any int, 0 or negative
        /// included.
        /// </summary>
        private string timeFontStyle = "微软雅黑";//型号：LineChart_GraphProperty_FontStyle
        private int timeFontSize = 12;      //型号：LineChart_GraphProperty_FontSize
        private int fontColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black);        //型号：LineChart_GraphProperty_FontColor
        private bool b_YScale = true;       //型号：LineChart_GraphProperty_b_YScale
        private int yScaleColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black);    //型号：LineChart_GraphProperty_YScalesColor
        private int yScaleNum = 3;          //型号：LineChart_GraphProperty_YScalesNum
        private int intSit = 5;             //型号：LineChart_GraphProperty_IntSit
        private int floatSit = 0;           //型号：LineChart_GraphProperty_FloatSit
        private string yMarkFontStyle = "微软雅黑"; //型号：LineChart_GraphProperty_YMarkFontStyle
        private int yMarkFontSize = 12;     //型号：LineChart_GraphProperty_YMarkFontSize
        private int yMarkFontColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black);    //型号：LineChart_GraphProperty_YMarkFontColor

        /// <summary>
        /// Runs after the field initializers, so every default above is already in place. It then
        /// marks the unit with OnlySquare.Square through the inherited IsOnlySquare member, which
        /// takes the enum as an int.
        /// </summary>
        public RoundelCurveUnit()
        {
            this.IsOnlySquare = (int)OnlySquare.Square;
        }

        public int StartSit
        {
            get
            {
                return this.startSit;
            }
            set
            {
                this.startSit = value;
            }
        }
        public int InnerPercent
        {
            get
            {
                return this.innerPercent;
            }
            set
            {
                this.innerPercent = value;
            }
        }
        public int TimeLength
        {
            get
            {
                return this.timeLength;
            }
            set
            {
                this.timeLength = value;
            }
        }
        public int SimpleGroup
        {
            get
            {
                return this.simpleGroup;
            }
            set
            {
                this.simpleGroup = value;
            }
        }
        public int SimpleNo
        {
            get
            {
                return this.simpleNo;
            }
            set
            {
                this.simpleNo = value;
            }
        }
        /// <summary>
        /// Returns and replaces the array reference itself. Editing an element of the returned
        /// array changes this unit's channels directly, and an assigned array is kept as given, not
        /// copied.
        /// </summary>
        public ChannelInfo[] ViewList
        {
            get
            {
                return this.viewList;
            }
            set
            {
                this.viewList = value;
            }
        }

        /// <summary>
        /// Assigning a new reference drops the one made at construction. Code still holding the old
        /// object will no longer see this unit's stop variable.
        /// </summary>
        public DataVarIdRef StopShowVID
        {
            get
            {
                return this.stopShowVID;
            }
            set
            {
                this.stopShowVID = value;
            }
        }

        /// <summary>
        /// Takes any int, so the expected input is an encoded value from ConvertHelper.ColorToInt
        /// rather than a Color.
        /// </summary>
        public int BackColor
        {
            get
            {
                return this.backColor;
            }
            set
            {
                this.backColor = value;
            }
        }
        public bool B_TimeScale
        {
            get
            {
                return this.b_TimeScale;
            }
            set
            {
                this.b_TimeScale = value;
            }
        }
        public int TimeScaleColor
        {
            get
            {
                return this.timeScaleColor;
            }
            set
            {
                this.timeScaleColor = value;
            }
        }
        public int TimeScaleNum
        {
            get
            {
                return this.timeScaleNum;
            }
            set
            {
                this.timeScaleNum = value;
            }
        }
        public int Date
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }
        public int Time
        {
            get
            {
                return this.time;
            }
            set
            {
                this.time = value;
            }
        }
        public string TimeFontStyle
        {
            get
            {
                return this.timeFontStyle;
            }
            set
            {
                this.timeFontStyle = value;
            }
        }
        public int TimeFontSize
        {
            get
            {
                return this.timeFontSize;
            }
            set
            {
                this.timeFontSize = value;
            }
        }
        public int FontColor
        {
            get
            {
                return this.fontColor;
            }
            set
            {
                this.fontColor = value;
            }
        }
        public bool B_YScale
        {
            get
            {
                return this.b_YScale;
            }
            set
            {
                this.b_YScale = value;
            }
        }
        public int YScaleColor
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
        public int YScaleNum
        {
            get
            {
                return this.yScaleNum;
            }
            set
            {
                this.yScaleNum = value;
            }
        }
        public int IntSit
        {
            get
            {
                return this.intSit;
            }
            set
            {
                this.intSit = value;
            }
        }
        public int FloatSit
        {
            get
            {
                return this.floatSit;
            }
            set
            {
                this.floatSit = value;
            }
        }
        public string YMarkFontStyle
        {
            get
            {
                return this.yMarkFontStyle;
            }
            set
            {
                this.yMarkFontStyle = value;
            }
        }
        public int YMarkFontSize
        {
            get
            {
                return this.yMarkFontSize;
            }
            set
            {
                this.yMarkFontSize = value;
            }
        }
        public int YMarkFontColor
        {
            get
            {
                return this.yMarkFontColor;
            }
            set
            {
                this.yMarkFontColor = value;
            }
        }
    }
    /// <summary>
    /// Per-channel settings for the round curve chart. Channel, Addr, DataType, DataFotmat and WordNum
    /// are marked JsonIgnore, so they are never saved. After loading they hold their field defaults:
    /// channel 1, address "PSW0", null strings and 0 words. The description, the style settings and
    /// value limits are saved.
    /// </summary>
    [Serializable()]
    public class ChannelInfo
    {
        //曲线图详细信息
        private bool isUse = false;         // 型号：LineChart_ChanelInfo_IsUse
        private int channel = 1;            // 型号：LineChart_ChanelInfo_Channel

        [JsonIgnore]
        public int Channel
        {
            get { return channel; }
            set { channel = value; }
        }
       
        private string addr = "PSW0";       // 型号：LineChart_ChanelInfo_Addr

        [JsonIgnore]
        public String Addr
        {
            get { return addr; }
            set { addr = value; }
        }

        private String dataType;            // 型号：LineChart_ChanelInfo_DataType

        [JsonIgnore]
        public String DataType
        {
            get
            {
                return dataType;
            }
            set
            {
                dataType = value;
            }
        }
        private String dataFotmat;          // 型号：LineChart_ChanelInfo_DataFotmat   

        [JsonIgnore]
        public String DataFotmat
        {
            get { return dataFotmat; }
            set { dataFotmat = value; }
        }
        private int wordNum;                 // 型号：LineChart_ChanelInfo_WordNum

        [JsonIgnore]
        public int WordNum
        {
            get { return wordNum; }
            set { wordNum = value; }
        }

        private String describe;             // 型号：LineChart_ChanelInfo_Describe

        public String Describe
        {
            get
            {
                return describe;
            }
            set
            {
                describe = value;
            }
        }

        /// <summary>
        /// Style codes are plain ints that default to 0. What each code draws is decided by the
        /// code that reads it, and no range check is made here.
        /// </summary>
        private int curveStyle = 0;          // 型号：LineChart_ChanelInfo_CurveStyle
        private int lineColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black);           // 型号：LineChart_ChanelInfo_LineColor
        /// <summary>
        /// LineWidth and DotSize default to 1 and store 0 or negative values unchanged.
        /// </summary>
        private int lineWidth = 1;           // 型号：LineChart_ChanelInfo_LineWidth
        private int lineStyle = 0;           // 型号：LineChart_ChanelInfo_LineStyle
        private int dotColor = ConvertHelper.ColorToInt(System.Drawing.Color.Black);            // 型号：LineChart_ChanelInfo_DotColor
        private int dotSize = 1;             // 型号：LineChart_ChanelInfo_ DotSize
        private int dotStyle = 0;            // 型号：LineChart_ChanelInfo_DotStyle
        /// <summary>
        /// The default range is 0 to 100. Nothing keeps MinValue below MaxValue: setting MinValue
        /// to 150 while MaxValue stays 100 stores an inverted range as it is.
        /// </summary>
        private double maxValue = 100;       // 型号：LineChart_ChanelInfo_MaxValue
        /// <summary>
        /// Each limit is kept both as a number and as a variable reference. This class stores both
        /// and does not choose between them.
        /// </summary>
        private DataVarIdRef maxValueVID = new DataVarIdRef();    // 型号：LineChart_ChanelInfo_MaxValueVID
        private double minValue = 0;         // 型号：LineChart_ChanelInfo_MinValue
        private DataVarIdRef minValueVID = new DataVarIdRef();    // 型号：LineChart_ChanelInfo_MinValueVID

        /// <summary>
        /// Leaves every field at its initializer. Json.NET uses this constructor when it reads
        /// channels back, which is why unsaved fields return to their defaults.
        /// </summary>
        public ChannelInfo()
        {
        }
        /// <summary>
        /// Sets only the channel number through the property. IsUse stays false and the range stays
        /// 0 to 100.
        /// </summary>
        public ChannelInfo(int channel)
        {
            this.Channel = channel;
        }

        /// <summary>
        /// False after either constructor, so a new channel stays off until a caller sets it.
        /// </summary>
        public bool IsUse
        {
            get
            {
                return this.isUse;
            }
            set
            {
                this.isUse = value;
            }
        }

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
        public int LineColor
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
        public int LineWidth
        {
            get
            {
                return this.lineWidth;
            }
            set
            {
                this.lineWidth = value;
            }
        }
        public int LineStyle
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
        public int DotColor
        {
            get
            {
                return this.dotColor;
            }
            set
            {
                this.dotColor = value;
            }
        }
        public int DotSize
        {
            get
            {
                return this.dotSize;
            }
            set
            {
                this.dotSize = value;
            }
        }
        public int DotStyle
        {
            get
            {
                return this.dotStyle;
            }
            set
            {
                this.dotStyle = value;
            }
        }
        /// <summary>
        /// Stored as a double, so NaN or infinity pass through the setter unfiltered, and the same
        /// holds for MinValue.
        /// </summary>
        public double MaxValue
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
        public DataVarIdRef MaxValueVID
        {
            get
            {
                return this.maxValueVID;
            }
            set
            {
                this.maxValueVID = value;
            }
        }
        public double MinValue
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
        public DataVarIdRef MinValueVID
        {
            get
            {
                return this.minValueVID;
            }
            set
            {
                this.minValueVID = value;
            }
        }
    }
}
