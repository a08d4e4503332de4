/*
 * Part of the trend chart settings dialog that moves values between the trendChartUnit model and
 * the form's controls. SetBasePage, SetViewPage and SetSearchPage load the unit into the tabs.
 * SetPropertyByCheck, SetPropertyByRadio and SetDataVarId write checkbox states, radio choices and
 * register bindings back to the unit. RegisterchkEvent wires checkbox handlers that show, hide,
 * enable or disable related controls and rebuild the register tip labels. The dateVarInfo,
 * periodVarInfo and searchRegVarInfo arrays are shared: SetSearchPage fills them, the
 * Update*Describe methods read them, and SetDataVarId reads element 0 of each, so they must
 * already hold entries when it runs.
 */
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.Project.Units.Comm;
using Hmi.Project.Var;
using Hmi.UI;
using Hmi.UI.Forms;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hmi.Project.Units.Data;

namespace Hmi.Units.Component.TrendChart
{
    public partial class TrendChartFrm : HMIBaseForm
    {
        /// <summary>
        /// Copies ten display and search checkboxes onto the unit's matching boolean flags, one
        /// checkbox per flag, with no dependence between the assignments.
        /// </summary>
        private void SetPropertyByCheck()
        {
            trendChartUnit.IsDataDisplay = chkValueView.Checked;
            trendChartUnit.IsGriddisplay = chkGriddisplay.Checked;
            trendChartUnit.IsdisplayXscale = chkXscaleView.Checked;
            trendChartUnit.IsdisplayYscale = chkYscaleView.Checked;
            trendChartUnit.IsXViceScaleNum = chkXViceScaleNum.Checked;
            trendChartUnit.IsUseTimeScale = chkUseTmeScale.Checked;
            trendChartUnit.IsdiaplayDate = chkdisplayDate.Checked;
            trendChartUnit.IsdisplayTime = chkdisplayTime.Checked;
            trendChartUnit.IsEnableSearch = chkUseSearch.Checked;
            trendChartUnit.IsYViceScaleNum = chkYViceScaleNum.Checked;
        }
        /// <summary>
        /// Stores the three radio groups as integer codes from the Select methods below. Each group
        /// falls back to 0 when none of its radios is checked.
        /// </summary>
        private void SetPropertyByRadio()
        {
            trendChartUnit.ScaleTag = SelectScaleTag();
            trendChartUnit.SearchMode = SelectSearchMode();
            trendChartUnit.ScaleRange = SelectScaleRange();
        }
        /// <summary>
        /// Fills the three date-search tip labels from varInfos[0] (year), [1] (month) and [2]
        /// (day), so the array needs at least three entries. Each line joins the variable name from
        /// ProjectDeviceControl with localized words, a format pattern and a sample value or range.
        /// Only the year and month lines end in CRLF.
        /// </summary>
        private void UpdateDateDescribe(DataVarInfo[] varInfos)
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("{0} : {1}({2}, YYYY{3}, {4}2004)\r\n", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[0]), LanguageHelper.Ins.GetValueFromText("年"), LanguageHelper.Ins.GetValueFromText("无符号数方式输入"),
                LanguageHelper.Ins.GetValueFromText("格式"), LanguageHelper.Ins.GetValueFromText("例如"));
            lblDateTipsYear.Text = s.ToString();
            // Clearing the builder lets it be reused, so each label gets only its own line.
            s.Clear();
            s.AppendFormat("{0} : {1}({2}, MM{3}, {4}1-12)\r\n", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[1]), LanguageHelper.Ins.GetValueFromText("月"), LanguageHelper.Ins.GetValueFromText("无符号数方式输入"),
               LanguageHelper.Ins.GetValueFromText("格式"), LanguageHelper.Ins.GetValueFromText("例如"));
            lblDateTipsMouth.Text = s.ToString();
            s.Clear();
            s.AppendFormat("{0} : {1}({2}, DD{3}, {4}1-31)", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[2]), LanguageHelper.Ins.GetValueFromText("日"), LanguageHelper.Ins.GetValueFromText("无符号数方式输入"),
               LanguageHelper.Ins.GetValueFromText("格式"), LanguageHelper.Ins.GetValueFromText("例如"));
            lblDateTipsDay.Text = s.ToString();

        }
        /// <summary>
        /// Needs at least twelve entries. The "from" label spans varInfos[0]..[5] and the "to"
        /// label spans [6]..[11]. The six localized unit words are appended in year, month, day,
        /// hour, minute, second order, matching the six registers in each half.
        /// </summary>
        private void UpdatePeriodDescribe(DataVarInfo[] varInfos)
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("{0} - {1} : {2} {3} {4} {5} {6} {7} {8} {9}\r\n", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[0]), ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[5]),
              LanguageHelper.Ins.GetValueFromText("表示从"), LanguageHelper.Ins.GetValueFromText("时间"), LanguageHelper.Ins.GetValueFromText("年"), LanguageHelper.Ins.GetValueFromText("月"), LanguageHelper.Ins.GetValueFromText("日"),
              LanguageHelper.Ins.GetValueFromText("时"), LanguageHelper.Ins.GetValueFromText("分"), LanguageHelper.Ins.GetValueFromText("秒"));
            lblPeriodDescribeFrom.Text = s.ToString();
            s.Clear();
            s.AppendFormat("{0} - {1} : {2} {3} {4} {5} {6} {7} {8} {9}", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[6]), ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[11]),
             LanguageHelper.Ins.GetValueFromText("表示从"), LanguageHelper.Ins.GetValueFromText("时间"), LanguageHelper.Ins.GetValueFromText("年"), LanguageHelper.Ins.GetValueFromText("月"), LanguageHelper.Ins.GetValueFromText("日"),
             LanguageHelper.Ins.GetValueFromText("时"), LanguageHelper.Ins.GetValueFromText("分"), LanguageHelper.Ins.GetValueFromText("秒"));
            lblPeriodDescribeTo.Text = s.ToString();
        }
        /// <summary>
        /// Shows the register span from the first entry to the last. Using Length - 1 lets any
        /// non-empty array work. An empty array fails on varInfos[0].
        /// </summary>
        private void UpdateSearchRegDescribe(DataVarInfo[] varInfos)
        {
            lblRegDescribe.Text = string.Format("{0} - {1} : {2}, {3}", ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[0]), ProjectControl.Instance.ProjectDeviceControl.GetVarName(varInfos[varInfos.Length - 1]),
                LanguageHelper.Ins.GetValueFromText("根据不同的查询方式"), LanguageHelper.Ins.GetValueFromText("最多占用12个字"));
        }
        /// <summary>
        /// 查询模式: 0.日期查询 1.时间段查询 2.通道查询 3.寄存器控制查询
        /// </summary>
        /// <returns></returns>
        private int SelectSearchMode()
        {
            // Checks the radios in a fixed order, so the first checked one wins. With none checked
            // it returns 0, the same code as date search. For example, only rdoRegCtrl checked
            // gives 3.
            if (rdoSearchByDate.Checked)
                return 0;
            else if (rdoSearchByPeriod.Checked)
                return 1;
            else if (rdoSearchByChannel.Checked)
                return 2;
            else if (rdoRegCtrl.Checked)
                return 3;
            else
                return 0;
        }
        /// <summary>
        /// 缩放范围: 0.自定义  1.显示通道值 2.通道量程
        /// </summary>
        /// <returns></returns>
        private int SelectScaleRange()
        {
            // Same pattern as SelectSearchMode. For example, only rdochannelRange checked gives 2,
            // and no radio checked gives 0.
            if (rdocustom.Checked)
                return 0;
            else if (rdochannelvalue.Checked)
                return 1;
            else if (rdochannelRange.Checked)
                return 2;
            else
                return 0;
        }
        /// <summary>
        ///刻度名称0.隐藏 1.值，2.百分比
        /// </summary>
        /// <returns></returns>
        private int SelectScaleTag()
        {
            // Same pattern. For example, rdodisplayPer checked gives 2, and no radio checked gives
            // 0, the same as rdoDisVisble.
            if (rdoDisVisble.Checked)
                return 0;
            else if (rdodisplayNum.Checked)
                return 1;
            else if (rdodisplayPer.Checked)
                return 2;
            else
                return 0;
        }
        /// <summary>
        /// Writes every register binding to the unit. Each call passes a condition built from
        /// checkboxes and radios, the target var id, the variable info, the control name and the
        /// current ObvitecId.
        /// </summary>
        private void SetDataVarId()
        {
            var simpleLst = SimpleUnits();
            for (int i = 0; i < trendChartUnit.ChannelViewLst.Count; i++)
            {
                // For each channel, the max variable is chosen as the first non-null of the
                // channel's MaxVarInfo, the info already on TrendMaxVarId, and WordVar(0). The
                // next line does the same for the min side.
                PartHelper.UpdateDataVarId(trendChartUnit.ChannelViewLst[i].IsMaxVarId, trendChartUnit.ChannelViewLst[i].TrendMaxVarId, trendChartUnit.ChannelViewLst[i].MaxVarInfo ?? trendChartUnit.ChannelViewLst[i].TrendMaxVarId.VarInfo ?? DataVarInfo.WordVar(0), CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
                PartHelper.UpdateDataVarId(trendChartUnit.ChannelViewLst[i].IsMinVarId, trendChartUnit.ChannelViewLst[i].TrendMinVarId, trendChartUnit.ChannelViewLst[i].MinVarInfo ?? trendChartUnit.ChannelViewLst[i].TrendMinVarId.VarInfo ?? DataVarInfo.WordVar(0), CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            }
            // Replaces the array with GetVarInfos seeded by its first entry. Only element 0 is
            // carried over from the form state, and the loop then reads three entries.
            dateVarInfo = PartHelper.GetVarInfos(3, dateVarInfo[0]);
            for (int i = 0; i < 3; i++)
            {
                // Date registers are bound only when the date register box, the date search radio
                // and the global search box are all checked.
                PartHelper.UpdateDataVarId(chkSearchDateReg.Checked && rdoSearchByDate.Checked && chkUseSearch.Checked, trendChartUnit.SearchDateVarId[i], dateVarInfo[i], CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            }
            // Same reseeding for the twelve time-period registers. Binding needs the period
            // register box, the period radio and the search box.
            periodVarInfo = PartHelper.GetVarInfos(12, periodVarInfo[0]);
            for (int i = 0; i < 12; i++)
            {
                PartHelper.UpdateDataVarId(chkSearchPeriodReg.Checked && rdoSearchByPeriod.Checked && chkUseSearch.Checked, trendChartUnit.SearchTimePeriodVarId[i], periodVarInfo[i], CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            }
            // The register-control mode has no register checkbox of its own. Its twelve registers
            // depend only on rdoRegCtrl and chkUseSearch.
            searchRegVarInfo = PartHelper.GetVarInfos(12, searchRegVarInfo[0]);
            for (int i = 0; i < 12; i++)
            {
                PartHelper.UpdateDataVarId(rdoRegCtrl.Checked && chkUseSearch.Checked, trendChartUnit.SearchRegVarId[i], searchRegVarInfo[i], CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            }
            // The channel binding uses noVarInfo. Its condition mirrors the date and period ones:
            // channel register box, channel radio and search box.
            PartHelper.UpdateDataVarId(chkSeachRegbyChannel.Checked && rdoSearchByChannel.Checked && chkUseSearch.Checked, trendChartUnit.SearchChannelVarId, noVarInfo, CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            // The mode register shares the register-control condition. The search-control register
            // below needs only chkUseSearch.
            PartHelper.UpdateDataVarId(rdoRegCtrl.Checked && chkUseSearch.Checked, trendChartUnit.SearchModeVarId, searchModeVarInfo, CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            PartHelper.UpdateDataVarId(chkUseSearch.Checked, trendChartUnit.SearchCtrlVarId, searchCtrlVarInfo, CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            // Zoom, page control and the Y scale max and min each depend on a single checkbox.
            PartHelper.UpdateDataVarId(chkZoom.Checked, trendChartUnit.ZoomVarId, zoomVarInfo, CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            PartHelper.UpdateDataVarId(chkPageCtrl.Checked, trendChartUnit.PageCtrlVarId, pageCtrlInfo, CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            PartHelper.UpdateDataVarId(chkScalemaxReg.Checked, trendChartUnit.YScalemaxVarId, scalemaxVarInfo, CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
            PartHelper.UpdateDataVarId(chkScaleminReg.Checked, trendChartUnit.YScaleminVarId, scaleminVarInfo, CtrlName, UIHelper.Ins.CurObvitec.ObvitecId);
        }
        /// <summary>
        /// Loads the base tab from the unit.
        /// </summary>
        private void SetBasePage()
        {
            CtrlDescPnl.SetCtrlIdAndDesc(trendChartUnit);
            // Clamps to the spinner's Maximum before assigning Value. For example, a capacity of
            // 50000 with a Maximum of 10000 shows 10000. Only the upper bound is clamped.
            nudDataCapacity.Value = trendChartUnit.DataCapacity < nudDataCapacity.Maximum ? trendChartUnit.DataCapacity : nudDataCapacity.Maximum;
            nudPerScreendot.Value = trendChartUnit.PerScreendot < nudPerScreendot.Maximum ? trendChartUnit.PerScreendot : nudPerScreendot.Maximum;
            // CEGroup is a format string that receives the group number.
            cmbSimpleGroup.Text = string.Format(CEGroup, trendChartUnit.SimpleGroup.ToString());
            cmbSimpleNo.Text = trendChartUnit.SimpleNo.ToString();
            // The unit index must be selected first, because the next line converts the stored
            // period using cmbUnit.Text.
            cmbUnit.SelectedIndex = trendChartUnit.PerSceenPeriodUnit;
            nudPerScreenPeriod.Text = ConvertHelper.GetRealTimeValue(trendChartUnit.PerScreenPeriod, cmbUnit.Text).ToString();
            nudPerScreendot.Text = trendChartUnit.PerScreendot.ToString();
            // View mode 0 checks the dot radio and 1 checks the period radio. Any other value
            // leaves both unchecked.
            rdoViewdot.Checked = !(trendChartUnit.PerSceenViewMode != 0);
            rdoViewPeriod.Checked = trendChartUnit.PerSceenViewMode == 1;

        }
        /// <summary>
        /// Loads the view tab: colors converted from stored ints, uniform counts, grid style, axis
        /// scale counts and lengths, and date and time formats.
        /// </summary>
        private void SetViewPage()
        {
            cmbbgColor.Color = ConvertHelper.IntToColor(trendChartUnit.BgColor);
            cmbscaleAreabgcolor.Color = ConvertHelper.IntToColor(trendChartUnit.ScaleAreabgColor);
            nudXUniformNum.Value =trendChartUnit.XUniformNum;
            nudYUniformNum.Value = trendChartUnit.YUniformNum;
            pnlgridStyle.SetBorderProperty(trendChartUnit.GridStyle);
            cmbxScaleColor.Color = ConvertHelper.IntToColor(trendChartUnit.XScaleColor);
            PartHelper.SetNumValue(nudxMainScaleNum,trendChartUnit.XMainScaleNum);
            PartHelper.SetNumValue(nudxMainScaleLen, trendChartUnit.XMainScaleLen);
            PartHelper.SetNumValue(nudxViceScaleNum,trendChartUnit.XViceScaleNum);
            PartHelper.SetNumValue(nudxViceScaleLen, trendChartUnit.XViceScaleLen);
            cmbDateFormat.SelectedIndex = trendChartUnit.DateFormat;
            cmbTimeFormat.SelectedIndex = trendChartUnit.TimeFormat;
            pnlxaxisString.SetFontProperty(trendChartUnit.XScaleStyle);
            cmbyaxisScaleColor.Color = ConvertHelper.IntToColor(trendChartUnit.YScaleColor);
            PartHelper.SetNumValue(nudyaxisMainScaleNum, trendChartUnit.YMainScaleNum);
            PartHelper.SetNumValue(nudyaxisMainScaleLen, trendChartUnit.YMainScaleLen);
            PartHelper.SetNumValue(nudyaxisViceScaleNum, trendChartUnit.YViceScaleNum);
            PartHelper.SetNumValue(nudyaxisViceScaleLen, trendChartUnit.YViceScaleLen);
            // ScaleRange 1 is the "channel value" code from SelectScaleRange. The number format
            // then comes from the channel matching the unit's sample group, sample number and
            // UseChannelNo. If no channel matches, the digit and max/min controls are left as they
            // were.
            if (trendChartUnit.ScaleRange == 1)
            {
                int ch = trendChartUnit.UseChannelNo;
                var groupChanel = trendChartUnit.ChannelViewLst.Find(t => t.SimpleGroupName == trendChartUnit.SimpleGroup && t.SimpleGroupNo == trendChartUnit.SimpleNo && t.Channel == ch);
                if (groupChanel != null)
                {
                    PartHelper.InitNudIntDec(groupChanel.DataType, groupChanel.DataFotmat, nudIntegerNum, nudDecimalNum, trendChartUnit.YIntegerNum, trendChartUnit.YDecimalnNum, SetIntegerNum, SetDecimalNum);
                    // Must follow the InitNudIntDec call, because it reads the integer and decimal
                    // digit counts that call just set.
                    PartHelper.InitDibMaxAndMin(groupChanel.DataType, groupChanel.DataFotmat, dibScaleMax, dibScaleMin, Convert.ToDouble(trendChartUnit.YScaleMax), Convert.ToDouble(trendChartUnit.YScaleMin), (int)nudIntegerNum.Value, (int)nudDecimalNum.Value, SetScaleMax, SetScaleMin);
                }
            }
            else
            {
                // For other scale ranges, the digit and max/min editors use a fixed
                // "DDWord"/"Float" type instead of a channel's type.
                PartHelper.InitNudIntDec("DDWord", "Float", nudIntegerNum, nudDecimalNum, trendChartUnit.YIntegerNum, trendChartUnit.YDecimalnNum, SetIntegerNum, SetDecimalNum);
                PartHelper.InitDibMaxAndMin("DDWord", "Float", dibScaleMax, dibScaleMin, Convert.ToDouble(trendChartUnit.YScaleMax), Convert.ToDouble(trendChartUnit.YScaleMin), (int)nudIntegerNum.Value, (int)nudDecimalNum.Value, SetScaleMax, SetScaleMin);
            }

            cmbUseChannel.Text = trendChartUnit.UseChannelNo.ToString();
            pnlyaxisString.SetFontProperty(trendChartUnit.YScaleStyle);
            cmbInfoWinBgColor.Color = ConvertHelper.IntToColor(trendChartUnit.InfoWinBgColor);
            cmbDataLineColor.Color = ConvertHelper.IntToColor(trendChartUnit.DataLineColor);
            cmbFontColor.Color = ConvertHelper.IntToColor(trendChartUnit.FontColor);
        }
        /// <summary>
        /// Loads the search tab: the export panel, the search date, the from/to times and channel,
        /// then the register arrays and their tip labels.
        /// </summary>
        private void SetSearchPage()
        {
            exportSearchPanel.LoadExportPanel(trendChartUnit.PngExportUnit);
            // GetTime turns the stored value into a DateTime. The from and to values also feed the
            // hour, minute and second text boxes.
            var dtfrom = ConvertHelper.GetTime(trendChartUnit.SearchDate);
            dtpSearchDate.Value = dtfrom;
            var fromDateTime = ConvertHelper.GetTime(trendChartUnit.SearchFromTimePeriod);
            dtpFrom.Value = fromDateTime;
            txtFromHour.Text = fromDateTime.Hour.ToString();
            txtFromMin.Text = fromDateTime.Minute.ToString();
            txtFromSec.Text = fromDateTime.Second.ToString();
            var toDateTime = ConvertHelper.GetTime(trendChartUnit.SearchToTimePeriod);
            dtpto.Value = toDateTime;
            txtToHour.Text = toDateTime.Hour.ToString();
            txtToMin.Text = toDateTime.Minute.ToString();
            txtToSec.Text = toDateTime.Second.ToString();
            cmbChannel.Text = trendChartUnit.SearchChannel.ToString();
            // If the first date binding is empty, the existing array gets default word variables
            // 0..2 in place. Otherwise it is replaced by the unit's bound infos, and its length
            // follows SearchDateVarId.
            if (trendChartUnit.SearchDateVarId[0].IsEmpty)
            {
                for (int i = 0; i < 3; i++)
                {
                    dateVarInfo[i] = DataVarInfo.WordVar(i);
                }
            }
            else
            {
                dateVarInfo = trendChartUnit.SearchDateVarId.Select(t => t.VarInfo).ToArray();
            }
            // Labels are rebuilt from whichever array the branch produced.
            UpdateDateDescribe(dateVarInfo);
            // Same default-or-bound choice for the twelve period registers, using WordVar(0..11)
            // as defaults.
            if (trendChartUnit.SearchTimePeriodVarId[0].IsEmpty)
            {
                for (int i = 0; i < 12; i++)
                {
                    periodVarInfo[i] = DataVarInfo.WordVar(i);
                }
            }
            else
            {
                periodVarInfo = trendChartUnit.SearchTimePeriodVarId.Select(t => t.VarInfo).ToArray();
            }
            UpdatePeriodDescribe(periodVarInfo);
            // Same choice for the twelve register-control search registers. Their label shows only
            // the first and last entry.
            if (trendChartUnit.SearchRegVarId[0].IsEmpty)
            {
                for (int i = 0; i < 12; i++)
                {
                    searchRegVarInfo[i] = DataVarInfo.WordVar(i);
                }
            }
            else
            {
                searchRegVarInfo = trendChartUnit.SearchRegVarId.Select(t => t.VarInfo).ToArray();
            }
            UpdateSearchRegDescribe(searchRegVarInfo);
        }

        private void PositionInit()
        {
            locationPanel1.SetControlSize(trendChartUnit);
        }
        /// <summary>
        /// Named handlers cover register checkboxes that swap an input for a register button. The
        /// lambdas only toggle visibility or Enabled. Subscribing twice would run each handler
        /// twice per change.
        /// </summary>
        private void RegisterchkEvent()
        {
            chkMaxReg.CheckedChanged += ChkMax_Checked;
            chkMinReg.CheckedChanged += ChkMin_Checked;
            chkUseSearch.CheckedChanged += ViewUseSearch_Checked;
            chkSearchDateReg.CheckedChanged += ChkSearchDateReg_CheckChange;
            chkSearchPeriodReg.CheckedChanged += ChkSearchPeriodReg_CheckChange;
            chkSeachRegbyChannel.CheckedChanged += ChkSeachRegbyChannel_Checkchanged;
            chkScalemaxReg.CheckedChanged += ChkScalemaxReg_CheckChanged;
            chkScaleminReg.CheckedChanged += ChkScaleminReg_CheckChanged;
            chkZoom.CheckedChanged += ChkZoom_CheckChanged;
            chkPageCtrl.CheckedChanged += ChkPageCtrl_CheckChanged;
            // Each lambda casts sender to CheckBox and mirrors its Checked state onto one panel,
            // group or combo.
            chkGriddisplay.CheckedChanged += (sender, e) => { pnlgridview.Visible = (sender as CheckBox).Checked; };
            chkXscaleView.CheckedChanged += (sender, e) => { grpViewXaxisScale.Visible = (sender as CheckBox).Checked; };
            chkYscaleView.CheckedChanged += (sender, e) => { grpViewyaxisScale.Visible = (sender as CheckBox).Checked; };
            // The chained assignment enables or disables both the X minor scale count and its
            // length together. The Y version below works the same way.
            chkXViceScaleNum.CheckedChanged += (sender, e) => { nudxViceScaleNum.Enabled = nudxViceScaleLen.Enabled = (sender as CheckBox).Checked; };
            chkUseTmeScale.CheckedChanged += (sender, e) => { pnltimeScale.Visible = (sender as CheckBox).Checked; };
            chkdisplayDate.CheckedChanged += (sender, e) => { cmbDateFormat.Visible = (sender as CheckBox).Checked; };
            chkdisplayTime.CheckedChanged += (sender, e) => { cmbTimeFormat.Visible = (sender as CheckBox).Checked; };
            chkYViceScaleNum.CheckedChanged += (sender, e) => { nudyaxisViceScaleNum.Enabled = nudyaxisViceScaleLen.Enabled = (sender as CheckBox).Checked; };
        }
        #region 事件
        /// <summary>
        /// In register mode the fixed date picker is disabled and the register tip panel is shown.
        /// The tip labels are then refreshed from the current dateVarInfo.
        /// </summary>
        private void ChkSearchDateReg_CheckChange(object sender, EventArgs e)
        {
            var chkSearchDateReg = (sender as CheckBox);
            PartHelper.SetRegdisplay(btnSearchDate, chkSearchDateReg.Checked);
            dtpSearchDate.Enabled = !chkSearchDateReg.Checked;
            pnlsearchDate.Visible = chkSearchDateReg.Checked;
            UpdateDateDescribe(dateVarInfo);
        }
        /// <summary>
        /// Same as the date handler, but the whole period input panel is disabled when the register
        /// box is checked.
        /// </summary>
        private void ChkSearchPeriodReg_CheckChange(object sender, EventArgs e)
        {
            var chkSearchPeriodReg = (sender as CheckBox);
            PartHelper.SetRegdisplay(btnSearchTimePeriod, chkSearchPeriodReg.Checked);
            pnlPeriod.Enabled = !chkSearchPeriodReg.Checked;
            pnlSearchPeriod.Visible = chkSearchPeriodReg.Checked;
            UpdatePeriodDescribe(periodVarInfo);
        }

        /// <summary>
        /// Checking channel register mode disables the fixed channel combo.
        /// </summary>
        private void ChkSeachRegbyChannel_Checkchanged(object sender, EventArgs e)
        {
            var chkbyChannel = sender as CheckBox;
            PartHelper.SetRegdisplay(btnSearchNo, chkbyChannel.Checked);
            cmbChannel.Enabled = !chkbyChannel.Checked;
        }

        /// <summary>
        /// Register mode disables the fixed max editor. When both max and min register boxes are
        /// checked, SameMaxMinVarFormat may reassign the two shared var infos through ref. This
        /// call passes false, while the min handler passes true.
        /// </summary>
        private void ChkScalemaxReg_CheckChanged(object sender, EventArgs e)
        {
            var chkScalemaxReg = sender as CheckBox;
            PartHelper.SetRegdisplay(btnScaleRangeMax, chkScalemaxReg.Checked);
            dibScaleMax.Enabled = !chkScalemaxReg.Checked;
            if (chkScaleminReg.Checked && chkScalemaxReg.Checked)
            {
                PartHelper.SameMaxMinVarFormat(chkScalemaxReg.Checked, chkScaleminReg.Checked, trendChartUnit.YScalemaxVarId, trendChartUnit.YScaleminVarId, ref scalemaxVarInfo, ref scaleminVarInfo, false);
            }
        }
        /// <summary>
        /// Mirror of the max handler for the Y scale minimum, differing only in the final argument
        /// of SameMaxMinVarFormat.
        /// </summary>
        private void ChkScaleminReg_CheckChanged(object sender, EventArgs e)
        {
            var chkScaleminReg = sender as CheckBox;
            PartHelper.SetRegdisplay(btnScaleRangeMin, chkScaleminReg.Checked);
            dibScaleMin.Enabled = !chkScaleminReg.Checked;
            if (chkScaleminReg.Checked && chkScalemaxReg.Checked)
            {
                PartHelper.SameMaxMinVarFormat(chkScalemaxReg.Checked, chkScaleminReg.Checked, trendChartUnit.YScalemaxVarId, trendChartUnit.YScaleminVarId, ref scalemaxVarInfo, ref scaleminVarInfo, true);
            }
        }
        private void ChkZoom_CheckChanged(object sender, EventArgs e)
        {
            var chkZoom = sender as CheckBox;
            PartHelper.SetRegdisplay(btnZoom, chkZoom.Checked);
            lbzoomDescribe.Visible = chkZoom.Checked;
            // btnZoom.Text fills both placeholders in the localized example text.
            lbzoomDescribe.Text = string.Format(LanguageHelper.Ins.GetValueFromText("例：{0}代表缩放百分比值，例如{1}=50，表示缩小1/2"), btnZoom.Text, btnZoom.Text);

        }
        private void ChkPageCtrl_CheckChanged(object sender, EventArgs e)
        {
            var chkPageCtrl = sender as CheckBox;
            PartHelper.SetRegdisplay(btnPageCtrl, chkPageCtrl.Checked);
        }
        /// <summary>
        /// The search type and search control groups appear only while search is enabled.
        /// </summary>
        private void ViewUseSearch_Checked(object sender, EventArgs e)
        {
            var checkbox = sender as CheckBox;
            grpSearchType.Visible = checkbox.Checked;
            grpSearchCtrl.Visible = checkbox.Checked;
        }
        /// <summary>
        /// The register button display changes even with no grid row selected. Without a selection,
        /// the handler returns before touching any channel or dibMax.
        /// </summary>
        private void ChkMax_Checked(object sender, EventArgs e)
        {
            var checkbox = sender as CheckBox;
            PartHelper.SetRegdisplay(btnMaxReg, checkbox.Checked);

            if (ChannelSelectdgv.SelectedRows.Count == 0)
                return; int i = ChannelSelectdgv.SelectedRows[0].Index;
            var channeInfoLst = RealViewChannel();
            var channel = channeInfoLst[i];
            channel.IsMaxVarId = checkbox.Checked;
            dibMax.Enabled = !checkbox.Checked;

            // With both registers checked, the channel's MaxVarInfo and MinVarInfo are passed by
            // ref, so SameMaxMinVarFormat can reassign them on that channel object.
            if (chkMinReg.Checked && chkMaxReg.Checked)
            {
                PartHelper.SameMaxMinVarFormat(chkMaxReg.Checked, chkMinReg.Checked, channel.TrendMaxVarId, channel.TrendMinVarId, ref channel.MaxVarInfo, ref channel.MinVarInfo, false);
            }
        }
        /// <summary>
        /// Mirror of ChkMax_Checked for the selected channel's minimum. It passes true as the final
        /// argument when pairing the formats.
        /// </summary>
        private void ChkMin_Checked(object sender, EventArgs e)
        {
            var checkbox = sender as CheckBox;
            PartHelper.SetRegdisplay(btnMinReg, checkbox.Checked);

            if (ChannelSelectdgv.SelectedRows.Count == 0)
                return; int i = ChannelSelectdgv.SelectedRows[0].Index;
            var channeInfoLst = RealViewChannel();
            var channel = channeInfoLst[i];
            channel.IsMinVarId = checkbox.Checked;
            dibMin.Enabled = !checkbox.Checked;
            if (chkMinReg.Checked && chkMaxReg.Checked)
            {
                PartHelper.SameMaxMinVarFormat(chkMaxReg.Checked, chkMinReg.Checked, channel.TrendMaxVarId, channel.TrendMinVarId, ref channel.MaxVarInfo, ref channel.MinVarInfo, true);
            }
        }
        #endregion
    }

}
