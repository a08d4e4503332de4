/*
 * Places an XY trend chart on the design surface and keeps the axis layout stored in its
 * XYTrendChartUnit in step with the control's size and position. CalculateDrawInfo measures
 * placeholder tick labels, shrinks each axis to leave room for them, snaps axis lengths to whole
 * tick spacings and rebuilds the X and Y label rectangles. It runs after resizes, moves and an
 * accepted property dialog. HandlePoints instead shifts the stored layout by a move offset without
 * recomputing it. The remaining members expose the unit for editing, map its two label styles and
 * fonts, and refresh channel types and formats from user labels.
 */
using System;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Modules.Units;
using Hmi.Project.Modules.Units.TrendChart;
using Hmi.Project.Modules.Units.XYLineChart;
using Hmi.Project.Units.Comm;
using Hmi.Project.Units.Style;
using Hmi.UI;
using Hmi.Units.Component.XYTrendChart;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System.Collections.Generic;
using System.Drawing;

namespace Hmi.Units.Component.XYTrendChart
{
    [System.Serializable]
    [ControlStyle.ControlDefConfig("XYTrendChartControl", typeof(XYTrendChartControl), typeof(ControlStyle.UnitDefCtrlConfig))]
    public class XYTrendChartControl : BaseSelectedControl, Hmi.OBVITEC.Core.Extend.IPointsNeedToHandle, IVerifyControlProperty
    {
        /// <summary>
        /// Shared default configuration for all instances. While it is null, the size-taking
        /// constructor keeps whatever size it was given, even an empty one.
        /// </summary>
        public static ControlStyle.UnitDefCtrlConfig Config = null;

        /// <summary>
        /// The setter uses an as-cast, so assigning any object that is not an XYTrendChartUnit
        /// stores null.
        /// </summary>
        public override BaseProperty Property
        {
            get
            {
                return uintConfig;
            }
            set
            {
                uintConfig = value as XYTrendChartUnit;
            }
        }


        /// <summary>
        /// Single unit holding both the chart settings and the computed layout. Property,
        /// GetDisplayPropertyUnit, drawing and the layout methods all work on this object.
        /// </summary>
        private XYTrendChartUnit uintConfig = new XYTrendChartUnit();

        public XYTrendChartControl()
        {
        }

