/*
 * Edits a trend chart unit's settings against the project's data sampling configuration. The
 * sampling group and sampling number combo boxes act as a shared filter key: RealViewChannel,
 * SimpleUnit, GetSelectChannels and GetSimpleInfos all read their text and parse the number with
 * int.Parse, so a number must be selected before they run. RefreshChannel merges the selected
 * sampling unit's channels into trendChartUnit.ChannelViewLst and binds the channel grid.
 * RefreshTrendChartViewContent then rebuilds ViewInfoLst as two axis rows followed by one row per
 * checked channel. OnOk copies control values into the unit and enforces its minimum size, and
 * OnApply commits through OnOk and then reloads the form from a fresh clone.
 */
using System.Windows.Forms;
using Hmi.Project.Control;
using Hmi.Project.Enums;
using Hmi.Project.Units.Data;
using Hmi.UI;
using Hmi.OBVITEC.Core.Comm;
using Hmi.OBVITEC.Core.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Hmi.Project.Var;
using Hmi.UI.Forms;
using Hmi.BaseTool;

namespace Hmi.Units.Component.TrendChart
{
    public partial class TrendChartFrm : HMIBaseForm
    {
        #region 事件
        /// <summary>
        /// TrendChartViewSet  CellEdit 编辑事件
        /// </summary>
        private void LineViewdgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
			if (e.RowIndex == -1) return;//行高改变引起的事件，跳过处理
            DataGridView dgv = sender as DataGridView;            
            bool isSelect = false;

            List<ChannelInfo> selectLst = RealViewChannel();
            // Column 2 holds the check box. Convert.ToBoolean turns a null cell value into false.
            if (Convert.ToBoolean(dgv.Rows[e.RowIndex].Cells[2].Value))
            {
                isSelect = true;
            }
            else
            {
                isSelect = false; 
            }
            // Rows 0 and 1 are the two axis rows that RefreshTrendChartViewContent always places
            // first, so their flag is stored on the ViewInfo itself.
            if (e.RowIndex < 2)
            {
                trendChartUnit.ViewInfoLst[e.RowIndex].IsSelectPro = isSelect;
            }
            else
            {
                // Channel rows carry ViewPro built as the channel prefix plus the channel number,
                // so the number is read back from that text. A result of -1 stops the handler.
                int selectChannelNo = trendChartUnit.ViewInfoLst[e.RowIndex].ViewPro.GetIntInString();
                if (selectChannelNo == -1)
                {
                    return;
                }
                // The flag is written to the matching ChannelInfo of the current group and number,
                // not to the row. A later grid rebuild copies IsSelectPro back from the channel,
                // so the choice survives it.
                ChannelInfo selectInfo = selectLst.Find(t => t.Channel == selectChannelNo);
                if (selectInfo != null)
                {
                    selectInfo.IsSelectPro = isSelect;
                }
            }
        }

        private void LineViewdgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {}

    

        #endregion

        #region 私有方法
        /// <summary>
        /// 注册TextBox的事件
        /// </summary>
        private void RegisterTxtEvent()
        {
            // All six boxes share one handler, which tells them apart only by the control Name.
            txtFromHour.TextChanged += this.TxtFromPeriod_TextChanged;
            txtFromMin.TextChanged += this.TxtFromPeriod_TextChanged;
            txtFromSec.TextChanged += this.TxtFromPeriod_TextChanged;

            txtToHour.TextChanged  += this.TxtFromPeriod_TextChanged;
            txtToMin.TextChanged   += this.TxtFromPeriod_TextChanged;
            txtToSec.TextChanged   += this.TxtFromPeriod_TextChanged;
        }

        /// <summary>
        ///查询起始时间间隔
        /// </summary>
        private void TxtFromPeriod_TextChanged(object sender,EventArgs e)
        {
            TextBox txt = sender as TextBox;
            bool isInteger=false;
            int value = 0;

            // TryParse also fails on empty text, so clearing a box shows the message and puts the
            // stored value back.
            isInteger=int.TryParse((sender as TextBox).Text, out value);
            if (!isInteger)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("只能输入正整数"));
                DateTime dateTime = new DateTime();
                // Names containing "From" restore from the start period and all others from the
                // end period. The stored period is turned into a DateTime, and its hour, minute or
                // second is written back.
                bool isFrom=txt.Name.Contains("From");
                if (isFrom)
                {
                    dateTime = ConvertHelper.GetTime(trendChartUnit.SearchFromTimePeriod);
                }
                else
                {
                    dateTime = ConvertHelper.GetTime(trendChartUnit.SearchToTimePeriod);
                }

