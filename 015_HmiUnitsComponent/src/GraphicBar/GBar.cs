/*
 * Holds the settings of a bar-graph display unit that extends MoveableDisplayUnit: the bound data
 * variable, the scale limits, an indication band, range warnings, the bar's shape and geometry,
 * and its frame, fill, shade, tick and label styling. Settings are kept either as public fields or
 * as private fields behind properties whose accessors read and write the field directly, so no
 * value is range-checked or compared with another here. Several limits come as a constant, a
 * DataVarIdRef and a Use... flag, and both the constant and the variable are kept whatever the
 * flag says. Only FadeoutValue, TypeFaceGraduate and TypeFacePecent do more than pass values
 * through: the first derives a value from FadeoutPercent when none is set, and the other two
 * create a default StringStyle on first read.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using DotNet.Hmi.Core.Tool.ColorParse;

using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Style;

namespace Hmi.Units.Component.GraphicBar
{
    /// <summary>
    /// For serializers that honour this attribute, every field is persisted, public or private, and
    /// the properties play no part; changing a field's name or type therefore affects stored units,
    /// while changing an accessor does not.
    /// </summary>
    [Serializable]
    public class GBar : MoveableDisplayUnit
    {

        #region 单元参数-- 
        #region 任意单元动态属性
        /// <summary>
        /// 条状图绑定的数据变量
        /// </summary>
        private DataVarIdRef barVar = new DataVarIdRef();
        /// <summary>
        /// 最大刻度值
        /// </summary>
        private double maxValue = 100.0;
        /// <summary>
        /// 最大刻度值绑定的变量
        /// </summary>
        private DataVarIdRef maxData = new DataVarIdRef();
        /// <summary>
        /// 条形图的最大刻度值是否绑定变量。true-绑定变量；false-不绑定变量
        /// </summary>
        private bool useMaxAddr = false;
        /// <summary>
        /// 最小刻度值
        /// </summary>
        private double minValue = 0.0;
        /// <summary>
        /// 最小刻度值绑定的数据变量
        /// </summary>
        private DataVarIdRef minData = new DataVarIdRef();
        /// <summary>
        /// 条形图的最小刻度值是否绑定变量。true-绑定变量；false-不绑定变量
        /// </summary>
        private bool useMinAddr = false;

        /// <summary>
        /// 开关变量地址，改地制变量值不为0时显示指示区域颜色，否则正常显示输出变量。
        /// </summary>
        private bool useDstField = false;
        /// <summary>
        /// 指示值（不为0则显示指示区域颜色）
        /// </summary>
        private double dstValue = 50.0;
        /// <summary>
        /// 指示值绑定的数据变量
        /// </summary>
        private DataVarIdRef dstValueAddr = new DataVarIdRef();
        /// <summary>
        /// 是否使用指示值绑定的数据变量。true-绑定数据变量；false-不绑定数据变量
        /// </summary>
        private bool useDstValueByAddr = false;
        /// <summary>
        /// 条形图中用于指示数据的范围值
        /// </summary>
        private double dstRange = 10.0;
        /// <summary>
        /// 范围值绑定的数据变量
        /// </summary>
        private DataVarIdRef dstRangeAddr = new DataVarIdRef();
        /// <summary>
        /// 是否使用范围值绑定的数据变量。true-绑定数据变量；false-不绑定数据变量
        /// </summary>
        private bool useDstRangeByAddr = false;
        
        /// <summary>
        /// 条形图中用于指示数据的颜色
        /// </summary>
        private int dstColor = ColorParseHelper.RGB2Int(Color.Blue);

        /// <summary>
        /// 是否使用区域报警
        /// </summary>
        public bool UseRangeWarn = false;

        /// <summary>
        /// 上限报警值
        /// </summary>
        public double UpperWarnValue = 90.0;
        /// <summary>
        /// 上限报警值绑定的数据变量
        /// </summary>
        private DataVarIdRef upperWarnAddr = new DataVarIdRef();
        /// <summary>
        /// 是否使用上限报警值绑定的数据变量。true-绑定数据变量；false-不绑定数据变量
        /// </summary>
        public bool UseUpperWarnAddr = false;

        /// <summary>
        /// 下限报警值
        /// </summary>
        public double LowerWarnValue = 10.0;
        /// <summary>
        /// 下限报警值绑定的数据变量
        /// </summary>
        private DataVarIdRef lowerWarnAddr = new DataVarIdRef();
        /// <summary>
        /// 是否使用下限报警值绑定的数据变量。true-绑定数据变量；false-不绑定数据变量
        /// </summary>
        public bool UseLowerWarnAddr = false;
        /// <summary>
        /// 超出上限范围区域时条形图填充色
        /// </summary>
        public int UpperWarnFillinColor = ColorParseHelper.RGB2Int(Color.Red);
        /// <summary>
        /// 超出上限范围区域时条形图前景色
        /// </summary>
        public int UpperWarnFrontColor = ColorParseHelper.RGB2Int(Color.Red);
        /// <summary>
        /// 低于下限范围区域时条形图填充色
        /// </summary>
        public int LowerWarnFillinColor = ColorParseHelper.RGB2Int(Color.Yellow);
        /// <summary>
        /// 低于下限范围区域时条形图前景色
        /// </summary>
        public int LowerWarnFrontColor = ColorParseHelper.RGB2Int(Color.Yellow);

        /// <summary>
        /// 条形图中的用于描述的自定义条形图还是用于描述资源条形图，true-用于描述的自定义条形图；false-用于描述的资源条形图
        /// </summary>
        private bool isUserDefineBar = true;
        /// <summary>
        /// 条形图的类型是否是特定职业条形图，true-特定式样条形图；false-非特定式样条形图
        /// </summary>
        private bool isSpicialBar = false;
        /// <summary>
        /// 当条形图为特定式样条形图时，可以填充色位置的最小比例
        /// </summary>
        private float spicialBarFillMinRatio;
        /// <summary>
        /// 当条形图为特定式样条形图时，可以填充色位置的最大比例
        /// </summary>
        private float spicialBarFillMaxRatio;
        /// <summary>
        /// 条形图绘制区域的起点坐标，距离条形图的左上角横坐标
        /// </summary>
        private int barAreaRectanglePointX = 0;
        /// <summary>
        /// 条形图绘制区域的起点坐标，距离条形图的左上角纵坐标
        /// </summary>
        private int barAreaRectanglePointY = 0;
        /// <summary>
        /// 条形图绘制区域的大小，宽度
        /// </summary>
        private int barAreaRectangleSizeWidth = 0;
        /// <summary>
        /// 条形图绘制区域的大小，高度
        /// </summary>
        private int barAreaRectangleSizeHeight = 0;
        /// <summary>
        /// 条形图的资源对象
        /// </summary>
        private ResIdRef barRes = new ResIdRef();
        /// <summary>
        /// 条形图（渐变填充）的资源对象
        /// </summary>
        private ResIdRef linearGradientRes = new ResIdRef();
        /// <summary>
        /// 条形图的形状。0-矩形；1-圆弧；2-柱形；3-球形
        /// </summary>
        private int shape = 0;
        /// <summary>
        /// 矩形条形图的方向。0-向右；1-向左；2-向上；3-向下
        /// </summary>
        private int barDirection = 0;
        /// <summary>
        /// 圆弧条形图内圆（图像中最小的圆）半径百分比
        /// </summary>
        private int arcInnerCirclePercent = 15;
        /// <summary>
        /// 圆弧条形图起始角度
        /// </summary>
        private int arcStartAngle = 0;
        /// <summary>
        /// 圆弧条形图扫过的角度
        /// </summary>
        private int arcSweepAngle = 180;
        /// <summary>
        /// 圆弧条形图的方向。0-顺时针；1-逆时针
        /// </summary>
        private int arcDirection = 1;
        /// <summary>
        /// 是否显示整个条形图边框
        /// </summary>
        public bool ShowFrame = true;
        /// <summary>
        /// 条形图边框色
        /// </summary>
        private int colorShowFrame = ColorParseHelper.RGB2Int(Color.Black);
        /// <summary>
        /// 是否显示条形图的背景色
        /// </summary>
        public bool ShowBackground = false;
        /// <summary>
        /// 条形图的背景色
        /// </summary>
        private int colorBack = ColorParseHelper.RGB2Int(Color.White);
        /// <summary>
        /// 条形图的实际显示内容填充色
        /// </summary>
        public int FIllinColor = ColorParseHelper.RGB2Int(Color.LightBlue);
        /// <summary>
        /// 是否对图形使用填充样式
        /// </summary>
        public bool UseFillinStyle = false;
        /// <summary>
        /// 填充样式：0-实心；1-横线；2-竖线；3-网格线
        /// </summary>
        private int fillinStyle = 0;
        /// <summary>
        /// 填充样式的填充色
        /// </summary>
        private int colorFillinStyle = ColorParseHelper.RGB2Int(Color.Blue);
        /// <summary>
        /// 是否对图形使用阴影样式
        /// </summary>
        public bool UseFillinShade = false;
        /// <summary>
        /// 阴影样式：0-外;1-内;2-右下;3-左下;4-右上;5-左上
        /// </summary>
        private int shadeStyle = 0;
        /// <summary>
        /// 阴影色
        /// </summary>
        private int colorShadeStyle = ColorParseHelper.RGB2Int(Color.AliceBlue);
        /// <summary>
        /// 条形图数字刻度填充色的淡出程度
        /// </summary>
        private int fadeoutPercent = 100;
        /// <summary>
        /// 条形图数字刻度间隔倍数
        /// </summary>
        private int fadeoutValue = -1;
        /// <summary>
        /// 是否显示条形图的圆饼刻度线
        /// </summary>
        private bool showGraduate = false;
        /// <summary>
        /// 圆饼刻度的相对位置。0-外;1-内
        /// </summary>
        private int relatedGraduateSeat = 0;
        /// <summary>
        /// 主要刻度的长度
        /// </summary>
        private int mainGraduateLen = 12;
        /// <summary>
        /// 主要刻度的个数
        /// </summary>
        private int mainGraduateCount = 12;
        /// <summary>
        /// 次要刻度的长度
        /// </summary>
        private int secondaryGraduateLen = 5;
        /// <summary>
        /// 次要刻度的个数
        /// </summary>
        private int secondaryGraduateCount = 5;
        /// <summary>
        /// 条形图刻度线的颜色
        /// </summary>
        public int LineColor = ColorParseHelper.RGB2Int(Color.Black);
        /// <summary>
        /// 条形图刻度线的线型
        /// </summary>
        public int LineStyle = 0;
        /// <summary>
        /// 条形图刻度线的宽度
        /// </summary>
        public int LineWidget = 1;
        /// <summary>
        /// 是否显示条形图的刻度标识
        /// </summary>
        private bool showGraduateSign = false;
        /// <summary>
        /// 条形图刻度标识的整数位数
        /// </summary>
        private int integralDigit = 3;
        /// <summary>
        /// 条形图刻度标识的小数位数
        /// </summary>
        private int decimalDigit = 0;
        /// <summary>
        /// 条形图刻度标识的字体样式
        /// </summary>
        private StringStyle typeFaceGraduate;
        /// <summary>
        /// 是否显示条形图的百分比示值
        /// </summary>
        private bool showPercent;
        /// <summary>
        /// 百分比示值的字体样式
        /// </summary>
        private StringStyle typeFacePecent;

        /// <summary>
        /// 是否显示坐标轴
        /// </summary>
        private bool showAxis = false;
        #endregion

        #region 用于读取的属性,可在合并单元中读取使用
        /// <summary>
        /// 条状图绑定的数据变量
        /// </summary>
        public DataVarIdRef BarVar
        {
            // Returns the DataVarIdRef created by the field initializer until a caller replaces
            // it; the setter has no null check, so after a set this can return null.
            get
            {
                return barVar;
            }
            set
            {
                barVar = value;
            }
        }

        /// <summary>
        /// 最大刻度值
        /// </summary>
        public double MaxValue
        {
            get
            {
                return maxValue;
            }
            // Defaults to 100, and MinValue defaults to 0, giving a span of 100; neither setter
            // compares the two, so a maximum at or below the minimum is stored as given.
            set
            {
                maxValue = value;
            }
        }

        /// <summary>
        /// 最大刻度值绑定的变量
        /// </summary>
        public DataVarIdRef MaxData
        {
            get
            {
                return maxData;
            }
            set
            {
                maxData = value;
            }
        }

        /// <summary>
        /// 条形图的最大刻度值是否绑定变量。true-绑定变量；false-不绑定变量
        /// </summary>
        public bool UseMaxAddr
        {
            // The flag is stored apart from MaxValue and MaxData, so turning it on or off leaves
            // both the constant and the bound variable unchanged and either can be switched back
            // to.
            get
            {
                return useMaxAddr;
            }
            set
            {
                useMaxAddr = value;
            }
        }

        /// <summary>
        /// 最小刻度值
        /// </summary>
        public double MinValue
        {
            get
            {
                return minValue;
            }
            // No bound or comparison with MaxValue is applied; a minimum of -20 with the default
            // maximum of 100 is kept as is.
            set
            {
                minValue = value;
            }
        }

        /// <summary>
        /// 最小刻度值绑定的数据变量
        /// </summary>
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
        /// 条形图的最小刻度值是否绑定变量。true-绑定变量；false-不绑定变量
        /// </summary>
        public bool UseMinAddr
        {
            // Same pairing as UseMaxAddr: MinValue and MinData both survive a change of this flag.
            get
            {
                return useMinAddr;
            }
            set
            {
                useMinAddr = value;
            }
        }

        /// <summary>
        /// 开关变量地址，改地制变量值不为0时显示指示区域颜色，否则正常显示输出变量。
        /// </summary>
        public bool UseDstField
        {
            // Defaults to false, so a new unit holds the indication settings (DstValue, DstRange,
            // DstColor and their bound variables) with this switch off.
            get
            {
                return useDstField;
            }
            set
            {
                useDstField = value;
            }
        }

        /// <summary>
        /// 指示值（不为0则显示指示区域颜色）
        /// </summary>
        public double DstValue
        {
            get
            {
                return dstValue;
            }
            // Defaults to 50, the midpoint of the default 0 to 100 scale; the setter does not
            // clamp it to MinValue and MaxValue.
            set
            {
                dstValue = value;
            }
        }

        /// <summary>
        /// 指示值绑定的数据变量
        /// </summary>
        public DataVarIdRef DstValueAddr
        {
            get
            {
                return dstValueAddr;
            }
            set
            {
                dstValueAddr = value;
            }
        }

        /// <summary>
        /// 是否使用指示值绑定的数据变量。true-绑定数据变量；false-不绑定数据变量
        /// </summary>
        public bool UseDstValueByAddr
        {
            get
            {
                return useDstValueByAddr;
            }
            // Like the scale-limit flags, this only selects between two stored sources; DstValue
            // and DstValueAddr are both kept when it changes.
            set
            {
                useDstValueByAddr = value;
            }
        }

        /// <summary>
        /// 条形图中用于指示数据变量的范围值
        /// </summary>
        public double DstRange
        {
            get
            {
                return dstRange;
            }
            // Defaults to 10; zero or negative widths are stored without change.
            set
            {
                dstRange = value;
            }
        }

        /// <summary>
        /// 范围值绑定的数据变量
        /// </summary>
        public DataVarIdRef DstRangeAddr
        {
            get
            {
                return dstRangeAddr;
            }
            set
            {
                dstRangeAddr = value;
            }
        }

        /// <summary>
        /// 是否使用范围值绑定的数据变量。true-绑定数据变量；false-不绑定数据变量
        /// </summary>
        public bool UseDstRangeByAddr
        {
            get
            {
                return useDstRangeByAddr;
            }
            // DstRange and DstRangeAddr are both kept whichever way this flag is set.
            set
            {
                useDstRangeByAddr = value;
            }
        }

        /// <summary>
        /// 条形图中用于指示数据变量的颜色
        /// </summary>
        public int DstColor
        {
            get
            {
                return dstColor;
            }
            // Like every colour setting in this class, held as the int produced by
            // ColorParseHelper.RGB2Int rather than as a Color, so values passed in should use the
            // same int encoding as the defaults; the default here is the conversion of Color.Blue.
            set
            {
                dstColor = value;
            }
        }

        /// <summary>
        /// 上限报警值绑定的数据变量
        /// </summary>
        public DataVarIdRef UpperWarnAddr
        {
            // Only the bound variables of the two warning limits have properties; the constant
            // limits UpperWarnValue (default 90) and LowerWarnValue (default 10), their Use...Addr
            // flags, UseRangeWarn and the four warning colours are public fields read and written
            // directly.
            get
            {
                return upperWarnAddr;
            }
            set
            {
                upperWarnAddr = value;
            }
        }

        /// <summary>
        /// 下限报警值绑定的数据变量
        /// </summary>
        public DataVarIdRef LowerWarnAddr
        {
            get
            {
                return lowerWarnAddr;
            }
            // No order is enforced between the lower and upper warning limits, or between them and
            // MinValue and MaxValue.
            set
            {
                lowerWarnAddr = value;
            }
        }

        /// <summary>
        /// 条形图中的用于描述的自定义条形图还是用于描述资源条形图，true-用于描述的自定义条形图；false-用于描述的资源条形图
        /// </summary>
        public bool IsUserDefineBar
        {
            get
            {
                return isUserDefineBar;
            }
            // Defaults to true; BarRes is stored whatever this flag says, so switching between the
            // two modes does not discard a chosen resource.
            set
            {
                isUserDefineBar = value;
            }
        }

        /// <summary>
        /// 条形图的类型是否是特定职业条形图，true-特定式样条形图；false-非特定式样条形图
        /// </summary>
        public bool IsSpicialBar
        {
            get
            {
                return isSpicialBar;
            }
            // Defaults to false; the two fill ratios below are kept even while it is false.
            set
            {
                isSpicialBar = value;
            }
        }

        /// <summary>
        /// 当条形图为特定式样条形图时，可以填充色位置的最小比例，0-1之间。实际的填充开始位置是：（条形图本身宽度或者高度 * 单元本身大小的宽度） * SpicialBarFillMinRatio
        /// </summary>
        public float SpicialBarFillMinRatio
        {
            // The backing field has no initializer, so a new unit reports 0 here, as it does for
            // SpicialBarFillMaxRatio.
            get
            {
                return spicialBarFillMinRatio;
            }
            // Any float is stored, including values outside 0 to 1 or a minimum above the maximum;
            // nothing here checks the range the summary gives.
            set
            {
                spicialBarFillMinRatio = value;
            }
        }

        /// <summary>
        /// 当条形图为特定式样条形图时，可以填充色位置的最大比例，0-1之间。实际的填充开始位置是：（条形图本身宽度或者高度 * 单元本身大小的宽度） * SpicialBarFillMaxRatio
        /// </summary>
        public float SpicialBarFillMaxRatio
        {
            get
            {
                return spicialBarFillMaxRatio;
            }
            // Stored separately from the minimum ratio, so the two can be set in either order
            // without one being adjusted to fit the other.
            set
            {
                spicialBarFillMaxRatio = value;
            }
        }
        /// <summary>
        /// 条形图绘制区域的起点坐标，距离条形图的左上角横坐标
        /// </summary>
        public int BarAreaRectanglePointX
        {
            // The drawing area is kept as four separate ints rather than a Rectangle, so moving or
            // resizing it takes several sets, and a reader between those sets sees a mix of old
            // and new values.
            get
            {
                return barAreaRectanglePointX;
            }
            set
            {
                barAreaRectanglePointX = value;
            }
        }

        /// <summary>
        /// 条形图绘制区域的起点坐标，距离条形图的左上角纵坐标
        /// </summary>
        public int BarAreaRectanglePointY
        {
            get
            {
                return barAreaRectanglePointY;
            }
            set
            {
                barAreaRectanglePointY = value;
            }
        }

        /// <summary>
        /// 条形图绘制区域的大小，宽度
        /// </summary>
        public int BarAreaRectangleSizeWidth
        {
            get
            {
                return barAreaRectangleSizeWidth;
            }
            // All four area values default to 0, so a new unit describes an empty area at the
            // unit's top-left corner until they are set; negative widths or heights are not
            // rejected.
            set
            {
                barAreaRectangleSizeWidth = value;
            }
        }

        /// <summary>
        /// 条形图绘制区域的大小，高度
        /// </summary>
        public int BarAreaRectangleSizeHeight
        {
            get
            {
                return barAreaRectangleSizeHeight;
            }
            set
            {
                barAreaRectangleSizeHeight = value;
            }
        }

        /// <summary>
        /// 条形图的资源对象
        /// </summary>
        public ResIdRef BarRes
        {
            // Created per instance by the field initializer, like LinearGradientRes below; both
            // can be replaced, including with null, through the setters.
            get
            {
                return barRes;
            }
            set
            {
                barRes = value;
            }
        }

        /// <summary>
        /// 条形图（渐变填充）的资源对象
        /// </summary>
        public ResIdRef LinearGradientRes
        {
            get
            {
                return linearGradientRes;
            }
            set
            {
                linearGradientRes = value;
            }
        }

        /// <summary>
        /// 条形图的形状。0-矩形；1-圆弧；2-柱形；3-球形
        /// </summary>
        public int Shape
        {
            get
            {
                return shape;
            }
            // Any int is stored; values outside the documented codes 0 to 3 are neither rejected
            // nor mapped to a default.
            set
            {
                shape = value;
            }
        }

        /// <summary>
        /// 矩形条形图的方向。0-向右；1-向左；2-向上；3-向下
        /// </summary>
        public int BarDirection
        {
            get
            {
                return barDirection;
            }
            // Defaults to 0; the summary ties this to the rectangular shape, and the value is kept
            // unchanged when Shape is set to another code.
            set
            {
                barDirection = value;
            }
        }

        /// <summary>
        /// 圆弧条形图内圆（图像中最小的圆）半径百分比
        /// </summary>
        public int ArcInnerCirclePercent
        {
            get
            {
                return arcInnerCirclePercent;
            }
            // Defaults to 15; no clamp keeps it within 0 to 100.
            set
            {
                arcInnerCirclePercent = value;
            }
        }

        /// <summary>
        /// 圆弧条形图起始角度
        /// </summary>
        public int ArcStartAngle
        {
            get
            {
                return arcStartAngle;
            }
            // Defaults to 0, and ArcSweepAngle defaults to 180, so a new arc bar describes a half
            // circle starting at angle 0; neither angle is normalised, so values such as 450 or
            // -90 are stored as given.
            set
            {
                arcStartAngle = value;
            }
        }

        /// <summary>
        /// 圆弧条形图扫过的角度
        /// </summary>
        public int ArcSweepAngle
        {
            get
            {
                return arcSweepAngle;
            }
            set
            {
                arcSweepAngle = value;
            }
        }

        /// <summary>
        /// 圆弧条形图的方向。0-顺时针；1-逆时针
        /// </summary>
        public int ArcDirection
        {
            get
            {
                return arcDirection;
            }
            // Defaults to 1, the counter-clockwise code in the summary; any other int is stored
            // unchanged.
            set
            {
                arcDirection = value;
            }
        }

        /// <summary>
        /// 条形图边框色
        /// </summary>
        public int ColorShowFrame
        {
            get
            {
                return colorShowFrame;
            }
            // Only the colour is a property; whether the frame is drawn is the public ShowFrame
            // field, which defaults to true.
            set
            {
                colorShowFrame = value;
            }
        }

        /// <summary>
        /// 条形图的背景色
        /// </summary>
        public int ColorBack
        {
            get
            {
                return colorBack;
            }
            // Paired with the public ShowBackground field, which defaults to false, so a new unit
            // stores a white background colour with the background switched off.
            set
            {
                colorBack = value;
            }
        }

        /// <summary>
        /// 填充样式：0-实心；1-横线；2-竖线；3-网格线
        /// </summary>
        public int FillinStyle
        {
            get
            {
                return fillinStyle;
            }
            // Paired with the public UseFillinStyle field (default false); the style code and
            // ColorFillinStyle are stored even while that field is false.
            set
            {
                fillinStyle = value;
            }
        }

        /// <summary>
        /// 填充样式的填充色
        /// </summary>
        public int ColorFillinStyle
        {
            get
            {
                return colorFillinStyle;
            }
            set
            {
                colorFillinStyle = value;
            }
        }

        /// <summary>
        /// 阴影样式：0-外;1-内;2-右下;3-左下;4-右上;5-左上
        /// </summary>
        public int ShadeStyle
        {
            get
            {
                return shadeStyle;
            }
            // Paired with the public UseFillinShade field (default false); codes outside 0 to 5
            // are stored unchanged.
            set
            {
                shadeStyle = value;
            }
        }

        /// <summary>
        /// 阴影色
        /// </summary>
        public int ColorShadeStyle
        {
            get
            {
                return colorShadeStyle;
            }
            set
            {
                colorShadeStyle = value;
            }
        }

        /// <summary>
        /// 条形图数字刻度填充色的淡出程度
        /// </summary>
        public int FadeoutPercent
        {
            get
            {
                return fadeoutPercent;
            }
            // Defaults to 100 and feeds the FadeoutValue getter whenever no FadeoutValue of 0 or
            // more has been set.
            set
            {
                fadeoutPercent = value;
            }
        }

        /// <summary>
        /// 条形图数字刻度间隔倍数
        /// </summary>
        public int FadeoutValue
        {
            get
            {
                // A negative field marks the value as unset; the field starts at -1, so a new unit
                // derives this value from FadeoutPercent.
                if (fadeoutValue < 0)
                {
                    // Integer arithmetic truncates: with the default FadeoutPercent of 100 this is
                    // 100 * 100 / 255 = 10000 / 255 = 39, a FadeoutPercent of 255 gives 100, and
                    // -100 gives -39 because division truncates toward zero.
                    return FadeoutPercent * 100 / 255;
                }
                else
                    return fadeoutValue;
            }
            set
            {
                // Setting any negative value, not only -1, returns the getter to deriving from
                // FadeoutPercent; 0 and above are returned exactly as stored.
                fadeoutValue = value;
            }
        }

        /// <summary>
        /// 是否显示条形图的圆饼刻度线
        /// </summary>
        public bool ShowGraduate
        {
            get
            {
                return showGraduate;
            }
            // Defaults to false; the tick counts, lengths and RelatedGraduateSeat are kept
            // regardless of this flag.
            set
            {
                showGraduate = value;
            }
        }

        /// <summary>
        /// 圆饼刻度的相对位置。0-外;1-内
        /// </summary>
        public int RelatedGraduateSeat
        {
            get
            {
                return relatedGraduateSeat;
            }
            // Codes 0 and 1 per the summary; other ints are stored unchanged.
            set
            {
                relatedGraduateSeat = value;
            }
        }

        /// <summary>
        /// 主要刻度的个数
        /// </summary>
        public int MainGraduateCount
        {
            get
            {
                return mainGraduateCount;
            }
            // Defaults to 12 major ticks of length 12, while the secondary count and length both
            // default to 5; counts of zero or below are accepted.
            set
            {
                mainGraduateCount = value;
            }
        }

        /// <summary>
        /// 主要刻度的长度
        /// </summary>
        public int MainGraduateLen
        {
            get
            {
                return mainGraduateLen;
            }
            set
            {
                mainGraduateLen = value;
            }
        }

        /// <summary>
        /// 次要刻度的个数
        /// </summary>
        public int SecondaryGraduateCount
        {
            get
            {
                return secondaryGraduateCount;
            }
            set
            {
                secondaryGraduateCount = value;
            }
        }

        /// <summary>
        /// 次要刻度的长度
        /// </summary>
        public int SecondaryGraduateLen
        {
            get
            {
                return secondaryGraduateLen;
            }
            // No relation to MainGraduateLen is enforced, so a secondary tick may be set longer
            // than a major one.
            set
            {
                secondaryGraduateLen = value;
            }
        }

        /// <summary>
        /// 是否显示条形图的刻度标识
        /// </summary>
        public bool ShowGraduateSign
        {
            get
            {
                return showGraduateSign;
            }
            // Defaults to false; IntegralDigit, DecimalDigit and TypeFaceGraduate are stored
            // whether or not labels are shown.
            set
            {
                showGraduateSign = value;
            }
        }

        /// <summary>
        /// 条形图刻度标识的整数位数
        /// </summary>
        public int IntegralDigit
        {
            get
            {
                return integralDigit;
            }
            // Defaults to 3 integral and 0 decimal digits; neither setter rejects negative counts.
            set
            {
                integralDigit = value;
            }
        }

        /// <summary>
        /// 条形图刻度标识的小数位数
        /// </summary>
        public int DecimalDigit
        {
            get
            {
                return decimalDigit;
            }
            set
            {
                decimalDigit = value;
            }
        }

        /// <summary>
        /// 条形图刻度标识的字体样式
        /// </summary>
        public StringStyle TypeFaceGraduate
        {
            get
            {
                // Reading has a side effect: a null field is replaced by a new default
                // StringStyle, so the getter never returns null and later reads return that same
                // instance.
                if (typeFaceGraduate == null)
                    typeFaceGraduate = new StringStyle();
                return typeFaceGraduate;
            }
            set
            {
                // Assigning null is allowed; the next read then creates a fresh default
                // StringStyle in place of any earlier style.
                typeFaceGraduate = value;
            }
        }

        /// <summary>
        /// 是否显示条形图的百分比示值
        /// </summary>
        public bool ShowPercent
        {
            get
            {
                return showPercent;
            }
            // The backing field has no initializer, so it starts false.
            set
            {
                showPercent = value;
            }
        }

        /// <summary>
        /// 百分比示值的字体样式
        /// </summary>
        public StringStyle TypeFacePecent
        {
            get
            {
                // Same lazy creation as TypeFaceGraduate, on a separate field, so each unit gets
                // two distinct default StringStyle objects, each created on its own first read.
                if (typeFacePecent == null)
                    typeFacePecent = new StringStyle();
                return typeFacePecent;
            }
            set
            {
                typeFacePecent = value;
            }
        }

        /// <summary>
        /// 是否显示坐标轴
        /// </summary>
        public bool ShowAxis
        {
            get
            {
                return showAxis;
            }
            // Defaults to false and is a plain stored value that changes no other setting here.
            set
            {
                showAxis = value;
            }
        }
        #endregion
        #endregion
    }
}