        /// <summary>
        /// An empty size is replaced by Config.Size only when Config has been set.
        /// </summary>
        public XYTrendChartControl(Size size)
        : base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty) this.Size = Config.Size;

            }
        }

        public override BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return uintConfig;
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            // The native render runs before the base drawing, so whatever the base draws ends up
            // on top of it.
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            // The dialog edits a deep copy, so cancelling leaves the live unit untouched.
            XYTrendChartUnit temp = ObjectClone.DeepClone<XYTrendChartUnit>(uintConfig);
            UpdatePropertyDel UpdatePropCall = new UpdatePropertyDel(DoUpdateProperty);
            using (XYTrendChartForm form = new XYTrendChartForm(temp, UpdatePropCall, isOnCreat))
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Layout is computed on the edited unit before it is applied, so the applied
                    // unit already carries axis lengths and label rectangles. The origin still
                    // comes from this control's current Position.
                    CalculateDrawInfo(form.XYTrendChartObject);
                    DoUpdateProperty(form.XYTrendChartObject);
                }
                else
                {
                    temp = null;
                    // A cancelled dialog returns false without running the base dialog logic.
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        protected override void OnSizeChanged(Size size)
        {
            // Recomputes the layout before the base handler runs, using the unit's own Width and
            // Height.
            CalculateDrawInfo(uintConfig);
            base.OnSizeChanged(size);
        }

        protected override void OnPosChanged(int x, int y)
        {
            // The origin and every label rectangle are absolute coordinates derived from Position,
            // so a move needs a fresh layout.
            CalculateDrawInfo(uintConfig);
            base.OnPosChanged(x, y);
        }

        public override ControlStyle.BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }

        /// <summary>
        /// Draws a GDI+ preview from the stored layout: black X and Y axes, a tick and a label for
        /// each stored label rectangle, and red dots at the axis ends. It reads only XYDrawPosition
        /// and the scale styles, so CalculateDrawInfo must have filled them beforehand.
        /// </summary>
        private void DrawChart(Graphics g)
        {
            Point leftDown = new Point(uintConfig.XYDrawPosition.OriginPos.x, uintConfig.XYDrawPosition.OriginPos.y);
            Point rightDown = new Point(uintConfig.XYDrawPosition.OriginPos.x + uintConfig.XYDrawPosition.XaxisLen, uintConfig.XYDrawPosition.OriginPos.y);
            // The Y axis line is drawn 10 px longer than YaxisLen.
            Point leftTop = new Point(uintConfig.XYDrawPosition.OriginPos.x, uintConfig.XYDrawPosition.OriginPos.y - uintConfig.XYDrawPosition.YaxisLen - 10);

            List<Point> points = new List<Point>();
            //画X轴
            g.DrawLine(Pens.Black, leftDown, rightDown);
            //刻度的总数
            for (int m = 0; m < uintConfig.XYDrawPosition.XscaleInfo.Count; m++)
            {
                ScaleInfo scale = uintConfig.XYDrawPosition.XscaleInfo[m];
                Rectangle rect = new Rectangle(scale.Coordinate.x, scale.Coordinate.y, scale.Width, scale.Height);
                // Each X tick sits at the horizontal centre of its label rectangle, on the axis
                // line.
                Point rightPoint = new Point(rect.Left + rect.Width / 2, rightDown.Y);
                //刻度线的长度 
                int ScaleLen = 0;
                // With sub-scales on, ticks alternate by index: even indices (0, 2, 4…) get the
                // main length and odd ones the sub length. Without sub-scales, every tick uses the
                // main length.
                if (uintConfig.XAsixScale.ScaleStyle.SubScaleUsed)
                {
                    if (m % 2 == 0) ScaleLen = uintConfig.XAsixScale.ScaleStyle.MainScaleLen;
                    else ScaleLen = uintConfig.XAsixScale.ScaleStyle.SubScaleLen;
                }
                else
                {
                    ScaleLen = uintConfig.XAsixScale.ScaleStyle.MainScaleLen;
                }
                // X ticks point downward from the axis, because Y grows downward.
                Point end = new Point(rightPoint.X, rightPoint.Y + ScaleLen);
                //画线
                g.DrawLine(Pens.Black, rightPoint, end);
                StringFormat format = new StringFormat(StringFormat.GenericTypographic)
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                };
                Font f = new Font(uintConfig.XAsixScale.MarkStyle.MarkCss.Fonts.Name, 9, uintConfig.XAsixScale.MarkStyle.MarkCss.Style);
                g.DrawString(scale.Scalecontent, f, Brushes.Black, rect, format);
            }

            g.DrawLine(Pens.Black, leftDown, leftTop);
            for (int n = 0; n < uintConfig.XYDrawPosition.YscaleInfo.Count; n++) //刻度的总数
            {
                ScaleInfo scale = uintConfig.XYDrawPosition.YscaleInfo[n];
                Rectangle rect = new Rectangle(scale.Coordinate.x, scale.Coordinate.y, scale.Width, scale.Height);
                // Each Y tick is placed at the vertical centre of its label and drawn leftward
                // from the axis.
                Point leftPoint = new Point(leftTop.X, rect.Top + rect.Height / 2);
                int ScaleLen = 0; //刻度线的长度
                if (uintConfig.YAsixScale.ScaleStyle.SubScaleUsed)
                {
                    if (n % 2 == 0) ScaleLen = uintConfig.YAsixScale.ScaleStyle.MainScaleLen;
                    else ScaleLen = uintConfig.YAsixScale.ScaleStyle.SubScaleLen;
                }
                else
                {
                    ScaleLen = uintConfig.YAsixScale.ScaleStyle.MainScaleLen;
                }
                Point end = new Point(leftPoint.X - ScaleLen, leftPoint.Y);
                g.DrawLine(Pens.Black, end, leftPoint);
                StringFormat format = new StringFormat(StringFormat.GenericTypographic)
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                };
                Font f = new Font(uintConfig.YAsixScale.MarkStyle.MarkCss.Fonts.Name, 9, uintConfig.YAsixScale.MarkStyle.MarkCss.Style);
                g.DrawString(scale.Scalecontent, f, Brushes.Black, rect, format);
            }
            // Each dot is a 4×4 circle centred on the origin, the X axis end or the Y axis top.
            g.FillPie(Brushes.Red, leftDown.X - 2, leftDown.Y - 2, 4, 4, 0, 360);
            g.FillPie(Brushes.Red, rightDown.X - 2, rightDown.Y - 2, 4, 4, 0, 360);
            g.FillPie(Brushes.Red, leftTop.X - 2, leftTop.Y - 2, 4, 4, 0, 360);

        }

        /// <summary>
        /// Writes the layout into the given unit, which need not be this control's own. Label sizes
        /// come from placeholder text, and axis lengths come from the unit's size minus label and
        /// tick space. The origin comes from this control's Position. The method ends by requesting
        /// a re-render.
        /// </summary>
        public void CalculateDrawInfo(XYTrendChartUnit uintConfig)
        {
            string scaleXContent = string.Empty;
            string scaleYContent = string.Empty;
            Size scaleXSize = Size.Empty;
            Size scaleYSize = Size.Empty;
            int XMainScaleLen = 0; //主刻度的长度
            int YMainScaleLen = 0;
            int XMainScaleNum = 0;
            int YMainScaleNum = 0;
            CoordinatePoint coord = new CoordinatePoint();
            // A 1×1 bitmap supplies a Graphics only for measuring text.
            using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
            {
                // An axis's label size stays zero unless both its ticks and its marks are enabled.
                if (uintConfig.XAsixScale.ScaleUsed && uintConfig.XAsixScale.MarkUsed)
                {
                    // The placeholder stands in for the widest label. MarkType 1 gives IntegerNum
                    // zeros plus a point and DecimalNum zeros, so 3 and 2 give "000.00". MarkType
                    // 2 gives "000%". Any other type measures an empty string.
                    if (uintConfig.XAsixScale.MarkStyle.MarkType == 1)
                    {
                        scaleXContent = new string('0', uintConfig.XAsixScale.MarkStyle.IntegerNum);
                        if (uintConfig.XAsixScale.MarkStyle.DecimalNum != 0)
                        {
                            scaleXContent += ".";
                            scaleXContent += new string('0', uintConfig.XAsixScale.MarkStyle.DecimalNum);
                        }
                    }
                    else if (uintConfig.XAsixScale.MarkStyle.MarkType == 2)
                    {
                        scaleXContent = "000%";
                    }
                    scaleXSize = PartHelper.GetTextSize(g, scaleXContent, uintConfig.XAsixScale.MarkStyle.MarkCss.Fonts.Name, uintConfig.XAsixScale.MarkStyle.MarkCss.Fonts.Size);
                }
                if (uintConfig.YAsixScale.ScaleUsed && uintConfig.YAsixScale.MarkUsed)
                {
                    if (uintConfig.YAsixScale.MarkStyle.MarkType == 1)
                    {
                        scaleYContent = new string('0', uintConfig.YAsixScale.MarkStyle.IntegerNum);
                        if (uintConfig.YAsixScale.MarkStyle.DecimalNum != 0)
                        {
                            scaleYContent += ".";
                            scaleYContent += new string('0', uintConfig.YAsixScale.MarkStyle.DecimalNum);
                        }
                    }
                    else if (uintConfig.YAsixScale.MarkStyle.MarkType == 2)
                    {
                        scaleYContent = "000%";
                    }
                    scaleYSize = PartHelper.GetTextSize(g, scaleYContent, uintConfig.YAsixScale.MarkStyle.MarkCss.Fonts.Name, uintConfig.YAsixScale.MarkStyle.MarkCss.Fonts.Size);
                }

                // Tick length and count stay 0 when the Y scale is off, which also suppresses all
                // Y labels further down.
                if (uintConfig.YAsixScale.ScaleUsed)
                {
                    YMainScaleLen = uintConfig.YAsixScale.ScaleStyle.MainScaleLen;
                    YMainScaleNum = uintConfig.YAsixScale.ScaleStyle.MainScaleNum;
                }
                // The X axis gives up room for half an X label overhanging its last tick, plus the
                // Y label width and the Y tick length. For example, Width 400, X label 40 wide, Y
                // label 30 wide and Y tick 5 give 20 + 30 + 5 = 55, so XaxisLen is 345.
                int TotalXScaleLen = scaleXSize.Width / 2 + scaleYSize.Width + YMainScaleLen;
                uintConfig.XYDrawPosition.XaxisLen = uintConfig.Width - TotalXScaleLen;
                if (uintConfig.XAsixScale.ScaleUsed)
                {
                    XMainScaleLen = uintConfig.XAsixScale.ScaleStyle.MainScaleLen;
                    XMainScaleNum = uintConfig.XAsixScale.ScaleStyle.MainScaleNum;
                }
                // The Y axis likewise gives up half a Y label height, plus the X label height and
                // the X tick length.
                int TotalYScaleLen = scaleYSize.Height / 2 + scaleXSize.Height + XMainScaleLen;
                uintConfig.XYDrawPosition.YaxisLen = uintConfig.Height - TotalYScaleLen;
                int XTotalCount = uintConfig.XYDrawPosition.XaxisLen;
                // With more than one main tick, the axis is cut down to a whole multiple of the
                // spacing, flooring by integer division. In the example, 345 with 4 ticks gives
                // spacing 86 and length 344. With 0 or 1 ticks, the spacing is the full axis
                // length.
                if (XMainScaleNum != 0 && XMainScaleNum != 1)
                {
                    XTotalCount = uintConfig.XYDrawPosition.XaxisLen / XMainScaleNum;
                    uintConfig.XYDrawPosition.XaxisLen = XTotalCount * XMainScaleNum;
                }
                int YTotalCount = uintConfig.XYDrawPosition.YaxisLen;
                if (YMainScaleNum != 0 && YMainScaleNum != 1)
                {
                    YTotalCount = uintConfig.XYDrawPosition.YaxisLen / YMainScaleNum;
                    uintConfig.XYDrawPosition.YaxisLen = YTotalCount * YMainScaleNum;
                }

                // The origin is the bottom-left corner of the axes in absolute coordinates. It
                // lies right of the Y labels and ticks, and above the X labels and ticks.
                coord.x = Position.X + scaleYSize.Width + YMainScaleLen;
                coord.y = Position.Y + uintConfig.Size.Height - scaleXSize.Height - XMainScaleLen;
                uintConfig.XYDrawPosition.OriginPos = coord;
                // Both lists are cleared first, so repeated calls rebuild the labels rather than
                // append to them.
                uintConfig.XYDrawPosition.YscaleInfo.Clear();
                uintConfig.XYDrawPosition.XscaleInfo.Clear();
                // The loop runs MainScaleNum + 1 times, one label per tick including both ends,
                // and not at all when MainScaleNum is 0. In the example, ticks fall at offsets 0,
                // 86, 172, 258 and 344, and each label starts 20 px left of its tick to centre it.
                // Every label carries the same placeholder text.
                for (int x = 0; x <= XMainScaleNum && XMainScaleNum != 0; x++)
                {
                    ScaleInfo xRulerInfo = new ScaleInfo
                    {
                        Coordinate =
                        {
                            x = coord.x + x * XTotalCount - scaleXSize.Width / 2,
                            y = coord.y + XMainScaleLen
                        },
                        Width = scaleXSize.Width,
                        Height = scaleXSize.Height,
                        Scalecontent = scaleXContent
                    };
                    uintConfig.XYDrawPosition.XscaleInfo.Add(xRulerInfo); // 当前坐标数据存入到集合里面
                }
                // Y labels step upward by the tick spacing. Each is centred vertically on its tick
                // and sits left of the tick with an extra 2 px gap.
                for (int y = 0; y <= YMainScaleNum && YMainScaleNum != 0; y++)
                {
                    ScaleInfo yRulerInfo = new ScaleInfo()
                    {
                        Coordinate =
                                        {
                                            x = coord.x - YMainScaleLen - scaleYSize.Width - 2,
                                            y = coord.y - y * YTotalCount- scaleYSize.Height/2
                                        },
                        Width = scaleYSize.Width,
                        Height = scaleYSize.Height,
                        Scalecontent = scaleYContent
                    };
                    uintConfig.XYDrawPosition.YscaleInfo.Add(yRulerInfo);
                }
                UpdateRender();
                g.Dispose();
            }
        }

        /// <summary>
        /// Translates the stored origin and every label rectangle by the move offset instead of
        /// recomputing the layout, so axis lengths and spacing stay as they were. Each value is
        /// read, shifted and written back, so the change holds even if these types are copied by
        /// value.
        /// </summary>
        public void HandlePoints(Point oldLocation, Point newLocation)
        {
            int offsetX = newLocation.X - oldLocation.X;
            int offsetY = newLocation.Y - oldLocation.Y;

            XYDrawPosition pos = uintConfig.XYDrawPosition;
            CoordinatePoint tempOrigin = pos.OriginPos;
            tempOrigin.x = tempOrigin.x + offsetX;
            tempOrigin.y = tempOrigin.y + offsetY;
            pos.OriginPos = tempOrigin;
            List<ScaleInfo> yRulers = pos.YscaleInfo;
            for (int i = 0; i < yRulers.Count; i++)
            {
                ScaleInfo ruler = yRulers[i];
                CoordinatePoint coord = ruler.Coordinate;
                coord.x = coord.x + offsetX;
                coord.y = coord.y + offsetY;
                ruler.Coordinate = coord;
                pos.YscaleInfo[i] = ruler;
            }
            List<ScaleInfo> xRulers = pos.XscaleInfo;
            for (int i = 0; i < xRulers.Count; i++)
            {
                ScaleInfo ruler = xRulers[i];
                CoordinatePoint coord = ruler.Coordinate;
                coord.x = coord.x + offsetX;
                coord.y = coord.y + offsetY;
                ruler.Coordinate = coord;
                pos.XscaleInfo[i] = ruler;
            }
            UpdateRender();
        }

        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            // The same character set is registered with FontHelper for both the X and the Y label
            // style, sharing the one fonts dictionary.
            string temp = "0123456789.+-% ABCDEFabcdef*";
            FontHelper.FontManager(fonts, temp, uintConfig.XAsixScale.MarkStyle.MarkCss);
            FontHelper.FontManager(fonts, temp, uintConfig.YAsixScale.MarkStyle.MarkCss);
        }

        public override List<StringStyle> GetStringStyle()
        {
            // Both Desc values are overwritten with translated text on every call. The list
            // returns the X style first, then the Y style.
            uintConfig.XAsixScale.MarkStyle.MarkCss.Desc = LanguageHelper.Ins.GetValueFromText("X轴文本");
            uintConfig.YAsixScale.MarkStyle.MarkCss.Desc = LanguageHelper.Ins.GetValueFromText("Y轴文本");
            return new List<StringStyle>() { uintConfig.XAsixScale.MarkStyle.MarkCss, uintConfig.YAsixScale.MarkStyle.MarkCss };
        }

        /// <summary>
        /// Styles are matched by their untranslated Chinese Desc keys or by the translated text
        /// that GetStringStyle sets as Desc.
        /// </summary>
        public override void SetStringStyle(List<StringStyle> styles)
        {
            if (styles == null) return;
            // A style that matches neither axis is ignored. If several match the same axis, the
            // last one wins. The full list is still passed on to the base method.
            foreach (var css in styles)
            {
                if (css.Desc == "X轴文本" || css.Desc == LanguageHelper.Ins.GetValueFromText("X轴文本"))
                {
                    uintConfig.XAsixScale.MarkStyle.MarkCss = css;
                }
                else if (css.Desc == "Y轴文本" || css.Desc == LanguageHelper.Ins.GetValueFromText("Y轴文本"))
                {
                    uintConfig.YAsixScale.MarkStyle.MarkCss = css;
                }
            }
            base.SetStringStyle(styles);
        }

        /// <summary>
        /// For each channel whose X or Y reference is set and bound to a user label, looks up that
        /// label by name. Where the label's variable differs in data type or format, the value is
        /// copied into the reference's VarInfo and into the channel's matching type or format
        /// property. A channel is left as it is when no label is found or the label has no DataVar.
        /// The sample reference is not checked.
        /// </summary>
        public void VerifyControlProperty(Graphics g)
        {
            // A null or empty channel array makes the method do nothing.
            if (uintConfig.TrendChannels != null && uintConfig.TrendChannels.Length > 0)
            {
                for (int i = 0; i < uintConfig.TrendChannels.Length; i++)
                {
                    XYTrendChannelItem item = uintConfig.TrendChannels[i];
                    if (!item.XAsixVarIdRef.IsEmpty)
                    {
                        if (item.XAsixVarIdRef.VarInfo.UsedLabelType == Project.Var.LabelUsedType.UsedUserLabel)
                        {
                            var uvar = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(item.XAsixVarIdRef.VarInfo.UsedLabelName);
                            if (uvar != null && uvar.DataVar != null)
                            {
                                if (item.XAsixVarIdRef.VarInfo.DataType != uvar.DataVar.DataType)
                                {
                                    item.XAsixVarIdRef.VarInfo.DataType = uvar.DataVar.DataType;
                                    item.XAsixType = (Project.Enums.VarDataTypes)uvar.DataVar.DataType;
                                }
                                if (item.XAsixVarIdRef.VarInfo.DataFmt != uvar.DataVar.DataFmt)
                                {
                                    item.XAsixVarIdRef.VarInfo.DataFmt = uvar.DataVar.DataFmt;
                                    item.XAsixFormat = (Project.Enums.DigitalFmts)uvar.DataVar.DataFmt;
                                }
                            }
                        }
                    }
                    if (!item.YAsixVarIdRef.IsEmpty)
                    {
                        if (item.YAsixVarIdRef.VarInfo.UsedLabelType == Project.Var.LabelUsedType.UsedUserLabel)
                        {
                            var uvar = ProjectControl.Instance.ProjectPortVarControl.GetUserLabelByName(item.YAsixVarIdRef.VarInfo.UsedLabelName);
                            if (uvar != null && uvar.DataVar != null)
                            {
                                if (item.YAsixVarIdRef.VarInfo.DataType != uvar.DataVar.DataType)
                                {
                                    item.YAsixVarIdRef.VarInfo.DataType = uvar.DataVar.DataType;
                                    item.YAsixType = (Project.Enums.VarDataTypes)uvar.DataVar.DataType;
                                }
                                if (item.YAsixVarIdRef.VarInfo.DataFmt != uvar.DataVar.DataFmt)
                                {
                                    item.YAsixVarIdRef.VarInfo.DataFmt = uvar.DataVar.DataFmt;
                                    item.YAsixFormat = (Project.Enums.DigitalFmts)uvar.DataVar.DataFmt;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
