/*
 * Defines an XY line chart control for the HMI designer that keeps its settings in an
 * XYLineChartUnit and turns them into drawing geometry. CalculateDrawInfo measures the widest
 * possible axis label with the chosen fonts, then stores the axis lengths, the origin and one
 * label box per major tick in the unit's DrawPosition for the renderer. Size and position changes,
 * and accepted property dialogs, all rerun that calculation. HandlePoints instead shifts the
 * stored geometry by a location offset. CacuMinSize applies the same measuring to set the smallest
 * allowed size.
 */
namespace Hmi.Units.Component.XYLineChart
{
    using DotNet.Utilities;
    using Hmi.Project;
    using Hmi.Project.Control;
    using Hmi.Project.Modules.Units.TrendChart;
    using Hmi.Project.Modules.Units.XYLineChart;
    using Hmi.Project.Units.Comm;
    using Hmi.Project.Units.Style;
    using Hmi.Project.Var;
    using Hmi.UI;
    using Hmi.Units.ControlStyle;
    using Hmi.OBVITEC.Core.Extend;
    using Hmi.OBVITEC.Core.Tool;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DataType = Hmi.Project.Enums.DataTypes;
    using DataFormat = Hmi.Project.Enums.DigitalFmts;
    
    /// <summary>
    /// 控件：XY曲线图控件
    /// </summary>
    [Serializable]
    [ControlDefConfig("XYLineChartControl", typeof(XYLineChartControl), typeof(UnitDefCtrlConfig))]
    public partial class XYLineChartControl : BaseSelectedControl, IPointsNeedToHandle
    {
        /// <summary>
        /// Static, so every instance shares it. GetConfig returns it, and the size constructor
        /// falls back to its Size when given an empty size.
        /// </summary>
        public static UnitDefCtrlConfig Config;
        /// <summary>
        /// XY曲线图-参数配置
        /// </summary>
        private XYLineChartUnit uintConfig = new XYLineChartUnit();
    
        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }
    
        public override Hmi.OBVITEC.Core.Comm.BaseProperty Property
        {
            get { return this.uintConfig; }
            // The as cast stores null when the value is not an XYLineChartUnit.
            set { this.uintConfig = value as XYLineChartUnit; }
        }
        /// <summary>
        /// 设置默认配置
        /// </summary>
        protected override void SetDefaultConfig()
        {
        }
    