                switch (txt.Name)
                {
                    case "txtFromHour":
                    case "txtToHour":
                        // Assigning Text raises TextChanged again. The restored text is numeric,
                        // so the second pass takes the parse branch and ends there.
                        txt.Text = dateTime.Hour.ToString();
                        break;
                    case "txtFromMin":
                    case "txtToMin":
                        txt.Text = dateTime.Minute.ToString();
                        break;
                    case "txtFromSec":
                    case "txtToSec":
                        txt.Text = dateTime.Second.ToString();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (txt.Name)
                {
                    case "txtFromHour":
                    case "txtToHour":
                        // Out-of-range input is clamped rather than rejected. For example, 30
                        // typed into an hour box becomes "23", and 75 in a minute or second box
                        // becomes "59".
                        txt.Text = (value > 23) ? "23" : txt.Text;
                        break;
                    case "txtFromMin":
                    case "txtToMin":
                    case "txtToSec":
                    case "txtFromSec":
                        txt.Text = (value > 59) ? "59" : txt.Text;
                        break;
                    default:
                        break;
                }
            }
        }
      /// <summary>
      /// 初始化数据采样组
      /// </summary>
        private void SimpleGroupInit()
        {
            cmbSimpleGroup.Items.Clear();
            // Null entries are dropped and group names are deduplicated. Each name is shown
            // through the CEGroup format, and other methods pull the number back out with
            // GetIntInString.
            var simpleGrps = SimpleUnits().Where(simpleInfo=>simpleInfo!=null).Select(simpleInfo=>simpleInfo.SimpleGroupName).Distinct().ToList();

            foreach (var simpleGrp in simpleGrps)
            {
                cmbSimpleGroup.Items.Add(string.Format(CEGroup, simpleGrp));
            }
            if (cmbSimpleGroup.Items.Count > 0)
            {
                // The first group is always selected. The warning appears only while isLoad is set
                // and the unit's saved SimpleGroup no longer appears among the formatted entries.
                cmbSimpleGroup.SelectedIndex = 0;
                if (!cmbSimpleGroup.Items.Contains(string.Format(CEGroup, trendChartUnit.SimpleGroup.ToString())) && isLoad)
                {
                    MessageBox.Show(LanguageHelper.Ins.GetValueFromText("数据采样通道已被外部更改，无法选到之前采样组"));
                }
            }
        }
        /// <summary>
        ///  筛选满足配置组的和采样组,初始化采样编号
        /// </summary>
        private void UpdateSimpleNo()
        {
            // Collects the distinct sampling numbers that belong to the group shown in the group
            // combo. The list becomes the number combo's data source, so the group must already be
            // chosen.
            var simpleGrpNos =
                            SimpleUnits().Where(
                                simpleInfo => (simpleInfo.SimpleGroupName == cmbSimpleGroup.Text.GetIntInString()))
                                .Select(simpleInfo => simpleInfo.SimpleGroupNo)
                                .Distinct()
                                .ToList();
            
            cmbSimpleNo.DataSource = simpleGrpNos;
        }
        /// <summary>
        /// 获取选中的显示的通道
        /// </summary>
        private void GetSelectChannels()
        {
            // Both combos get their own list of channel numbers for checked channels in the
            // current group and number. Setting DataSource to null first forces the combo to
            // rebind even to an equal list.
            var useChannels = trendChartUnit.ChannelViewLst.Where(channel => channel.IsSelect && channel.SimpleGroupName == cmbSimpleGroup.Text.GetIntInString() && channel.SimpleGroupNo == int.Parse(cmbSimpleNo.Text)).Select(channel => channel.Channel).ToList();
            cmbUseChannel.DataSource = null;
            cmbUseChannel.DataSource = useChannels;


            cmbChannel.DataSource = null;
            cmbChannel.DataSource = trendChartUnit.ChannelViewLst.Where(channel => channel.IsSelect && channel.SimpleGroupName == cmbSimpleGroup.Text.GetIntInString() && channel.SimpleGroupNo == int.Parse(cmbSimpleNo.Text)).Select(channel => channel.Channel).ToList();
        }
        /// <summary>
        /// 刷新采样通道,同步更新数据采样和趋势图的选择的通道
        /// </summary>
        void RefreshChannel()
        {
            if (cmbSimpleGroup.Text == "" || cmbSimpleNo.Text == "")//数据采样配置为空
                return;
            var simpleInfo = SimpleUnit();

            //根据数据采样模块的通道得到的ChannelInfo
            List<SimpleChannel> simpleChannels = simpleInfo.ChannelSetLst.FindAll(t => t.IsContinue == simpleInfo.IsContinueAddr);
            // Only channels whose IsContinue matches the unit's IsContinueAddr are used. This same
            // list drives both the update pass here and the removal pass below.
            foreach (var simpleChannel in simpleChannels)
            {
             
                // Each channel's variable is looked up by ID. Enum.GetName turns its numeric data
                // type and format into names, giving null for values the enums do not define.
                DataVarInfo varInfo = ProjectControl.Instance.ProjectPortVarControl.GetDataVarInfoByID(simpleChannel.ChannelVarId);
                ChannelInfo newChannelInfo = new ChannelInfo
                {
                    Addr = PartHelper.GetVarInfoName(varInfo),
                    Channel = simpleChannel.Channel,
                    ChannelName = simpleChannel.ChannelName,
                    DataType = Enum.GetName(typeof(VarDataTypes), varInfo.DataType),
                    DataFotmat = Enum.GetName(typeof(DigitalFmts), varInfo.DataFmt),
                    Describe = simpleChannel.Describe,
                    SimpleGroupName = simpleChannel.SimpleGroupName,
                    SimpleGroupNo = simpleChannel.SimpleGroupNo

                };
                if (newChannelInfo.TrendStyle.Size < 1)
                    newChannelInfo.TrendStyle.Size = 1;
                // Word count is half the variable count, but at least 1. For example, Count 4
                // gives 2, Count 3 gives 1, and Count 1 gives 0, which is raised to 1.
                newChannelInfo.WordNum = (varInfo.Count / 2) > 1 ? (varInfo.Count / 2) : 1;

                // Channels are matched on group name, group number and channel together. On a
                // match, only the fields copied below change, so the channel's selection flags and
                // the rest of its trend style stay as the user set them.
                var index = trendChartUnit.ChannelViewLst.ToList().FindIndex(
                       t => t.SimpleGroupName == newChannelInfo.SimpleGroupName && t.SimpleGroupNo == newChannelInfo.SimpleGroupNo && t.Channel == newChannelInfo.Channel);

                if (index != -1)
                {
                    var existChannelInfo = trendChartUnit.ChannelViewLst[index];
                    existChannelInfo.Addr = newChannelInfo.Addr;
                    existChannelInfo.Channel = newChannelInfo.Channel;
                    existChannelInfo.ChannelName = newChannelInfo.ChannelName;
                    existChannelInfo.DataType = newChannelInfo.DataType;
                    existChannelInfo.DataFotmat = newChannelInfo.DataFotmat;
                    existChannelInfo.Describe = newChannelInfo.Describe;
                    existChannelInfo.SimpleGroupName = newChannelInfo.SimpleGroupName;
                    existChannelInfo.SimpleGroupNo = newChannelInfo.SimpleGroupNo;
                    existChannelInfo.WordNum = newChannelInfo.WordNum;
                    if (existChannelInfo.TrendStyle.Size < 1)
                        existChannelInfo.TrendStyle.Size = 1;
                }
                else
                {
                    trendChartUnit.ChannelViewLst.Add(newChannelInfo);
                }

            }

            // Channels of the current group and number that are no longer in the sampling list are
            // removed. For example, stored channels 1, 2 and 3 against sampling channels 1 and 3
            // drop channel 2. RealViewChannel returns a new list holding the same objects, so the
            // removal also takes effect on ChannelViewLst.
            var selectInfoLst = RealViewChannel();
            List<ChannelInfo> removeLst = new List<ChannelInfo>();
            for (int i = 0; i < selectInfoLst.Count; i++)
            {
                ChannelInfo selectInfo = selectInfoLst[i];
                var index = simpleChannels.FindIndex(t =>
                  t.SimpleGroupName == selectInfo.SimpleGroupName && t.SimpleGroupNo == selectInfo.SimpleGroupNo && t.Channel == selectInfo.Channel);
                if (index == -1)
                {
                    removeLst.Add(selectInfo);
                }
            }

            foreach (var item in removeLst)
            {
                selectInfoLst.Remove(item);
                trendChartUnit.ChannelViewLst.Remove(item);
            }
            // Clearing DataSource first forces a rebind. AutoGenerateColumns is set false so the
            // designer-defined columns are used instead of generated ones.
            ChannelSelectdgv.DataSource = null;
            ChannelSelectdgv.AutoGenerateColumns = false;
            ChannelSelectdgv.DataSource = selectInfoLst;

            // A bound row at the currency manager's current position cannot be hidden while
            // binding is active. Binding is therefore suspended around the visibility loop.
            CurrencyManager manager = ((CurrencyManager)(this.BindingContext[this.ChannelSelectdgv.DataSource]));
            manager.SuspendBinding();
            for (int i = 0; i < selectInfoLst.Count; i++)
            {
                // Row i is assumed to match list item i, which holds because the grid was just
                // bound to selectInfoLst. Channels whose data type name is "FT303" are hidden and
                // lose both selection flags. All others are made visible again.
                if (selectInfoLst[i].DataType == "FT303")
                {
                    if (ChannelSelectdgv.Rows[i].Visible)
                    {
                        ChannelSelectdgv.Rows[i].Visible = false;
                    }
                    if (selectInfoLst[i].IsSelect)
                    {
                        selectInfoLst[i].IsSelect = false;
                    }
                    if (selectInfoLst[i].IsSelectPro)
                    {
                        selectInfoLst[i].IsSelectPro = false;
                    }
                }
                else
                {
                    if (!ChannelSelectdgv.Rows[i].Visible)
                    {
                        ChannelSelectdgv.Rows[i].Visible = true;
                    }
                }

            }
            manager.ResumeBinding();
        }

        /// <summary>
        /// Returns a new list of the channels that match the current group and number. Its elements
        /// are the same objects as in ChannelViewLst, so edits to them persist. int.Parse requires
        /// a numeric number combo.
        /// </summary>
        private List<ChannelInfo> RealViewChannel()
        {
            return trendChartUnit.ChannelViewLst.ToList().FindAll(
                         t => t.SimpleGroupName == cmbSimpleGroup.Text.GetIntInString() && t.SimpleGroupNo == int.Parse(cmbSimpleNo.Text));
        }

        /// <summary>
        /// 刷新趋势图界面
        /// </summary>
        private void RefreshTrendChartViewContent()
        {
                // The rebuild needs both combos set and a non-empty ViewInfoLst, whose first two
                // entries must be the axis rows.
                if (cmbSimpleGroup.Text != "" && cmbSimpleNo.Text != "" && trendChartUnit.ViewInfoLst.Count != 0)
                {
                      //原值

                    var infoLstInit = trendChartUnit.ViewInfoLst.ToList().DeepCopyByBinary();
                    // The list is cleared only after the binary deep copy exists, so old
                    // descriptions can still be looked up while the new rows are built.
                    trendChartUnit.ViewInfoLst.Clear();


                    var selectChannel = RealViewChannel();
             
                  
                        //添加横轴和纵轴
                    for (int i = 0; i < 2; i++)
                        {
                            // The axes are re-added from the copy, so the list now holds copies
                            // rather than the previous objects.
                            trendChartUnit.ViewInfoLst.Add(infoLstInit[i]);
                        }

                        foreach (var item in selectChannel)
                        {
                            ViewInfo info = new ViewInfo();

                            info.ViewPro = "通道" + item.Channel;
                            info.ChannelName = item.ChannelName;
                            info.IsSelectPro = item.IsSelectPro;
                            info.ContentDescribe = item.ChannelName;
                            // Only checked channels get a row. A description the user edited on an
                            // earlier row with the same ViewPro is carried over.
                            if (item.IsSelect)
                            {
                                var index = infoLstInit.FindIndex(t => string.Equals(t.ViewPro, info.ViewPro));
                                if (index != -1)
                                {
                                    if (!string.Equals(info.ContentDescribe, infoLstInit[index].ContentDescribe))
                                    {
                                        info.ContentDescribe = infoLstInit[index].ContentDescribe;
                                    }
                                    if (!string.Equals(info.ChannelName, item.ChannelName))
                                    {
                                        info.ChannelName = item.ChannelName;
                                    }
                                }
                                trendChartUnit.ViewInfoLst.Add(info);
                            }

                        }
                     
                        LineViewdgv.DataSource = null;
                        LineViewdgv.AutoGenerateColumns = false;
                        LineViewdgv.DataSource = trendChartUnit.ViewInfoLst;
                }
                else if (trendChartUnit.ViewInfoLst.Count > 0)
                {
                    LineViewdgv.DataSource = null;
                    LineViewdgv.AutoGenerateColumns = false;
                    LineViewdgv.DataSource = trendChartUnit.ViewInfoLst;
                }
        }

        /// <summary>
        /// 获取数据采样信息
        /// </summary>
        private void GetSimpleInfos()
        {
            var simpleSetInfo = SimpleUnits();
            int simpleGroupName = cmbSimpleGroup.Text.GetIntInString();
            // The sampling unit is located by the group number taken from the combo text together
            // with the parsed sampling number.
            int simpleIndex = simpleSetInfo.FindIndex(
                    t => t.SimpleGroupName == simpleGroupName && t.SimpleGroupNo ==
                                  int.Parse(cmbSimpleNo.Text));
            DataSimpleUnit simpleInfo = simpleSetInfo[simpleIndex];
            lbSimpleCtrl.Text = simpleSetInfo[simpleIndex].CollectCtrlAddr;
            lbSimpleMode.Text = DataSources.SampleStyle[simpleSetInfo[simpleIndex].CollectMode];
            trendChartUnit.SimpleMode = simpleSetInfo[simpleIndex].CollectMode;
            // Mode 1 takes the cycle value and its unit, and mode 3 takes the frequency value and
            // its unit. Both are converted to milliseconds through the CycleUnit enum name. Any
            // other mode leaves SimpleCycle and SimpleCycleVarId as they were.
            switch (trendChartUnit.SimpleMode)
            {
                case 1:
                    trendChartUnit.SimpleCycle = ConvertHelper.GetMilliSecond(simpleSetInfo[simpleIndex].SimpleCycle,
                        ((GeneralEnum.CycleUnit) simpleSetInfo[simpleIndex].SimpleCycleUnit).ToString()); 
                    trendChartUnit.SimpleCycleVarId =
                        simpleSetInfo[simpleIndex].SimpleCycleVarId;
                    break;
                case 3:
                    trendChartUnit.SimpleCycle = ConvertHelper.GetMilliSecond(simpleSetInfo[simpleIndex].SimpleFrequency,
                        ((GeneralEnum.CycleUnit)simpleSetInfo[simpleIndex].SimpleFrequencyUnit).ToString());

                    trendChartUnit.SimpleCycleVarId =
                        simpleSetInfo[simpleIndex].SimpleFrequencyVarId;
                    break;
            }
            
            lbClrSimple.Text = simpleSetInfo[simpleIndex].ClrAddr;

            #region 存储模式 存储位置
            // StoreMode 2 shows a stop-when-full text and StoreMode 1 a circular-overwrite text.
            // NumUnit 0 picks the by-count wording and any other value the by-space wording. Other
            // modes leave the label unchanged.
            if (simpleInfo.StoreMode == 2)
            {

                lbStoreMode.Text = simpleInfo.NumUnit == 0 ? LanguageHelper.Ins.GetValueFromText("采满-按条数,采满后停止取样") : LanguageHelper.Ins.GetValueFromText("采满-按空间,采满后停止取样");
            }
            else if (simpleInfo.StoreMode == 1)
            {
                lbStoreMode.Text = simpleInfo.NumUnit == 0 ? LanguageHelper.Ins.GetValueFromText("采满-按条数,循环覆盖") : LanguageHelper.Ins.GetValueFromText("采满-按空间,循环覆盖");
            }
            // Storage locations 1 to 3 map to HMI, SD card and USB drive labels. Any other value
            // leaves the label text as it was.
            switch (simpleInfo.StoreLocation)
            {
                case 1:
                    lbSave.Text = LanguageHelper.Ins.GetValueFromText("HMI");
                    break;
                case 2:
                    lbSave.Text = LanguageHelper.Ins.GetValueFromText("SD卡");
                    break;
                case 3:
                    lbSave.Text = LanguageHelper.Ins.GetValueFromText("U盘");
                    break;
            }
            #endregion
        }

        /// <summary>
        /// 设置字符样式事件:
        /// </summary>
        private void SetChannelStyleEvent(object sender, EventArgs e)
        {
            if (ChannelSelectdgv.SelectedRows.Count == 0)
                return;
            // Uses the last entry of SelectedRows as an index into RealViewChannel's list. This
            // relies on the grid rows being in that list's order, as RefreshChannel binds them.
            int rowIndex = ChannelSelectdgv.SelectedRows[ChannelSelectdgv.SelectedRows.Count - 1].Index;

            var editLst = RealViewChannel();
            editLst[rowIndex].TrendStyle= pnlTrendStyle.GetBorderProperty();

        }
        /// <summary>
        /// Every call builds a fresh list from the project's sampling configuration, so a single
        /// SimpleUnit call reads that configuration twice.
        /// </summary>
        private List<DataSimpleUnit> SimpleUnits()
        {
            return ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig().DataSimpleUintsLst.ToList();
        }

        private DataSimpleUnit SimpleUnit()
        {
            // With no sampling units at all, both of the unit's lists are emptied first. Find then
            // returns null because nothing can match.
            if (SimpleUnits().Count == 0)
            {
                trendChartUnit.ChannelViewLst.Clear();
                trendChartUnit.ViewInfoLst.Clear();
            }
            var task= SimpleUnits().Find(t => t.SimpleGroupName == cmbSimpleGroup.Text.GetIntInString() && t.SimpleGroupNo == int.Parse(cmbSimpleNo.Text));
       
            return task;
        }


        #endregion
        #region 重写方法
        /// <summary>
        /// 确定
        /// </summary> 
        protected override void OnOk()
        {
            // Setting DialogResult to None keeps a modally shown form open when the close came
            // from a dialog button.
            if (ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig().DataSimpleUintsLst.Count == 0)
            {
                this.DialogResult = DialogResult.None;
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("请设置数据采样数据"));
            }

            // Control values are written into trendChartUnit before permissions, the sample
            // variable and the size are set, so those steps see the final values.
            SetPropertyByRadio();
            SetPropertyByCheck();
            SetDataVarId();
            SetProperty();

            securityPanel1.GetSecureProperty(trendChartUnit.Perm, trendChartUnit.CtrlName);

            // The sample variable is created as a bit variable bound to this control's name and
            // window number.
            DataVarInfo varInfo = DataVarInfo.BitVar(1, 100, -1, true);
            varInfo.CtrlName = trendChartUnit.CtrlName;
            varInfo.WinNo = (UInt16) trendChartUnit.WinNo;
            trendChartUnit.SampleVarId.VarInfo = varInfo;

            // The size is never allowed below the computed minimum. For example, width 150 against
            // a minimum of 200 becomes 200, while width 300 stays 300.
            trendChartUnit.CacuMinSize(trendChartUnit.OutRect);
            trendChartUnit.Width = Math.Max(trendChartUnit.Width, trendChartUnit.MinSize.Width);
            trendChartUnit.Height = Math.Max(trendChartUnit.Height, trendChartUnit.MinSize.Height);

            base.OnOk();
        }

        /// <summary>
        /// 取消
        /// </summary>
        protected override void OnCancel()
        {
            base.OnCancel();
        }

        /// <summary>
        /// 趋势图
        /// </summary>
        private void LineViewdgv_VisibleChanged(object sender, EventArgs e)
        {
         
        }
        /// <summary>
        /// RemoveAll clears earlier tips so only the hovered label's full text is shown.
        /// </summary>
        private void lbl_MouseHover(object sender, EventArgs e)
        {
            Label lab = sender as Label;
            if (lab != null)
            {
                _tip.RemoveAll();
                _tip.Show(lab.Text, lab);
            }
        }

        protected override void OnApply()
        {
            base.OnApply();
            // The old area is invalidated with 10 pixels of padding on each side. For example, X
            // 100 and Width 300 give a rectangle starting at 90 that is 320 wide.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(this.trendChartUnit.X - 10, this.trendChartUnit.Y - 10, this.trendChartUnit.Width + 2 * 10, this.trendChartUnit.Height + 2 * 10);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
            OnOk();
            // After OnOk commits the values, the control recalculates its drawing data and the
            // update delegate receives the unit.
            if (ctrl != null) ctrl.CalculateDrawInfo(trendChartUnit);
            updatePropertyDel(trendChartUnit, 0);
            // The form then switches to a clone, so further edits do not touch the committed
            // object. The form is reinitialized from the clone and the new bounds are invalidated.
            trendChartUnit = trendChartUnit.DeepClone();
            TrendChartFrmInit();
            rect = new System.Drawing.Rectangle(this.trendChartUnit.X, this.trendChartUnit.Y, this.trendChartUnit.Width, this.trendChartUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(rect);
        }
        public void SetCtrl(TrendChartControl ctrl)
        {
            this.ctrl = ctrl;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // On Windows major version 6 and later, the composited style double-buffers the
                // window and its children, which reduces flicker when the grids repaint.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    CreateParams parms = base.CreateParams;
                    parms.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                    return parms;
                }
                else
                {
                    return base.CreateParams;
                }
            }
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion
    }
}
