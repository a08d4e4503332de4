/*
 * Holds the serializable settings of a trend chart: the view mode, the per-screen span, the
 * channel list, the colours, the grid and the marks on both axes. It also computes the chart's
 * layout from those settings. CacuMinSize and CalculateDrawInfo both measure the same two strings
 * on a throwaway 1×1 bitmap: a sample Y label made of zeros and a date/time label for the X axis.
 * CacuMinSize sets only MinSize. CalculateDrawInfo also fills DrawPosition with the axis lengths,
 * the origin and the label boxes for every X tick, plus either one Y column or one column per
 * selected channel of the current sample group. ChannelInfo and ViewInfo are the per-channel and
 * per-view records held in the two lists.
 */
using Hmi.Project.Enums;
using Hmi.Project.Modules.Units.Basic;
using Hmi.Project.Modules.Units.TrendChart;
using Hmi.Project.Secure;
using Hmi.Project.Units;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.Units.Component.Alarm.AlarmDisPlay;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hmi.Units.Component.TrendChart
{
    [Serializable]
    public class TrendChartUnit : SearchUnit
    {
        /// <summary>
        /// Starts at 0, which the ViewMode doc maps to showing the most recent data.
        /// </summary>
        private int viewMode = 0;

        /// <summary>
        /// Recent-data mode keeps 100 points unless configured otherwise.
        /// </summary>
        private int dataCapacity = 100;

        /// <summary>
        /// 0 selects the automatic per-screen mode by default.
        /// </summary>
        private int perSceenViewMode = 0;

        private int perScreendot = 10;

        private int perScreenPeriod = 100;

        private List<ChannelInfo> channelViewLst = new List<ChannelInfo>();

        private List<ViewInfo> viewInfoLst = new List<ViewInfo>();

        private bool isDataDisplay = true;

        /// <summary>
        /// Colours are stored as ints converted from Color, not as Color objects.
        /// </summary>
        private int bgColor = Hmi.BaseTool.ConvertHelper.ColorToInt(Color.LightBlue);

        private int scaleAreabgColor = Hmi.BaseTool.ConvertHelper.ColorToInt(Color.AliceBlue);

        private bool isGriddisplay = true;

        private int xUniformNum = 1;

        private int yUniformNum = 1;

        /// <summary>
        /// The grid line style starts with a size of 1.
        /// </summary>
        private BorderStyles gridStyle = new BorderStyles { Size = 1 };

        private int infoWinBgColor = 0xFFFFFF;

        private int fontColor = 0;

        private int dataLineColor = 0;

        private bool isdisplayXscale = true;

        private int xscaleColor = 0;

        private int xMainScaleNum = 3;

        private int xMainScaleLen = 10;

        private bool isXViceScaleNum = true;

        private int xViceScaleNum = 1;

        private int xViceScaleLen = 6;

        private bool isUseTimeScale = true;

        private bool isdiaplayDate = true;

        private bool isdisplayTime = true;

        /// <summary>
        /// Left null here; the XScaleStyle getter creates an empty StringStyle on first read.
        /// </summary>
        private StringStyle xScaleStyle;

        private bool isdisplayYscale = true;

        private int yscaleColor = 0;

        private int yMainScaleNum = 3;

        private int yMainScaleLen = 10;

        private bool isYViceScaleNum = true;

        private int yViceScaleNum = 1;

        private int yViceScaleLen = 6;

        /// <summary>
        /// 1 means plain numbers; any other value makes the layout methods append "%" to the
        /// measured Y label.
        /// </summary>
        private int scaleTag = 1;

        private int yIntegerNum = 5;

        /// <summary>
        /// 0 and 1 make the layout methods reserve one shared Y label column; any other value
        /// reserves one column per selected channel.
        /// </summary>
        private int scaleRange = 0;

        /// <summary>
        /// The upper bound defaults to 100, while YScaleMin is an auto-property and so starts at 0.
        /// </summary>
        private decimal yScaleMax = 100M;

        /// <summary>
        /// The variable references for axis bounds, zoom, paging, sample cycle, channel count and
        /// sampling all start as empty DataVarIdRef objects rather than null.
        /// </summary>
        private DataVarIdRef yScalemaxVarId = new DataVarIdRef();

        private DataVarIdRef yScaleminVarId = new DataVarIdRef();

        private StringStyle yScaleStyle;

        private DataVarIdRef zoomVarId = new DataVarIdRef();

        private DataVarIdRef pageCtrlVarId = new DataVarIdRef();

        public SecureUnit secureUnit = new SecureUnit();

        private DataVarIdRef simpleCycleVarId = new DataVarIdRef();

        private DataVarIdRef searchChannelVarId = new DataVarIdRef();

        /// <summary>
        /// Output of CalculateDrawInfo: axis lengths, origin and label boxes, overwritten on each
        /// call.
        /// </summary>
        private DrawPosition drawPosition = new DrawPosition();

        private DataVarIdRef sampleVarId = new DataVarIdRef();

        /// <summary>
        /// 显示模式(0:最近的数据,1:指定时间,2:指定时间段)
        /// </summary>
        public int ViewMode { get => this.viewMode; set => this.viewMode = value; }

        /// <summary>
        /// 最近的数据的数据容量
        /// </summary>
        public int DataCapacity { get => this.dataCapacity; set => this.dataCapacity = value; }
        /// <summary>
        /// 每屏的展示方式(0:自动,1:默认间隔时间)
        /// </summary>
        public int PerSceenViewMode { get => this.perSceenViewMode; set => this.perSceenViewMode = value; }

        /// <summary>
        /// x坐标轴上,自动模式下每屏点数
        /// </summary>
        public int PerScreendot { get => this.perScreendot; set => this.perScreendot = value; }

        /// <summary>
        /// (0:ms,1:s,2:m,3:h,4:day) 默认模式下每屏间隔时间
        /// </summary>
        public int PerScreenPeriod { get => this.perScreenPeriod; set => this.perScreenPeriod = value; }


        public int PerSceenPeriodUnit { get; set; }

        /// <summary>
        /// SimpleGroup and SimpleNo select the channels that count in the layout: only selected
        /// channels whose SimpleGroupName equals SimpleGroup and whose SimpleGroupNo equals
        /// SimpleNo.
        /// </summary>
        public int SimpleGroup { get; set; }

        public int SimpleNo { get; set; }

        /// <summary>
        /// 查看的通道
        /// </summary>
        public List<ChannelInfo> ChannelViewLst { get => this.channelViewLst; set => this.channelViewLst = value; }

        /// <summary>
        /// 查看属性
        /// </summary>
        public List<ViewInfo> ViewInfoLst { get => this.viewInfoLst; set => this.viewInfoLst = value; }

        /// <summary>
        /// 数据显示,标识
        /// </summary>
        public bool IsDataDisplay { get => this.isDataDisplay; set => this.isDataDisplay = value; }

        /// <summary>
        /// 背景颜色
        /// </summary>
        public int BgColor { get => this.bgColor; set => this.bgColor = value; }

        /// <summary>
        /// 刻度区背景色
        /// </summary>
        public int ScaleAreabgColor { get => this.scaleAreabgColor; set => this.scaleAreabgColor = value; }

        /// <summary>
        /// 曲线区网格显示
        /// </summary>
        public bool IsGriddisplay { get => this.isGriddisplay; set => this.isGriddisplay = value; }

        /// <summary>
        /// 均分数x
        /// </summary>
        public int XUniformNum { get => this.xUniformNum; set => this.xUniformNum = value; }

        /// <summary>
        /// 均分数y
        /// </summary>
        public int YUniformNum { get => this.yUniformNum; set => this.yUniformNum = value; }


        public BorderStyles GridStyle
        {
            get
            {
                return this.gridStyle;
            }
            set
            {
                this.gridStyle = value;
            }
        }

        /// <summary>
        /// 弹出布局信息窗口的背景色
        /// </summary>
        public int InfoWinBgColor { get => this.infoWinBgColor; set => this.infoWinBgColor = value; }

        /// <summary>
        /// 布局信息窗口中字体颜色
        /// </summary>
        public int FontColor { get => this.fontColor; set => this.fontColor = value; }

        /// <summary>
        /// 曲线的颜色
        /// </summary>
        public int DataLineColor { get => this.dataLineColor; set => this.dataLineColor = value; }

        /// <summary>
        /// 是否显示x轴刻度
        /// </summary>
        public bool IsdisplayXscale { get => this.isdisplayXscale; set => this.isdisplayXscale = value; }

        /// <summary>
        /// x刻度颜色
        /// </summary>
        public int XScaleColor { get => this.xscaleColor; set => this.xscaleColor = value; }

        /// <summary>
        /// x坐标轴刻度主数量
        /// </summary>
        public int XMainScaleNum { get => this.xMainScaleNum; set => this.xMainScaleNum = value; }

        /// <summary>
        /// x坐标轴刻度主刻度长度
        /// </summary>
        public int XMainScaleLen { get => this.xMainScaleLen; set => this.xMainScaleLen = value; }

        /// <summary>
        /// 是否显示x副刻度
        /// </summary>
        public bool IsXViceScaleNum { get => this.isXViceScaleNum; set => this.isXViceScaleNum = value; }

        /// <summary>
        /// X副刻度数量
        /// </summary>
        public int XViceScaleNum { get => this.xViceScaleNum; set => this.xViceScaleNum = value; }

        /// <summary>
        /// x坐标轴副刻度长度
        /// </summary>
        public int XViceScaleLen { get => this.xViceScaleLen; set => this.xViceScaleLen = value; }


        public bool IsUseTimeScale { get => this.isUseTimeScale; set => this.isUseTimeScale = value; }

        /// <summary>
        /// 显示日期
        /// </summary>
        public bool IsdiaplayDate { get => this.isdiaplayDate; set => this.isdiaplayDate = value; }

        /// <summary>
        /// 显示时间
        /// </summary>
        public bool IsdisplayTime { get => this.isdisplayTime; set => this.isdisplayTime = value; }

        /// <summary>
        /// XScale字体样式
        /// </summary>
        public StringStyle XScaleStyle { get => this.xScaleStyle == null ? xScaleStyle = new StringStyle() : this.xScaleStyle; set => this.xScaleStyle = value; }

        /// <summary>
        /// 显示y刻度
        /// </summary>
        public bool IsdisplayYscale { get => this.isdisplayYscale; set => this.isdisplayYscale = value; }

        /// <summary>
        /// y刻度颜色
        /// </summary>
        public int YScaleColor { get => this.yscaleColor; set => this.yscaleColor = value; }

        /// <summary>
        /// y坐标刻度主刻度数量
        /// </summary>
        public int YMainScaleNum { get => this.yMainScaleNum; set => this.yMainScaleNum = value; }

        /// <summary>
        /// y坐标主刻度长度
        /// </summary>
        public int YMainScaleLen { get => this.yMainScaleLen; set => this.yMainScaleLen = value; }

        /// <summary>
        /// 显示y轴坐标副刻度
        /// </summary>
        public bool IsYViceScaleNum { get => this.isYViceScaleNum; set => this.isYViceScaleNum = value; }


        /// <summary>
        /// y轴副刻度数量
        /// </summary>
        public int YViceScaleNum { get => this.yViceScaleNum; set => this.yViceScaleNum = value; }


        /// <summary>
        /// y轴副刻度长度
        /// </summary>
        public int YViceScaleLen { get => this.yViceScaleLen; set => this.yViceScaleLen = value; }

        /// <summary>
        /// 刻度标识(0:百分比)
        /// </summary>
        public int ScaleTag { get => this.scaleTag; set => this.scaleTag = value; }

        /// <summary>
        /// 整数位数
        /// </summary>
        public int YIntegerNum { get => this.yIntegerNum; set => this.yIntegerNum = value; }

        /// <summary>
        /// Number of decimal zeros in the measured Y label; 0 makes the layout methods drop the
        /// decimal point.
        /// </summary>
        public int YDecimalnNum { get; set; }

        /// <summary>
        /// 0:自定义,1固定
        /// </summary>
        public int ScaleRange { get => this.scaleRange; set => this.scaleRange = value; }

        /// <summary>
        /// 刻度上限
        /// </summary>
        public decimal YScaleMax { get => this.yScaleMax; set => this.yScaleMax = value; }

        public DataVarIdRef YScalemaxVarId { get => this.yScalemaxVarId; set => this.yScalemaxVarId = value; }


        public decimal YScaleMin { get; set; }


        public DataVarIdRef YScaleminVarId { get => this.yScaleminVarId; set => this.yScaleminVarId = value; }

        /// <summary>
        /// 使用某一通道作为标尺
        /// </summary>
        public int UseChannelNo { get; set; }


        /// <summary>
        /// Lazily creates an empty StringStyle on first read, so this property never returns null
        /// even when no style was set or deserialized.
        /// </summary>
        public StringStyle YScaleStyle { get => this.yScaleStyle == null ? yScaleStyle = new StringStyle() : this.yScaleStyle; set => this.yScaleStyle = value; }


        public DataVarIdRef ZoomVarId { get => this.zoomVarId; set => this.zoomVarId = value; }

        public DataVarIdRef PageCtrlVarId { get => this.pageCtrlVarId; set => this.pageCtrlVarId = value; }

        /// <summary>
        /// 0:自动模式,1:手动模式
        /// </summary>
        public int SimpleMode { get; set; }

        /// <summary>
        /// 采样周期ms
        /// </summary>
        public int SimpleCycle { get; set; }

        public DataVarIdRef SimpleCycleVarId
        {
            get
            {
                return this.simpleCycleVarId;
            }
            set
            {
                this.simpleCycleVarId = value;
            }
        }

        /// <summary>
        /// 通道查看个数
        /// </summary>
        public int SearchChannel { get; set; }

        public DataVarIdRef SearchChannelVarId
        {
            get
            {
                return this.searchChannelVarId;
            }
            set
            {
                this.searchChannelVarId = value;
            }
        }

        public DrawPosition DrawPosition { get => this.drawPosition; set => this.drawPosition = value; }

        public DataVarIdRef SampleVarId { get => this.sampleVarId; set => this.sampleVarId = value; }

        /// <summary>
        /// Created at construction, so it is non-null unless null is assigned later.
        /// </summary>
        public PNGExportUnit PngExportUnit { get; set; } = new PNGExportUnit();


        /// <summary>
        /// Computes only MinSize, repeating the label measurements of CalculateDrawInfo without
        /// touching DrawPosition. The minimum width is the Y label area plus a date label plus the
        /// Y tick. The minimum height stacks a Y label, the X label, the X tick and a 10-pixel
        /// margin.
        /// </summary>
        public void CacuMinSize(Rectangle rectangle)
        {
            string strAwaysShow = "";
            string dateOrTime;
            // Channels that count toward the per-channel layout: selected ones in the chart's
            // current sample group and number. An empty result gives an 8 × 0 width term below.
            var list = this.ChannelViewLst.FindAll(t => t.SimpleGroupName == this.SimpleGroup && t.SimpleGroupNo == this.SimpleNo && t.IsSelect);

            // The bitmap exists only to supply a Graphics for text measurement; both are disposed
            // when the block ends.
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // The X label text depends on the two flags. Both set gives the date format and
                // the time format joined by a newline, so two lines. One flag gives one line.
                // Neither gives an empty string. DateFormat and TimeFormat index the DataSources
                // format tables.
                if (IsdiaplayDate && IsdisplayTime)
                {
                    dateOrTime = DataSources.DateFormat[DateFormat] + "\n" + DataSources.TimeFormat[TimeFormat];
                }
                else if (IsdiaplayDate)
                {
                    dateOrTime = DataSources.DateFormat[DateFormat];
                }
                else if (IsdisplayTime)
                {
                    dateOrTime = DataSources.TimeFormat[TimeFormat];
                }
                else
                {
                    dateOrTime = "";
                }

                // Widest possible Y label. For example, YIntegerNum 5 and YDecimalnNum 2 give
                // "00000.00". With 0 decimals, "00000." is trimmed to "00000". A ScaleTag other
                // than 1 appends "%", giving "00000.00%".
                strAwaysShow = "".PadRight(YIntegerNum, '0') + "." + "".PadRight(YDecimalnNum, '0');
                strAwaysShow = strAwaysShow.TrimEnd('.');
                strAwaysShow = ScaleTag == 1 ? strAwaysShow : strAwaysShow + "%";

                int widthUnit = HmiRenderHelper.GetWidth(graphics, strAwaysShow, YScaleStyle.Fonts.Name, YScaleStyle.Fonts.Size);
                int heightUnit = HmiRenderHelper.GetHeight(graphics, YScaleStyle.Fonts.Name, YScaleStyle.Fonts.Size);

                int dateWidth = HmiRenderHelper.GetWidth(graphics, dateOrTime, XScaleStyle.Fonts.Name, XScaleStyle.Fonts.Size);
                int dateHeight = HmiRenderHelper.GetHeight(graphics, XScaleStyle.Fonts.Name, XScaleStyle.Fonts.Size);

                // Two stacked lines when both date and time are shown, so the height is doubled.
                int textHeight = dateOrTime.Contains("\n") ? dateHeight * 2 : dateHeight;

                // ScaleRange 0 or 1 reserves room for one Y label. For example, widthUnit 40,
                // dateWidth 60 and YMainScaleLen 10 give a width of 110.
                if (ScaleRange == 0 || ScaleRange == 1)//自动或者公用
                {
                    MinSize = new Size((widthUnit + dateWidth + YMainScaleLen), (heightUnit + textHeight + XMainScaleLen + 10));
                }
                else
                {
                    // Other ScaleRange values allow 8 pixels per selected channel instead of a
                    // measured label width. For example, 3 channels, dateWidth 60 and
                    // YMainScaleLen 10 give 24 + 60 + 10 = 94.
                    MinSize = new Size((8 * list.Count + dateWidth + YMainScaleLen), (heightUnit + textHeight + XMainScaleLen + 10));
                }

            }
        }

        /// <summary>
        /// Rebuilds DrawPosition from the current Position, Size, tick lengths and fonts, then sets
        /// MinSize as CacuMinSize does. The label lists are cleared and refilled, so it must be
        /// called again after any of those inputs change for the stored layout to match.
        /// </summary>
        public void CalculateDrawInfo()
        {
            string strAwaysShow = "";
            string dateOrTime;
            var list = this.ChannelViewLst.FindAll(t => t.SimpleGroupName == this.SimpleGroup && t.SimpleGroupNo == this.SimpleNo && t.IsSelect);

            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                if (IsdiaplayDate && IsdisplayTime)
                {
                    dateOrTime = DataSources.DateFormat[DateFormat] + "\n" + DataSources.TimeFormat[TimeFormat];
                }
                else if (IsdiaplayDate)
                {
                    dateOrTime = DataSources.DateFormat[DateFormat];
                }
                else if (IsdisplayTime)
                {
                    dateOrTime = DataSources.TimeFormat[TimeFormat];
                }
                else
                {
                    dateOrTime = "";
                }

                strAwaysShow = "".PadRight(YIntegerNum, '0') + "." + "".PadRight(YDecimalnNum, '0');
                strAwaysShow = strAwaysShow.TrimEnd('.');
                strAwaysShow = ScaleTag == 1 ? strAwaysShow : strAwaysShow + "%";

                int widthUnit = HmiRenderHelper.GetWidth(graphics, strAwaysShow, YScaleStyle.Fonts.Name, YScaleStyle.Fonts.Size);
                int heightUnit = HmiRenderHelper.GetHeight(graphics, YScaleStyle.Fonts.Name, YScaleStyle.Fonts.Size);

                int dateWidth = HmiRenderHelper.GetWidth(graphics, dateOrTime, XScaleStyle.Fonts.Name, XScaleStyle.Fonts.Size);
                int dateHeight = HmiRenderHelper.GetHeight(graphics, XScaleStyle.Fonts.Name, XScaleStyle.Fonts.Size);

                // A newline in the label means two text lines, so the height is doubled, as in
                // CacuMinSize.
                int textHeight = dateOrTime.Contains("\n") ? dateHeight * 2 : dateHeight;
                // Space left of the Y axis for labels. ScaleRange 0 or 1 reserves one label width.
                // Otherwise it reserves widthUnit times the channel count, capped at 80% of Width
                // minus the Y tick. For example, with widthUnit 40, Width 200 and YMainScaleLen
                // 10, the cap is 152: 3 channels give 120, and 5 channels give 200, capped to 152.
                int yscaleMarkWidth = ScaleRange == 0 || ScaleRange == 1 ? widthUnit : (int)(widthUnit * list.Count < ((Width - YMainScaleLen) * 0.8) ? (widthUnit * list.Count) : (Width - YMainScaleLen) * 0.8);
                // The X axis length subtracts the Y tick, the Y label area and half a date label,
                // because X labels are shifted about half their width left of each tick.
                DrawPosition.XaxisLen = Size.Width - YMainScaleLen - yscaleMarkWidth - dateWidth / 2;
                // The Y axis length reserves two X label heights, the X tick, 10 pixels and half a
                // Y label. For example, Height 200, textHeight 30, XMainScaleLen 10 and heightUnit
                // 12 give 200 - 60 - 10 - 10 - 6 = 114.
                DrawPosition.YaxisLen = Size.Height - textHeight * 2 - XMainScaleLen - 10 - heightUnit / 2;

                // Integer division drops the remainder, so the top or right tick can fall a little
                // short of the axis end; for example, 114 / 3 = 38. A main-scale count of 0 throws
                // DivideByZeroException here.
                int yspiltLen = DrawPosition.YaxisLen / YMainScaleNum;
                int xspiltLen = DrawPosition.XaxisLen / XMainScaleNum;

                //计算原点坐标
                CoordinatePoint originPos = new CoordinatePoint();
                // The origin is the bottom-left of the plot area in control coordinates. It is
                // moved right past the labels and the Y tick, and up from the bottom by two X
                // label heights and the X tick.
                originPos.x = Position.X + yscaleMarkWidth + YMainScaleLen;
                originPos.y = Position.Y + Size.Height - textHeight * 2 - XMainScaleLen;
                DrawPosition.OriginPos = originPos;


                // Cleared first so repeated calls replace the labels instead of accumulating them.
                DrawPosition.YscaleInfo.Clear();
                DrawPosition.XscaleInfo.Clear();

                // The <= bound gives XMainScaleNum + 1 labels, one per tick including the origin,
                // and each label holds the same date/time format text.
                for (int i = 0; i <= XMainScaleNum; i++)
                {
                    ScaleInfo xscaleInfo = new ScaleInfo();

                    // Each label starts half its width plus 5 pixels left of its tick, and 5
                    // pixels below the end of the X tick.
                    xscaleInfo.Coordinate.x = originPos.x + i * xspiltLen - dateWidth / 2 - 5;
                    xscaleInfo.Coordinate.y = originPos.y + XMainScaleLen + 5;
                    xscaleInfo.Width = dateWidth;
                    xscaleInfo.Height = textHeight;
                    xscaleInfo.Scalecontent = dateOrTime;

                    DrawPosition.XscaleInfo.Add(xscaleInfo);
                }

                #region
                if (ScaleRange == 0 || ScaleRange == 1)//自动或者公用
                {
                    //计算y轴坐标
                    //Y主刻度数据
                    List<ScaleInfo> yScale = new List<ScaleInfo>();
                    // One shared column of YMainScaleNum + 1 labels. Each ends at the left end of
                    // the Y tick and is raised half a label height plus 10 pixels above its tick.
                    for (int k = 0; k <= YMainScaleNum; k++)
                    {
                        ScaleInfo scaleInfo = new ScaleInfo();

                        scaleInfo.Coordinate.x = originPos.x - YMainScaleLen - widthUnit;
                        scaleInfo.Coordinate.y = originPos.y - k * yspiltLen - heightUnit / 2 - 10;
                        scaleInfo.Width = widthUnit;
                        scaleInfo.Height = heightUnit;
                        scaleInfo.Scalecontent = strAwaysShow;

                        yScale.Add(scaleInfo);
                    }
                    DrawPosition.YscaleInfo.Add(yScale);

                    // The same minimum size as CacuMinSize computes for this case.
                    MinSize = new Size((widthUnit + dateWidth + YMainScaleLen), (heightUnit + textHeight + XMainScaleLen + 10));
                }
                else
                {
                    // The per-channel label width stays as measured if every column fits in 80% of
                    // Width minus the Y tick. Otherwise that 80% is split evenly, truncated to an
                    // int and kept at least 1. For example, widthUnit 40, 5 channels and 152
                    // available give 30.
                    if (list.Count > 0)
                    {
                        double width = (int)((widthUnit * list.Count) < ((Width - YMainScaleLen) * 0.8) ? widthUnit : ((Width - YMainScaleLen) * 0.8) / list.Count);
                        widthUnit = (int)(width > 1 ? width : 1);
                    }

                    //Y主刻度数据
                    for (int j = 0; j < list.Count; j++)
                    {
                        List<ScaleInfo> yScale = new List<ScaleInfo>();
                        for (int k = 0; k <= YMainScaleNum; k++)
                        {
                            ScaleInfo scaleInfo = new ScaleInfo();

                            // Channel j's column sits (j + 1) label widths left of the Y tick, so
                            // the first selected channel is nearest the axis.
                            scaleInfo.Coordinate.x = originPos.x - YMainScaleLen - (j+1) * widthUnit;
                            scaleInfo.Coordinate.y = originPos.y - k * yspiltLen - heightUnit / 2 - 10;
                            scaleInfo.Width = widthUnit;
                            scaleInfo.Height = heightUnit;
                            scaleInfo.Scalecontent = strAwaysShow;

                            yScale.Add(scaleInfo);
                        }
                        DrawPosition.YscaleInfo.Add(yScale);
                    }
                    // Allows 8 pixels per channel, matching CacuMinSize.
                    MinSize = new Size((8 * list.Count + dateWidth + YMainScaleLen), (heightUnit + textHeight + XMainScaleLen + 10));
                }
                #endregion
            }
        }
    }

    /// <summary>
    /// Per-channel trend settings: address and type, pen style, value range and optional range
    /// variables.
    /// </summary>
    [Serializable]
    public class ChannelInfo//通道查看配置
    {
        /// <summary>
        /// Excluded from JSON output by JsonIgnore, as is MinVarInfo.
        /// </summary>
        [JsonIgnore]
        public DataVarInfo MaxVarInfo;

        [JsonIgnore]
        public DataVarInfo MinVarInfo;

        /// <summary>
        /// 通道
        /// </summary>
        public int Channel { get; set; }

        /// <summary>
        /// 通道名称
        /// </summary>
        public string ChannelName { get; set; }
        public string Addr { get; set; }

        public string DataType { get; set; }
        public string DataFotmat { get; set; }

        public int Type
        {
            get
            {
                // Enum.TryParse accepts a member name or a numeric string. Null, empty or
                // unrecognised text falls through to 4.
                if (Enum.TryParse(DataType, out VarDataTypes type))
                {
                    return (int)type;
                }
                return 4;
            }
        }

        public int Format
        {
            get
            {
                // Same parsing for DataFotmat against DigitalFmts, falling back to 3.
                if (Enum.TryParse(DataFotmat, out DigitalFmts digitalFmt))
                {
                    return (int)digitalFmt;
                }
                return 3;
            }
        }

        public int WordNum { get; set; }

        public string Describe { get; set; }

        /// <summary>
        /// Compared with TrendChartUnit.SimpleGroup, and SimpleGroupNo with SimpleNo, when the
        /// layout methods pick channels.
        /// </summary>
        public int SimpleGroupName { get; set; }

        public int SimpleGroupNo { get; set; }


        /// <summary>
        /// Defaults to true, so a new channel counts in the layout until it is deselected.
        /// </summary>
        private bool isSelect = true;

        /// <summary>
        /// 通道是否使用
        /// </summary>
        public bool IsSelect
        {
            get
            {
                return this.isSelect;
            }
            set
            {
                this.isSelect = value;
            }
        }

        /// <summary>
        /// 通道曲线画笔样式
        /// </summary>
        private BorderStyles trendStyle = new BorderStyles();

        public BorderStyles TrendStyle
        {
            get
            {
                return this.trendStyle;
            }
            set
            {
                this.trendStyle = value;
            }
        }
        public ChannelInfo()
        {
            // Sets a pen size of 1 on the style that the field initializer has already created.
            this.TrendStyle.Size = 1;
        }

        /// <summary>
        /// The trend range defaults to 0 to 100 unless limit variables or new values are set.
        /// </summary>
        private double trendMax = 100;

        /// <summary>
        /// 上限
        /// </summary>
        public double TrendMax { get => this.trendMax; set => this.trendMax = value; }

        private double trendMin = 0;

        /// <summary>
        /// 下限
        /// </summary>
        public double TrendMin { get => this.trendMin; set => this.trendMin = value; }

        /// <summary>
        /// 是否是上限变量
        /// </summary>
        public bool IsMaxVarId { get; set; }

        /// <summary>
        /// 是否是下限变量
        /// </summary>
        public bool IsMinVarId { get; set; }

        /// <summary>
        /// Both limit variable references are created up front, so they are non-null unless
        /// replaced.
        /// </summary>
        private DataVarIdRef trendmaxVarId = new DataVarIdRef();

        public DataVarIdRef TrendMaxVarId { get => this.trendmaxVarId; set => this.trendmaxVarId = value; }

        private DataVarIdRef trendminVarId = new DataVarIdRef();

        public DataVarIdRef TrendMinVarId { get => this.trendminVarId; set => this.trendminVarId = value; }

        public bool IsSelectPro { get; set; }
    }

    [Serializable]
    public class ViewInfo//查看属性
    {
        public string ViewPro { get; set; }

        public string ContentDescribe { get; set; }

        public bool IsSelectPro { get; set; }

        public string ChannelName { get; set; }
    }
}