        /// <summary>
        /// 获取基于project的数据类型
        /// </summary>
        /// <returns></returns>
        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return this.uintConfig;
        }
    
        /// <summary>
        /// 无参构造方法, 序列化要求
        /// </summary>
        public XYLineChartControl()
        {
        }
    
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="size">空间大小</param>
        public XYLineChartControl(Size size)
            : base(size)
        {
            // With no Config an empty size stays empty, and the unit gets 0 by 0.
            if (Config != null)
            {
                if (size.IsEmpty)
                {
                    // An empty size falls back to the configured default, and the unit's
                    // Width and Height below take that default size as well.
                    size = Config.Size;
                    Size = size;
                }
            }
            // The unit's Width and Height are set whether or not Config exists, so the layout
            // maths starts from the control's actual size.
            this.uintConfig.Width = size.Width;
            this.uintConfig.Height = size.Height;
        }
    
        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="g">画布</param>
        public override void Draw(Graphics g)
        {
            // The chart is rendered first, and the base drawing runs after it.
            HmiRenderHelper.Render(g, this);//渲染
            base.Draw(g);
        }
    
        public override void Draw(IntPtr hdc)
        {
            Hmi.Project.VerConvert.ProjectLoader.Project_Loader_V3.SaveByJson(this.uintConfig, "xy.json");
            HmiRenderHelper.Render(hdc, this);//渲染
            base.Draw(hdc);
        }
    
        /// <summary>
        /// 打开属性窗口
        /// </summary>
        /// <returns>布尔</returns>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The dialog edits a deep copy, so cancelling leaves the live settings unchanged.
            var temp = ObjectClone.DeepClone(this.uintConfig);
            UpdatePropertyDel del = DoUpdateProperty;
            XYLineChartForm frm = new XYLineChartForm(temp, del, isOnCreat);
            
            frm.SetCtrl(this);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The edited copy gets fresh geometry before it is applied, so the control never
                // holds a unit whose DrawPosition is stale.
                CalculateDrawInfo(frm.XYLineChart);
                this.DoUpdateProperty(frm.XYLineChart);
            }
            else
            {
                temp = null;
                // On cancel the base dialog handling is skipped and false is returned.
                return false;
            }
            return base.ShowPropertyDialog(isOnCreat);
        }
    
        /// <summary>
        /// 当控件大小发生改变时执行前操作
        /// </summary>
        protected override void OnSizeChanged(Size size)
        {
            // The geometry is rebuilt from the unit's X, Y, Width and Height before the base
            // handling runs.
            CalculateDrawInfo(this.uintConfig);
            base.OnSizeChanged(size);
        }
    
        /// <summary>
        /// 当控件位置发生改变时执行前操作
        /// </summary>
        /// <param name="x">横坐标</param>
        /// <param name="y">纵坐标</param>
        protected override void OnPosChanged(int x, int y)
        {
            // The origin and label boxes include the unit's X and Y, so moving the control needs a
            // full recalculation.
            CalculateDrawInfo(this.uintConfig);
            base.OnPosChanged(x, y);
        }
    
        /// <summary>
        /// 计算最小尺寸
        /// </summary>
        /// <param name="rectangle"></param>
        public override void CacuMinSize(Rectangle rectangle)
        {
            // The rectangle argument is ignored, and the minimum comes only from the unit's
            // settings.
            CacuMinSize(this.uintConfig);
        }

        /// <summary>
        /// The minimum size of the unit given, which can be the dialog's copy.
        /// </summary>
        public static void CacuMinSize(XYLineChartUnit uintConfig)
        {
            //初始化最小尺寸
            uintConfig.MinSize = new Size(90, 70);
        
            //y轴最大字符数字符串
            string YScaleMarkContent =  "".PadRight(uintConfig.YScaleMarkAct,'0') +"."+ "".PadRight(uintConfig.YScaleMarkBct,'0');
            // The label holds Act zeros, a point and Bct zeros, and a trailing point is dropped.
            // Act 3 and Bct 2 give "000.00", while Act 3 and Bct 0 give "000". When ShowNumber is
            // 2, a "%" is added.
            YScaleMarkContent = YScaleMarkContent.TrimEnd('.');
            if (uintConfig.YScaleMarkShowNumber == 2)
                YScaleMarkContent = YScaleMarkContent + "%";
    
            //x轴最大字符数字符串
            string XScaleMarkContent ="".PadRight(uintConfig.XScaleMarkAct,'0') +"."+ "".PadRight(uintConfig.XScaleMarkBct,'0');
            XScaleMarkContent = XScaleMarkContent.TrimEnd('.');
            if (uintConfig.XScaleMarkShowNumber == 2)
                XScaleMarkContent = XScaleMarkContent +"%";
        
            // This uses the same measuring scheme as CalculateDrawInfo, and the two must stay in
            // step. The Control and its Graphics are disposed at the end.
            Control ctl = new Control();
            // A throwaway Control supplies a Graphics to measure text with the configured fonts.
            Graphics gt = ctl.CreateGraphics();
            int gap = 0;//刻度值和图形图框的间隙
            
            //计算y轴刻度尺显示内容的最大宽度
            int maxYScaleWidth = HmiRenderHelper.GetWidth(gt, YScaleMarkContent, uintConfig.YScaleMarkFont, uintConfig.YScaleMarkSize);
            int maxYScaleHeight = HmiRenderHelper.GetHeight(gt, uintConfig.YScaleMarkFont, uintConfig.YScaleMarkSize);

            //计算x轴刻度尺显示内容的最大宽度
            int maxXScaleWidth = HmiRenderHelper.GetWidth(gt, XScaleMarkContent, uintConfig.XScaleMarkFont, uintConfig.XScaleMarkSize);
            int maxXScaleHeight = HmiRenderHelper.GetHeight(gt, uintConfig.XScaleMarkFont, uintConfig.XScaleMarkSize);

            //曲线控件整体的最小宽度
            int minWidth = uintConfig.YPrimaryScaleLen + maxYScaleWidth + maxXScaleWidth;
            //曲线控件整体的最小高度
            int minHeight = maxXScaleHeight + uintConfig.XPrimaryScaleLen + gap + maxYScaleHeight;

            {
                // MinSize starts at 90 by 70 and only grows. Take a Y tick length of 5, Y labels
                // 30 wide and X labels 20 wide: the sum is 55, so the width stays 90.
                if (minWidth > 90)
                {
                    uintConfig.MinSize.Width = minWidth;
                }
    
                if (minHeight > 70)
                {
                    uintConfig.MinSize.Height = minHeight;
                }
            }
            // The Graphics is disposed before its Control.
            gt.Dispose();
            ctl.Dispose();
        }
    
        /// <summary>
        /// Must match CacuMinSize's label strings and measurements, so the minimum size still
        /// leaves room for the layout computed here.
        /// </summary>
        public void CalculateDrawInfo(XYLineChartUnit uintConfig)
        {
            //y轴最大字符数字符串
            string YScaleMarkContent = "".PadRight(uintConfig.YScaleMarkAct, '0') + "." + "".PadRight(uintConfig.YScaleMarkBct, '0');
            YScaleMarkContent = YScaleMarkContent.TrimEnd('.');
            if (uintConfig.YScaleMarkShowNumber == 2)
                YScaleMarkContent = YScaleMarkContent + "%";
            //x轴最大字符数字符串
            string XScaleMarkContent = "".PadRight(uintConfig.XScaleMarkAct, '0') + "." + "".PadRight(uintConfig.XScaleMarkBct, '0');
            XScaleMarkContent = XScaleMarkContent.TrimEnd('.');
            if (uintConfig.XScaleMarkShowNumber == 2)
                XScaleMarkContent = XScaleMarkContent + "%";
    
            Control ctl = new Control();
            Graphics gt = ctl.CreateGraphics();
            int gap = 0;//刻度值和图形图框的间隙
            // With gap at 0, ScrollHeight is 0 and adds no space between the labels and the frame.
            uintConfig.DrawPosition.ScrollHeight = gap; //为了隔开y轴刻度值和灰色边框线

            //计算y轴刻度尺显示内容的最大宽度
            int maxYScaleWidth = HmiRenderHelper.GetWidth(gt, YScaleMarkContent, uintConfig.YScaleMarkFont, uintConfig.YScaleMarkSize);
            int maxYScaleHeight = HmiRenderHelper.GetHeight(gt, uintConfig.YScaleMarkFont, uintConfig.YScaleMarkSize);

            //计算x轴刻度尺显示内容的最大宽度
            int maxXScaleWidth = HmiRenderHelper.GetWidth(gt, XScaleMarkContent, uintConfig.XScaleMarkFont, uintConfig.XScaleMarkSize);
            int maxXScaleHeight = HmiRenderHelper.GetHeight(gt, uintConfig.XScaleMarkFont, uintConfig.XScaleMarkSize);

            //UI计算过程参照配置文档-XY曲线图.pdf
            uintConfig.DrawPosition.XaxisLen = uintConfig.Width - uintConfig.YPrimaryScaleLen - maxYScaleWidth - maxXScaleWidth / 2; // 满足曲线x轴 = 曲线控件宽度 - y主刻度线长度 - y主刻度线最大长度-∞轴符号宽度（算一半）
            // The X label width and Y label height are halved because only half of the last
            // centred label overhangs the axis end. Width 300, Y tick length 5, Y label width 30
            // and X label width 20 give 300-5-30-10 = 255.
            uintConfig.DrawPosition.YaxisLen = uintConfig.Height - maxYScaleHeight - uintConfig.XPrimaryScaleLen - gap - maxXScaleHeight / 2; // 满足曲线y轴 = 曲线控件高度 - x主刻度线长度 - x主刻度有字符标记高度 - (两个刻度间隙,如果开启) - y轴∞符号高度(一半)

            // Integer division truncates, so 255 over 5 ticks gives 51 with no remainder. A tick
            // count of 0 throws DivideByZeroException.
            int yinterval = uintConfig.DrawPosition.YaxisLen / uintConfig.YPrimaryScaleNum;//y轴主刻度平均间距
            int xinterval = uintConfig.DrawPosition.XaxisLen / uintConfig.XPrimaryScaleNum;//x轴主刻度平均间距

            CoordinatePoint origin = new CoordinatePoint();//中心点
            origin.x = uintConfig.X + maxYScaleWidth + uintConfig.YPrimaryScaleLen;
            // The origin sits at the lower left of the plot: right of the Y labels and ticks, and
            // above the X ticks and labels.
            origin.y = uintConfig.Y + uintConfig.Height - maxXScaleHeight - uintConfig.XPrimaryScaleLen; 
            uintConfig.DrawPosition.OriginPos = origin;

            // The lists are cleared before refilling, so repeated calls don't pile up entries.
            uintConfig.DrawPosition.YscaleInfo.Clear();//定义y轴刻度尺集合容器
            uintConfig.DrawPosition.XscaleInfo.Clear();//定义x轴刻度尺集合容器
            
            //定义x轴各个主刻度内容实际绘制信息
            for (int i = 0; i <= uintConfig.XPrimaryScaleNum; i++)
            {
                ScaleInfo xscaleInfo = new ScaleInfo();
                // The loop runs from 0 to the tick count inclusive, giving count+1 labels. Each
                // box is centred on its tick by moving back half a label width, and sits just
                // below the X tick marks.
                xscaleInfo.Coordinate.x = origin.x + i * xinterval - maxXScaleWidth / 2;
                xscaleInfo.Coordinate.y = origin.y + uintConfig.XPrimaryScaleLen;
                xscaleInfo.Width = maxXScaleWidth;
                xscaleInfo.Height = maxXScaleHeight;
                // Every label box stores the same widest placeholder string used for measuring.
                xscaleInfo.Scalecontent = XScaleMarkContent;
                uintConfig.DrawPosition.XscaleInfo.Add(xscaleInfo);
            }
    
            //定义y轴各个主刻度内容实际绘制信息
            for (int i = 0; i <= uintConfig.YPrimaryScaleNum; i++)
            {
                ScaleInfo yscaleInfo = new ScaleInfo();
                // Y label boxes sit flush left of the ticks. They rise by one interval per step
                // and are centred on the tick by half the label height.
                yscaleInfo.Coordinate.x = origin.x - uintConfig.YPrimaryScaleLen - maxYScaleWidth;
                yscaleInfo.Coordinate.y = origin.y - i * yinterval - maxYScaleHeight / 2 - gap; //y轴向上递增减的时候，要隔开坐标轴
                yscaleInfo.Width = maxYScaleWidth;
                yscaleInfo.Height = maxYScaleHeight;
                yscaleInfo.Scalecontent = YScaleMarkContent;
                uintConfig.DrawPosition.YscaleInfo.Add(yscaleInfo);
            }

            // The render is refreshed while the measuring Graphics is still alive, and both are
            // disposed afterwards.
            base.UpdateRender();
            gt.Dispose();
            ctl.Dispose();
        }
    
        /// <summary>
        /// 点坐标改变事件（用于拓扑线计算）
        /// </summary>
        /// <param name="oldLocation">老的Location</param>
        /// <param name="newLocation">新的Location</param>
        public void HandlePoints(Point oldLocation, Point newLocation)
        {
            int xSpan = newLocation.X - oldLocation.X;//X偏移量
            // The offset is newLocation minus oldLocation. Moving from (10,10) to (25,5) shifts by
            // (+15,-5).
            int ySpan = newLocation.Y - oldLocation.Y;//Y偏移量
            XYDrawPosition drawPosition = this.uintConfig.DrawPosition;
            CoordinatePoint origPos = drawPosition.OriginPos;
            origPos.x += xSpan;
            origPos.y += ySpan;
            // The stored geometry is shifted in place, with no remeasuring. Axis lengths and
            // intervals stay the same.
            drawPosition.OriginPos = origPos;

            List<ScaleInfo> yscaleInfo = drawPosition.YscaleInfo;
            for (int i = 0; i < yscaleInfo.Count; i++)
            {
                ScaleInfo scaleInfo = yscaleInfo[i];
                CoordinatePoint coordinate = scaleInfo.Coordinate;
                coordinate.x += xSpan;
                coordinate.y += ySpan;

                scaleInfo.Coordinate = coordinate;
                // Each entry is read, changed and stored back by index, so the list holds the
                // shifted coordinate.
                this.uintConfig.DrawPosition.YscaleInfo[i] = scaleInfo;
            }
            
            List<ScaleInfo> xscaleInfo = drawPosition.XscaleInfo;
            for (int i = 0; i < xscaleInfo.Count; i++)
            {
                ScaleInfo scaleInfo = xscaleInfo[i];
                CoordinatePoint coordinate = scaleInfo.Coordinate;
                coordinate.x += xSpan;
                coordinate.y += ySpan;

                scaleInfo.Coordinate = coordinate;
                // The X labels get the same offset as the origin and the Y labels, so all geometry
                // stays aligned.
                this.uintConfig.DrawPosition.XscaleInfo[i] = scaleInfo;
            }
            base.UpdateRender();
        }
        
        /// <summary>
        /// 字库管理器
        /// </summary>
        /// <param name="fonts"></param>
        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            // The character set covers digits, the decimal point, signs, the percent sign, space,
            // the letters A to F in both cases and the asterisk. It is the set that axis labels
            // may need.
            string content = "0123456789.+-% ABCDEFabcdef*";

            var xScaleFont = new StringStyle();
            xScaleFont.Fonts.Name = uintConfig.XScaleMarkFont;
            xScaleFont.Fonts.Size = uintConfig.XScaleMarkSize;
            xScaleFont.Colors = uintConfig.XScaleMarkColor;
            
            var yScaleFont = new StringStyle();
            yScaleFont.Fonts.Name = uintConfig.YScaleMarkFont;
            yScaleFont.Fonts.Size = uintConfig.YScaleMarkSize;
            yScaleFont.Colors = uintConfig.YScaleMarkColor;

            // Each axis font is registered separately with the same characters, because the two
            // axes can use different fonts, sizes and colours.
            FontHelper.FontManager(fonts, content, xScaleFont);
            FontHelper.FontManager(fonts, content, yScaleFont);
        }
    }
}
