/*
 * Holds one trend-chart element's settings in a TrendChartUnit, paints it through HmiRenderHelper
 * and recomputes its draw info whenever its size, position or settings change. The chart shows the
 * channels of one data-sample group, chosen by the unit's SimpleGroup and SimpleNo.
 * CheckSampleChannel reports whether the chart's channel copies still match that group.
 * UpdateChannels refreshes those copies from the global window's sample config. CreatCopyClass and
 * OnCrossProcessCopyed carry the group along with a copied chart so a paste can rebind the chart
 * to the group as recreated on arrival.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Hmi.BaseTool;

namespace Hmi.Units.Component.TrendChart
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Hmi.Project.Control;
    using Hmi.Project.ControlInterface;
    using Hmi.Project.Enums;
    using Hmi.Project.Units.Comm;
    using Hmi.Project.Units.Data;
    using Hmi.Project.Units.Style;
    using Hmi.Project.Var;
    using Hmi.UI;
    using Hmi.Units.Component.DataSimple;
    using Hmi.Units.ControlStyle;
    using Hmi.OBVITEC.Core.Comm;
    using Hmi.OBVITEC.Core.Tool;
    using Hmi.OBVITEC.Core.Shape;

    [Serializable, ControlDefConfig("TrendChartControl", typeof(TrendChartControl), typeof(UnitDefCtrlConfig))]
    public class TrendChartControl : BaseSelectedControl, ICheckSampleHandler, INeedHandleOnCompile, IUpdateSampleChannel
    {
        /// <summary>
        /// Shared by every instance. The sized constructor reads it for the default size and
        /// GetConfig returns it; while it is null the constructor keeps the size the base class
        /// set.
        /// </summary>
        public static UnitDefCtrlConfig Config = null;
        /// <summary>
        /// The setter uses an 'as' cast, so assigning anything that is not a TrendChartUnit leaves
        /// the control holding null.
        /// </summary>
        public override BaseProperty Property
        {
            get { return this.uintConfig; }
            set { this.uintConfig = value as TrendChartUnit; }
        }

        /// <summary>
        /// Starts with a fresh unit so Property, drawing and the dialog have a target before any
        /// settings are applied.
        /// </summary>
        private TrendChartUnit uintConfig = new TrendChartUnit();
        public TrendChartControl()
        {
        }

        /// <summary>
        /// When Config is null the size stays as the base constructor left it; either way the final
        /// size is copied into the unit.
        /// </summary>
        public TrendChartControl(Size size)
            : base(size)
        {
            if (Config != null)
            {
                if (size.IsEmpty)
                {
                    this.Size = Config.Size;
                }
                else
                {
                    this.Size = new Size(450, 200);
                }
            }

            // Keeps the unit's size equal to the shape's size so later draw-info calculations use
            // the current bounds.
            this.uintConfig.Size = this.Size;
        }

        public override Hmi.Project.Units.Comm.BaseDisplayUnit GetDisplayPropertyUnit()
        {
            return this.uintConfig;
        }

        /// <summary>
        /// The chart body is rendered first, then the base draw paints on top of it; the IntPtr
        /// overload keeps the same order for a device context.
        /// </summary>
        public override void Draw(Graphics g)
        {
            HmiRenderHelper.Render(g, this);
            base.Draw(g);
        }

        public override void Draw(IntPtr hdc)
        {
            HmiRenderHelper.Render(hdc, this);
            base.Draw(hdc);
        }

        /// <summary>
        /// The form edits a deep clone, so cancelling leaves uintConfig unchanged and returns false
        /// without calling the base. The form also receives DoUpdateProperty as a delegate. On OK
        /// the returned unit gets its draw info computed before DoUpdateProperty applies it, and
        /// only then does the base dialog handling run.
        /// </summary>
        protected override bool ShowPropertyDialog(bool isOnCreat = false)
        {
            TrendChartUnit clonenUnit = this.uintConfig.DeepClone();
            UpdatePropertyDel del = this.DoUpdateProperty;

            using (TrendChartFrm FrmProperty = new TrendChartFrm(clonenUnit, del, isOnCreat))
            {
                FrmProperty.SetCtrl(this);
                if (FrmProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.CalculateDrawInfo(FrmProperty.TrendChartUnit);
                    this.DoUpdateProperty(FrmProperty.TrendChartUnit);
                }
                else
                {
                    clonenUnit = null;
                    return false;
                }
            }
            return base.ShowPropertyDialog(isOnCreat);
        }

        /// <summary>
        /// Any size change makes cached draw info stale, so it is recomputed and a render is
        /// requested before the base handler runs.
        /// </summary>
        protected override void OnSizeChanged(Size size)
        {
            this.CalculateDrawInfo(this.uintConfig);
            base.OnSizeChanged(size);
        }
        /// <summary>
        /// Position changes also move the drawn geometry, so the same recalculation runs before the
        /// base handler.
        /// </summary>
        protected override void OnPosChanged(int x, int y)
        {
            this.CalculateDrawInfo(this.uintConfig);
            base.OnPosChanged(x, y);
        }
        public override BaseDefCtrlConfig GetConfig()
        {
            return Config;
        }
        /// <summary>
        /// The draw info is recomputed before the base copy handling runs.
        /// </summary>
        public override void OnCopyed(OBVITEC.Core.Shape.BaseShape newshape, int offsetNumber = 0, int segmentNumber = 0, int winno = -1, bool blockRename = false)
        {
            this.CalculateDrawInfo(this.uintConfig);
            base.OnCopyed(newshape, offsetNumber, segmentNumber, winno, blockRename);
        }

        public override bool IsAllowCrossProcessPaste()
        {
            return base.IsAllowCrossProcessPaste();
        }

        /// <summary>
        /// The minimum-size calculation is left entirely to the unit.
        /// </summary>
        public override void CacuMinSize(Rectangle rectangle)
        {
            this.uintConfig.CacuMinSize(rectangle);
        }
        /// <summary>
        /// Takes the unit as a parameter so a dialog result can be prepared before it becomes the
        /// current config; UpdateRender always applies to this control, whichever unit was passed.
        /// </summary>
        public void CalculateDrawInfo(TrendChartUnit uintConfig)
        {
            uintConfig.CalculateDrawInfo();
            this.UpdateRender();
        }
        public override void OnFontManager(Dictionary<string, string> fonts)
        {
            // The character set passed to the font helper for both axis styles: digits, signs,
            // separators, hex letters and the further characters in the literal.
            string text = "0123456789.+-%:\\/年月日时分秒 ABCDEFabcdef*";
            FontHelper.FontManager(fonts, text, this.uintConfig.XScaleStyle);
            FontHelper.FontManager(fonts, text, this.uintConfig.YScaleStyle);
        }

        /// <summary>
        /// Desc is reset to the translated label on each call, so returned styles carry
        /// current-language names. The list holds the unit's own style objects, so changes made to
        /// them reach the unit directly.
        /// </summary>
        public override List<StringStyle> GetStringStyle()
        {
            this.uintConfig.XScaleStyle.Desc = LanguageHelper.Ins.GetValueFromText("X轴文本");
            this.uintConfig.YScaleStyle.Desc = LanguageHelper.Ins.GetValueFromText("Y轴文本");

            return new List<StringStyle>() { this.uintConfig.XScaleStyle, this.uintConfig.YScaleStyle };
        }
        public override void SetStringStyle(List<StringStyle> styles)
        {
            if (styles == null)
            {
                return;
            }
            // Styles are matched by the literal Desc text or by the translated text that
            // GetStringStyle sets as Desc. Any other style is ignored here, but
            // the full list still goes to the base handler.
            foreach (StringStyle style in styles)
            {
                if (style.Desc == "X轴文本" || style.Desc == LanguageHelper.Ins.GetValueFromText("X轴文本"))
                {
                    this.uintConfig.XScaleStyle = style;
                }
                else if (style.Desc == "Y轴文本" || style.Desc == LanguageHelper.Ins.GetValueFromText("Y轴文本"))
                {
                    this.uintConfig.YScaleStyle = style;
                }
            }
            base.SetStringStyle(styles);
        }
        /// <summary>
        /// Returns true only when the chart's copies of the group's channels match the project's
        /// sample group field by field and the sampling mode, cycle and referenced channels still
        /// agree. If the group cannot be found it returns false.
        /// </summary>
        public bool CheckSampleChannel()
        {
            SimpleConfig simpleConfig = ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig();
            DataSimpleUnit sampleUnit = simpleConfig.DataSimpleUintsLst.Find(t => (t.SimpleGroupName == this.uintConfig.SimpleGroup) && (t.SimpleGroupNo == this.uintConfig.SimpleNo));
            if (sampleUnit != null)
            {
                // Only channels whose IsContinue equals the group's IsContinueAddr take part; the
                // rest of the group is ignored.
                List<SimpleChannel> sampleChannels = sampleUnit.ChannelSetLst.FindAll(t => t.IsContinue == sampleUnit.IsContinueAddr);
                List<ChannelInfo> channelLst = this.uintConfig.ChannelViewLst.FindAll(t => (t.SimpleGroupName == this.uintConfig.SimpleGroup) && (t.SimpleGroupNo == this.uintConfig.SimpleNo));
                // A differing count fails at once, before any per-channel comparison.
                if (sampleChannels.Count != channelLst.Count) return false;
                for (int i = 0; i < sampleChannels.Count; i++)
                {
                    DataVarInfo var = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(sampleChannels[i].ChannelVarId);
                    // A view channel is matched by group name, group number and channel number
                    // together; a sample channel with no match fails the check.
                    int cIndex = this.uintConfig.ChannelViewLst.FindIndex(t => (t.SimpleGroupName == sampleChannels[i].SimpleGroupName) && (t.SimpleGroupNo == sampleChannels[i].SimpleGroupNo) && (t.Channel == sampleChannels[i].Channel));
                    if (cIndex != -1)
                    {
                        ChannelInfo c = this.uintConfig.ChannelViewLst[cIndex];
                        if (c.Addr != var.GetVarInfoName()) return false;
                        if (c.Channel != sampleChannels[i].Channel) return false;
                        if (c.ChannelName != sampleChannels[i].ChannelName) return false;
                        // Type and format are stored as enum member names, so they are compared
                        // against the names of the variable's current enum values.
                        if (c.DataType != Enum.GetName(typeof(Hmi.Project.Enums.VarDataTypes), var.DataType)) return false;
                        if (c.DataFotmat != Enum.GetName(typeof(Hmi.Project.Enums.DigitalFmts), var.DataFmt)) return false;
                        if (c.Describe != sampleChannels[i].Describe) return false;
                        if (c.SimpleGroupName != sampleChannels[i].SimpleGroupName) return false;
                        if (c.SimpleGroupNo != sampleChannels[i].SimpleGroupNo) return false;
                        // Bit variables skip the word-count check.
                        if (var.DataType != (short)Hmi.Project.Enums.VarDataTypes.Bit)
                        {
                            // The expected word count is half the variable's Count with a floor of
                            // 1, for example Count 6 gives 3, while Count 2 or 3 gives 1.
                            if (c.WordNum != (var.Count / 2 > 1 ? var.Count / 2 : 1)) return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // The reverse pass requires every view channel of this group to exist among the
                // sample channels, so neither list may hold an entry the other lacks.
                for (int j = 0; j < channelLst.Count; j++)
                {
                    ChannelInfo channel = channelLst[j];
                    if (sampleChannels.FindIndex(t => (t.SimpleGroupName == channel.SimpleGroupName) && (t.SimpleGroupNo == channel.SimpleGroupNo) && (t.Channel == channel.Channel)) == -1)
                    {
                        return false;
                    }
                }
                // Each sampling mode must agree; only modes 1 and 3 also compare a cycle and a
                // cycle variable.
                if (uintConfig.SimpleMode != sampleUnit.CollectMode)
                {
                    return false;
                }
                switch (uintConfig.SimpleMode)
                {
                    case 1:
                        // Mode 1 checks the chart's SimpleCycle against the group's cycle,
                        // converted by GetMilliSecond using the name of its unit enum value.
                        if (uintConfig.SimpleCycle != ConvertHelper.GetMilliSecond(sampleUnit.SimpleCycle, ((Hmi.Project.Enums.GeneralEnum.CycleUnit)sampleUnit.SimpleCycleUnit).ToString()))
                        {
                            return false;
                        }
                        if (!uintConfig.SimpleCycleVarId.Cmp(sampleUnit.SimpleCycleVarId))
                        {
                            return false;
                        }
                        break;
                    case 3:
                        // Mode 3 checks the same chart field against the group's frequency value
                        // and frequency unit instead.
                        if (uintConfig.SimpleCycle != ConvertHelper.GetMilliSecond(sampleUnit.SimpleFrequency, ((Hmi.Project.Enums.GeneralEnum.CycleUnit)sampleUnit.SimpleFrequencyUnit).ToString()))
                        {
                            return false;
                        }
                        if (!uintConfig.SimpleCycleVarId.Cmp(sampleUnit.SimpleFrequencyVarId))
                        {
                            return false;
                        }
                        break;
                }
                // When ScaleRange is 1 the channel named by UseChannelNo must still be among the
                // view channels.
                if (uintConfig.ScaleRange == 1)
                {
                    if (uintConfig.ChannelViewLst.FindIndex(t => t.Channel == uintConfig.UseChannelNo) == -1)
                    {
                        return false;
                    }
                }
                // When SearchMode is 2 the channel used for searching must still be among the view
                // channels.
                if (uintConfig.SearchMode == 2)
                {
                    if (uintConfig.ChannelViewLst.FindIndex(t => t.Channel == uintConfig.SearchChannel) == -1)
                    {
                        return false;
                    }
                }
                return true;
            }
            else return false;
        }
        /// <summary>
        /// The sample group travels with the copy under a "group:name:number" key, so a paste in
        /// another editor instance can recreate the group.
        /// </summary>
        public override ShapeCopyClass CreatCopyClass()
        {
            // If no matching group exists, DataSamples is left as the base copy set it.
            ShapeCopyClass nowcopter = base.CreatCopyClass();
            SimpleConfig simpleConfig = ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig();
            DataSimpleUnit sampleUnit = simpleConfig.DataSimpleUintsLst.Find(t => (t.SimpleGroupName == this.uintConfig.SimpleGroup) && (t.SimpleGroupNo == this.uintConfig.SimpleNo));
            if (sampleUnit != null)
            {
                // The key joins SimpleGroup and SimpleGroupNo with a colon, and the value is the
                // group's own unit object.
                nowcopter.DataSamples = new KeyValuePair<string, object>(sampleUnit.SimpleGroup + ":" + sampleUnit.SimpleGroupNo, sampleUnit);
            }
            return nowcopter;
        }
        /// <summary>
        /// Rebinds a pasted chart to its sample group: the group goes to
        /// PartHelper.HandleDataSimple, channel copies and view rows are refreshed from it, then
        /// the chart adopts the group's name and number. The old name and number come from the key,
        /// so matching uses the ids the chart had before the paste.
        /// </summary>
        public override void OnCrossProcessCopyed(ShapeCopyClass shapeCopyClass, int flag = 0)
        {
            string key = shapeCopyClass.DataSamples.Key;
            DataSimpleUnit loadsampleUnit = shapeCopyClass.DataSamples.Value as DataSimpleUnit;
            // A chart copied without its sample group carries no key (see CreatCopyClass).
            if (loadsampleUnit == null) { base.OnCrossProcessCopyed(shapeCopyClass, flag); return; }
            PartHelper.HandleDataSimple(key, loadsampleUnit);
            // The old group is parsed from the first part of the key and the old number from the
            // third.
            var strNames = key.Split(':');
            int groupOld = PartHelper.GetIntInString(strNames[0]);
            int noOld = Convert.ToInt32(strNames[2]);
            // Read after HandleDataSimple has run on the unit; these values become the chart's
            // group and number at the end.
            int groupNameNow = loadsampleUnit.SimpleGroupName;
            int groupNoNow = loadsampleUnit.SimpleGroupNo;
            // After this removal ChannelViewLst and channelLst hold the same items in the same
            // order, which is why an index found in channelLst also indexes ChannelViewLst.
            this.uintConfig.ChannelViewLst.RemoveAll(t => (t.SimpleGroupName != groupOld) || (t.SimpleGroupNo != noOld));
            if (loadsampleUnit != null)
            {
                List<SimpleChannel> sampleChannels = loadsampleUnit.ChannelSetLst.FindAll(t => t.IsContinue == loadsampleUnit.IsContinueAddr);
                List<ChannelInfo> channelLst = this.uintConfig.ChannelViewLst.FindAll(t => (t.SimpleGroupName == groupOld) && (t.SimpleGroupNo == noOld));
                foreach (SimpleChannel ch in sampleChannels)
                {
                    DataVarInfo var = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(ch.ChannelVarId);
                    ChannelInfo cTemp = new ChannelInfo();
                    cTemp.Addr = var.GetVarInfoName();
                    cTemp.Channel = ch.Channel;
                    cTemp.ChannelName = ch.ChannelName;
                    cTemp.DataType = Enum.GetName(typeof(Hmi.Project.Enums.VarDataTypes), var.DataType);
                    cTemp.DataFotmat = Enum.GetName(typeof(Hmi.Project.Enums.DigitalFmts), var.DataFmt);
                    cTemp.Describe = ch.Describe;
                    cTemp.SimpleGroupName = ch.SimpleGroupName;
                    cTemp.SimpleGroupNo = ch.SimpleGroupNo;
                    cTemp.WordNum = var.Count / 2 > 1 ? var.Count / 2 : 1;
                    // Matched by channel number only, since every remaining view channel belongs
                    // to the old group. Sample channels without a view entry are not added.
                    int cIndex = channelLst.FindIndex(t => t.Channel == cTemp.Channel);
                    if (cIndex != -1)
                    {
                        ChannelInfo c = this.uintConfig.ChannelViewLst[cIndex];
                        if (c.Addr != cTemp.Addr) c.Addr = cTemp.Addr;
                        if (c.Channel != cTemp.Channel) c.Channel = cTemp.Channel;
                        if (c.ChannelName != cTemp.ChannelName) c.ChannelName = cTemp.ChannelName;
                        if (c.DataType != cTemp.DataType) c.DataType = cTemp.DataType;
                        if (c.DataFotmat != cTemp.DataFotmat) c.DataFotmat = cTemp.DataFotmat;
                        if (c.Describe != cTemp.Describe) c.Describe = cTemp.Describe;
                        if (c.SimpleGroupName != cTemp.SimpleGroupName) c.SimpleGroupName = cTemp.SimpleGroupName;
                        if (c.SimpleGroupNo != cTemp.SimpleGroupNo) c.SimpleGroupNo = cTemp.SimpleGroupNo;
                        if (c.WordNum != cTemp.WordNum) c.WordNum = cTemp.WordNum;
                    }
                }
                // Only the cycle variable is re-pointed from the loaded group; the SimpleCycle
                // value itself is left as it was.
                switch (uintConfig.SimpleMode)
                {
                    case 1:
                        if (uintConfig.SimpleCycleVarId != loadsampleUnit.SimpleCycleVarId)
                        {
                            uintConfig.SimpleCycleVarId = loadsampleUnit.SimpleCycleVarId;
                        }
                        break;
                    case 3:
                        if (uintConfig.SimpleCycleVarId != loadsampleUnit.SimpleFrequencyVarId)
                        {
                            uintConfig.SimpleCycleVarId = loadsampleUnit.SimpleFrequencyVarId;
                        }
                        break;
                }
                // The first two view rows are the fixed date and time rows. ViewPro keeps the
                // literal key, while ChannelName gets the translated text.
                List<ViewInfo> viewPros =this.uintConfig.ViewInfoLst;
                if (viewPros.Count > 0)
                {
                    if (viewPros[0].ChannelName != LanguageHelper.Ins.GetValueFromText("日期"))
                        viewPros[0].ChannelName = LanguageHelper.Ins.GetValueFromText("日期");
                    if (viewPros[0].ViewPro != "日期")
                        viewPros[0].ViewPro = "日期";
                    if (viewPros[1].ChannelName != LanguageHelper.Ins.GetValueFromText("时间"))
                        viewPros[1].ChannelName = LanguageHelper.Ins.GetValueFromText("时间");
                    if (viewPros[1].ViewPro != "时间")
                        viewPros[1].ViewPro = "时间";
                }
                // Channel rows start after the two fixed rows. Each selected channel, in list
                // order, takes the next row, named with the literal prefix plus its channel number
                // and described by its channel name.
                int index = 2;
                foreach (var item in channelLst)
                {
                    if (item.IsSelect)
                    {
                        string viewNameS = "通道" + item.Channel;
                        string viewDescS = item.ChannelName;
                        bool isViewS = item.IsSelectPro;
                        ViewInfo viewTemp = viewPros[index];
                        if (viewTemp.ViewPro != viewNameS) viewTemp.ViewPro = viewNameS;
                        if (viewTemp.ChannelName != viewDescS) viewTemp.ChannelName = viewDescS;
                        index++;
                    }
                }                
            }

            // The new name and number are applied only after channel matching, which needed the
            // old ids.
            if (this.uintConfig.SimpleGroup != groupNameNow)
            {
                this.uintConfig.SimpleGroup = groupNameNow;
            }
            if (this.uintConfig.SimpleNo != groupNoNow)
            {
                uintConfig.SimpleNo = groupNoNow;
            }
            // Base paste handling runs first, then the draw info is recomputed with the updated
            // settings.
            base.OnCrossProcessCopyed(shapeCopyClass, flag);
            this.CalculateDrawInfo(this.uintConfig);
        }
        /// <summary>
        /// Before compiling, both permission flags are turned off in the unit's Perm settings.
        /// </summary>
        public void OnCompile()
        {
            this.uintConfig.Perm.IsPopwin = false;
            this.uintConfig.Perm.QuitLimit = false;
        }
        /// <summary>
        /// Reads the global window's sample config rather than the project sample config that
        /// CheckSampleChannel uses. It refreshes only view channels that already exist and clamps
        /// their trend range; it neither adds nor removes channels.
        /// </summary>
        public void UpdateChannels()
        {
            List<DataSimpleUnit> localSampleUnitLst = ProjectControl.Instance.ProjectPagesControl.GetGlobalWindow().DataSimple.SimpleConfigProperty.DataSimpleUintsLst;
            DataSimpleUnit unit = localSampleUnitLst.Find(t => (t.SimpleGroupName == this.uintConfig.SimpleGroup) && (t.SimpleGroupNo == this.uintConfig.SimpleNo));
            if (unit == null) return;

            List<SimpleChannel> channels = unit.ChannelSetLst.FindAll(t => t.IsContinue == unit.IsContinueAddr);
            if (channels == null)
            {
                return;
            }
            foreach (var simpleChanel in channels)
            {
                // The variable comes from the channel's variable id and supplies the address,
                // type, format and word count.
                var dVar = simpleChanel.ChannelVarId.VarInfo;
                var channelTemp = new ChannelInfo()
                {
                    Addr = dVar.GetVarInfoName(),
                    Channel = simpleChanel.Channel,
                    ChannelName = simpleChanel.ChannelName,
                    DataType = Enum.GetName(typeof(Hmi.Project.Enums.VarDataTypes), dVar.DataType),
                    DataFotmat = Enum.GetName(typeof(Hmi.Project.Enums.DigitalFmts), dVar.DataFmt),
                    Describe = simpleChanel.Describe,
                    SimpleGroupName = simpleChanel.SimpleGroupName,
                    SimpleGroupNo = simpleChanel.SimpleGroupNo,
                    WordNum = dVar.Count / 2 > 1 ? dVar.Count / 2 : 1
                };
                var channel = uintConfig.ChannelViewLst.Find(t => (t.SimpleGroupName == channelTemp.SimpleGroupName) && (t.SimpleGroupNo == channelTemp.SimpleGroupNo) && (t.Channel == channelTemp.Channel));
                if (channel != null)
                {
                    if (channel.Addr != channelTemp.Addr) channel.Addr = channelTemp.Addr;
                    if (channel.Channel != channelTemp.Channel) channel.Channel = channelTemp.Channel;
                    if (channel.ChannelName != channelTemp.ChannelName) channel.ChannelName = channelTemp.ChannelName;
                    if (channel.DataType != channelTemp.DataType) channel.DataType = channelTemp.DataType;
                    if (channel.DataFotmat != channelTemp.DataFotmat) channel.DataFotmat = channelTemp.DataFotmat;
                    if (channel.Describe != channelTemp.Describe) channel.Describe = channelTemp.Describe;
                    if (channel.SimpleGroupName != channelTemp.SimpleGroupName) channel.SimpleGroupName = channelTemp.SimpleGroupName;
                    if (channel.SimpleGroupNo != channelTemp.SimpleGroupNo) channel.SimpleGroupNo = channelTemp.SimpleGroupNo;
                    if (channel.WordNum != channelTemp.WordNum) channel.WordNum = channelTemp.WordNum;
                    // The limits come from PartHelper for the channel's data type and trimmed
                    // format, looked up after the type and format were refreshed.
                    double maxV = Convert.ToDouble(PartHelper.GetValueRange(channel.DataType, channel.DataFotmat.Trim()).Max);
                    double minV = Convert.ToDouble(PartHelper.GetValueRange(channel.DataType, channel.DataFotmat.Trim()).Min);
                    // Clamping keeps TrendMin below TrendMax inside the type's range. Example with
                    // range 0 to 100, TrendMin 200, TrendMax 50: TrendMax becomes 201, then 100,
                    // then TrendMin becomes 99; the last two checks leave 99 and 100 unchanged.
                    if (channel.TrendMax <= channel.TrendMin) channel.TrendMax = channel.TrendMin + 1;
                    if (channel.TrendMax > maxV) channel.TrendMax = maxV;
                    if (channel.TrendMin >= channel.TrendMax) channel.TrendMin = channel.TrendMax - 1;
                    if (channel.TrendMin < minV) channel.TrendMin = minV;
                    if (channel.TrendMax <= channel.TrendMin) channel.TrendMax = channel.TrendMin + 1;
                }
            }

        }
    }
}
