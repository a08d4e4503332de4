/*
 * Holds the serializable settings of a pipe-style fluid display unit that can be moved on screen:
 * its polyline points, flow behaviour, two data-variable references, pipe and grille sizes, and
 * colours stored as integers. Every member is a plain property with no validation or side effects,
 * so keeping values consistent is left to whoever reads or writes them. The field initialisers and
 * the constructor supply the only defaults.
 */
using Hmi.Project.Var;
using Hmi.OBVITEC.Core.Comm;
using System;
using ColorParse = DotNet.Hmi.Core.Tool.ColorParse;

namespace Hmi.Units.Component.Fluid
{
    /// <summary>
    /// Marked [Serializable], so the unit's fields are included when the runtime serializes it.
    /// </summary>
    [Serializable]
    public class FluidData : Hmi.Project.Units.Comm.MoveableDisplayUnit
    {
        /// <summary>
        /// Defaults to 2. Setting it does not resize Coordinate, so the count and the array length
        /// can differ unless both are set together.
        /// </summary>
        private int pointCount = 2;
        public int PointCount
        {
            set
            {
                pointCount = value;
            }
            get
            {
                return pointCount;
            }
        }

        /// <summary>
        /// Null until assigned, unlike the DataVarIdRef fields, so readers must handle a missing
        /// array.
        /// </summary>
        private Hmi.Project.Units.Graphic.SinglePoint[] coordinate;
        public Hmi.Project.Units.Graphic.SinglePoint[] Coordinate
        {
            set
            {
                coordinate = value;
            }
            get
            {
                return coordinate;
            }
        }
        // 流动方向
        public int FlowDirection { set; get; }
        // 流动速度
        public int FlowSpeed { set; get; }
        // 流动速度是否使用地址
        public bool UseAddrFlowSpeed { set; get; }
        // 流动情况
        public int FlowCondition { set; get; }
        // 流动模式
        public int FlowMode { set; get; }
        public int FlowSpeedSelect { set; get; }
        // 速度地址
        private DataVarIdRef flowSpeedData = new DataVarIdRef();
        public DataVarIdRef FlowSpeedData
        {
            set
            {
                flowSpeedData = value;
            }
            get
            {
                return flowSpeedData;
            }
        }
        // 液面高度地址
        private DataVarIdRef readAddr = new DataVarIdRef();
        /// <summary>
        /// ReadAddr also starts non-null through its initialiser, and its setter likewise accepts
        /// any value.
        /// </summary>
        public DataVarIdRef ReadAddr
        {
            set
            {
                readAddr = value;
            }
            get
            {
                return readAddr;
            }
        }
        // 管道宽度
        public int CatheterWidget { set; get; }
        // 管道是否显示外框
        public bool ShowCatheterFrame { set; get; }
        // 液体宽度
        private int widgetPercent = -1;
        /// <summary>
        /// The backing value starts at -1 rather than 0, and the setter stores any int unchanged.
        /// </summary>
        public int WidgetPercent
        {
            set
            {
                widgetPercent = value;
            }
            get
            {
                return widgetPercent;
            }
        }

        // 外框线框粗细
        public int CatheterFrameWidgetPecent { set; get; }

        // 外框线框颜色
        private int catheterFrameColor = ColorParse.ColorParseHelper.RGB2Int(System.Drawing.Color.Black);
        /// <summary>
        /// Colours are kept as ints produced by RGB2Int, black by default here, so they are stored
        /// as plain numbers rather than Color objects.
        /// </summary>
        public int CatheterFrameColor
        {
            set
            {
                catheterFrameColor = value;
            }
            get
            {
                return catheterFrameColor;
            }
        }

        // 管道是否背景色
        public bool ShowCatheterBack { set; get; }
        private int catherBackColor = ColorParse.ColorParseHelper.RGB2Int(System.Drawing.Color.LightBlue);
        // 管道背景色
        public int CatherBackColor
        {
            set
            {
                catherBackColor = value;
            }
            get
            {
                return catherBackColor;
            }
        }

        // 格栅类型
        public int SliderType { set; get; }
        // 格栅宽度
        public int SliderWidget { set; get; }
        // 格栅长度
        public int SliderLength { set; get; }
        // 格栅间隔宽度
        public int SliderIntervalWidget { set; get; }
        // 格栅颜色
        private int sliderColor = ColorParse.ColorParseHelper.RGB2Int(System.Drawing.Color.Gray);
        public int SliderColor
        {
            set
            {
                sliderColor = value;
            }
            get
            {
                return sliderColor;
            }
        }

        /// <summary>
        /// The off colour starts as the same gray as SliderColor, so the two look alike until one
        /// of them is changed.
        /// </summary>
        private int sliderColorOff = ColorParse.ColorParseHelper.RGB2Int(System.Drawing.Color.Gray);
        public int SliderColorOff
        {
            set
            {
                sliderColorOff = value;
            }
            get
            {
                return sliderColorOff;
            }
        }

        
        /// <summary>
        /// Off by default. This class only stores the flag and does not itself choose between
        /// SliderColor and SliderColorOff.
        /// </summary>
        private bool useDynamicalSliderColor = false;
        public bool UseDynamicalSliderColor
        {
            set
            {
                useDynamicalSliderColor = value;
            }
            get
            {
                return useDynamicalSliderColor;
            }
        }

        public FluidData()
        {
            // The pipe is stretched both ways.
            SupportOPMethod = OPMethodEM.ResizeX | OPMethodEM.ResizeY;
            // Auto-properties would otherwise default to false and 0, so these lines make the
            // frame and background visible and set speed 1 on a newly constructed unit.
            ShowCatheterFrame = true;
            ShowCatheterBack = true;
            FlowSpeed = 1    ;
        }
    }
}
