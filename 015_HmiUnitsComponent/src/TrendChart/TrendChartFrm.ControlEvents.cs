/*
 * Wires the trend chart settings form's buttons, radio buttons, combo boxes and channel grid to
 * handlers that keep the edited trend chart unit and the on-screen controls in step. The Register
 * methods attach the handlers, and the handlers mostly pass work to PartHelper: binding variable
 * ids, sizing the integer and decimal digit boxes, and keeping max and min boxes in order. The
 * grid's row index is used throughout as an index into the list returned by RealViewChannel, so
 * grid rows and that list are expected to line up one to one. SetChannelInfo loads one channel
 * into the axis controls. flagIsChangeMax stops SetScaleMax and SetScaleMin from reacting while
 * the digit handlers rewrite the scale boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.AccessControl;
using System.Windows.Forms;

using Hmi.Project;
using Hmi.BaseTool;
using Hmi.Project.Control;
using Hmi.UI;
using System.Diagnostics.Contracts;
using Hmi.Project.Enums;
using ST = System.Threading;
using Hmi.Units.Component.DataHandle;
using System.Data.SqlClient;
using Hmi.Project.Units.Comm;
using Hmi.UI.Forms;
using Hmi.Project.Units;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data.Common;
using Svg;

namespace Hmi.Units.Component.TrendChart
{
    public partial class TrendChartFrm : HMIBaseForm
    {
        /// <summary>
        /// 注册按钮事件
        /// </summary>
        private void RegisterBtnEvent()
        {
            //框架应该要判断为空
            ////Axis
            btnMaxReg.Click += new EventHandler(BtnMaxReg_Click);
            btnMinReg.Click += new EventHandler(BtnMinReg_Click);

            ////current
            btnSearchCtrl.Click += (sender, e) =>
            {
                // SetVarId gets the field by ref, so the helper can assign a new variable info for
                // the search-control register directly.
                PartHelper.SetVarId(btnSearchCtrl, trendChartUnit.SearchCtrlVarId, ref searchCtrlVarInfo, 1);
            };
            btnSearchDate.Click += (sender, e) =>
            {
                // Date, time-period and search-register searches keep arrays of variable infos.
                // The first element and the whole array both go by ref, and the matching describe
                // label is rebuilt right after, from the array as the helper left it.
                PartHelper.SetVarId(btnSearchDate, trendChartUnit.SearchDateVarId[0], ref dateVarInfo[0],ref dateVarInfo, 3, true, false);
                UpdateDateDescribe(dateVarInfo);
            };
            btnSearchTimePeriod.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnSearchTimePeriod, trendChartUnit.SearchTimePeriodVarId[0], ref periodVarInfo[0],ref periodVarInfo, 12,true,false);
                UpdatePeriodDescribe(periodVarInfo);
            };
            btnSearchNo.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnSearchNo, trendChartUnit.SearchChannelVarId, ref noVarInfo, 0);
            };
            btnSearchModeReg.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnSearchModeReg, trendChartUnit.SearchModeVarId, ref searchModeVarInfo, 0);
            };
            btnSearchReg.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnSearchReg, trendChartUnit.SearchRegVarId[0], ref searchRegVarInfo[0], ref searchRegVarInfo,12,true,false);
                UpdateSearchRegDescribe(searchRegVarInfo);
            };

            ////scale
            btnScaleRangeMax.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnScaleRangeMax, trendChartUnit.YScalemaxVarId, ref scalemaxVarInfo, 0);
                // After the max variable is bound, SameMaxMinVarFormat gets both checkbox states,
                // both ids and true to mark max as the side just edited. The min button below
                // passes false for the same pair.
                PartHelper.SameMaxMinVarFormat(chkScalemaxReg.Checked,chkScaleminReg.Checked, trendChartUnit.YScalemaxVarId, trendChartUnit.YScaleminVarId, ref scalemaxVarInfo, ref scaleminVarInfo,true);
            };
            btnScaleRangeMin.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnScaleRangeMin, trendChartUnit.YScaleminVarId, ref scaleminVarInfo, 0);
                PartHelper.SameMaxMinVarFormat(chkScalemaxReg.Checked,chkScaleminReg.Checked, trendChartUnit.YScalemaxVarId, trendChartUnit.YScaleminVarId, ref scalemaxVarInfo, ref scaleminVarInfo,false);
            };
            btnZoom.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnZoom, trendChartUnit.ZoomVarId, ref zoomVarInfo, 0);
                // Built after SetVarId, so the example uses whatever text the binding left on
                // btnZoom, once in each placeholder.
                lbzoomDescribe.Text = string.Format(LanguageHelper.Ins.GetValueFromText("例：{0}代表缩放百分比值，例如{1}=50，表示缩小1/2"), btnZoom.Text, btnZoom.Text);
            };

            ////paging
            btnPageCtrl.Click += (sender, e) =>
            {
                PartHelper.SetVarId(btnPageCtrl, trendChartUnit.PageCtrlVarId, ref pageCtrlInfo, 0);
            };


            // The data sample button opens the sample editor dialog rather than binding a
            // variable.
            btnDataSimple.Click += OpenSimpleWin_Click;
        }

        private void BtnMaxReg_Click(object sender, EventArgs e)
        {
            // Shared handler for the channel max-register button; it edits the channel selected in
            // the grid.
            Button btn = sender as Button;

            // Without a selected row there is no channel to edit, and reading SelectedRows[0]
            // would throw.
            if (ChannelSelectdgv.SelectedRows.Count == 0)
                return;

            // The row index doubles as the index into RealViewChannel's list; for example, the
            // third row selects channelLst[2].
            int sel = ChannelSelectdgv.SelectedRows[0].Index;
            List<ChannelInfo> channelLst = RealViewChannel();
            var channel = channelLst[sel];


            // MaxVarInfo goes by ref so the helper can assign the channel's stored info, and the
            // format call then gets both of the channel's ids with true for the max side.
            PartHelper.SetVarId(btn, channel.TrendMaxVarId, ref channel.MaxVarInfo, 0);
            PartHelper.SameMaxMinVarFormat(chkMaxReg.Checked, chkMinReg.Checked, channel.TrendMaxVarId,channel.TrendMinVarId, ref channel.MaxVarInfo, ref channel.MinVarInfo, true);
        }

        private void BtnMinReg_Click(object sender, EventArgs e)
        {
            // Mirror of BtnMaxReg_Click for the minimum register; it passes false to
            // SameMaxMinVarFormat to mark the min side as edited.
            Button btn = sender as Button;

            if (ChannelSelectdgv.SelectedRows.Count == 0)
                return;

            int sel = ChannelSelectdgv.SelectedRows[0].Index;
            List<ChannelInfo> channelLst = RealViewChannel();
            var channel = channelLst[sel];


            PartHelper.SetVarId(btn, channel.TrendMinVarId, ref channel.MinVarInfo, 0);
            PartHelper.SameMaxMinVarFormat(chkMaxReg.Checked, chkMinReg.Checked, channel.TrendMaxVarId, channel.TrendMinVarId, ref channel.MaxVarInfo, ref channel.MinVarInfo, false);
        }

        /// <summary>
        /// 打开样本编辑窗口
        /// </summary>
        private void OpenSimpleWin_Click(object sender, EventArgs e)
        {
            // Both numbers are passed to the dialog as -1 unless both combos have text.
            int gNo = -1, sNo = -1;
            if (!string.IsNullOrEmpty(cmbSimpleGroup.Text) && !string.IsNullOrEmpty(cmbSimpleNo.Text))
            {
                // The group combo shows formatted text, so its number is extracted from it, while
                // the number combo holds a plain integer; int.Parse throws if that text isn't
                // numeric.
                gNo = PartHelper.GetIntInString(cmbSimpleGroup.Text);
                sNo = int.Parse(cmbSimpleNo.Text);
            }
            // The dialog is disposed when the using block ends, and all follow-up work runs only
            // when it returns OK.
            using (var f = new DataSimpleFrm(ProjectControl.Instance.ProjectSimpleControl.GetSimpleConfig(), TrendChartUnit.WinNo, TrendChartUnit.CtrlName, gNo, sNo))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    //更新变量名称
                    f.UpdateVarIdRefs();

                    // The dialog's choices are read before SimpleGroupInit repopulates the combos,
                    // so they can be used further down to restore the selection.
                    int defaultGroupNo = f.GetSelectSampleNameNo();
                    int defalutSimpleNo = f.GetSelectSimpleGroupNo();

                    SimpleGroupInit();

                    RefreshTrendChartViewContent(); //参数重新赋值
                  
                    // This branch runs when the group combo is still empty after SimpleGroupInit;
                    // the channel view is then rebuilt starting from a cleared list.
                    if (cmbSimpleGroup.Text == "")
                    {

                        //reset when source ch types were all DIN type
                        trendChartUnit.ChannelViewLst.Clear();

                        // Nulling DataSource first drops the old binding; with AutoGenerateColumns
                        // off, the rebind keeps the grid's existing columns instead of generating
                        // new ones.
                        ChannelSelectdgv.DataSource = null; //清空原来的数据绑定           
                        ChannelSelectdgv.AutoGenerateColumns = false;

                        ChannelSelectdgv.DataSource = trendChartUnit.ChannelViewLst;
                        // Binding is suspended through the CurrencyManager because a bound
                        // DataGridView otherwise refuses to hide the row at its current position
                        // and throws InvalidOperationException.
                        var cm = (CurrencyManager)BindingContext[ChannelSelectdgv.DataSource];
                        cm.SuspendBinding();
                        for (int j = 0; j < trendChartUnit.ChannelViewLst.Count; j++)
                        {

                            // Rows of type EDIC are hidden and lose both selection flags; each row
                            // of any other type is made visible again.
                            if (trendChartUnit.ChannelViewLst[j].DataType == "EDIC")
                            {
                                if (ChannelSelectdgv.Rows[j].Visible)
                                {
                                    ChannelSelectdgv.Rows[j].Visible = false;

                                }
                                if (trendChartUnit.ChannelViewLst[j].IsSelect)
                                {
                                    trendChartUnit.ChannelViewLst[j].IsSelect = false;

                                }
                                if (trendChartUnit.ChannelViewLst[j].IsSelectPro)
                                {
                                    trendChartUnit.ChannelViewLst[j].IsSelectPro = false;

                                }
                            }
                            else
                            {
                                if (!ChannelSelectdgv.Rows[j].Visible)
                                {
                                    ChannelSelectdgv.Rows[j].Visible = true;
                                }
                            }
                        }
                        cm.ResumeBinding();
                        // If any non-EDIC channel exists, the style panels are shown and the axis
                        // controls load the first such channel, using its position in the full
                        // list.
                        var analogCh = trendChartUnit.ChannelViewLst.FindAll(t => t.DataType != "EDIC");
                        if (analogCh.Count > 0)
                        {
                            pnlTrendStyle.Visible = analogCh.Count > 0;
                            groupBox6.Visible = analogCh.Count > 0;
                            SetChannelInfo(trendChartUnit.ChannelViewLst.IndexOf(analogCh[0]));
                        }

                        // The view info list is cleared before TrendChartViewContentInit, then
                        // refreshed.
                        trendChartUnit.ViewInfoLst.Clear();
                        TrendChartViewContentInit();
                        RefreshTrendChartViewContent();
                    }
                    // Restores the group the dialog reported, but only when the combo offers that
                    // item and it is not already selected.
                    if (!string.IsNullOrEmpty(cmbSimpleGroup.Text))
                    {
                        //如果有记录样本相关信息，未改变值则回到之前的选择。
                        if (cmbSimpleGroup.Items.Contains(string.Format(CEGroup, defaultGroupNo)) &&
                            cmbSimpleGroup.SelectedItem.ToString() != string.Format(CEGroup, defaultGroupNo))
                        {
                            cmbSimpleGroup.SelectedItem = string.Format(CEGroup, defaultGroupNo);
                        }
                    }
                    if (!string.IsNullOrEmpty(cmbSimpleNo.Text))
                    {
                        // The item lookup uses the int value, while the current selection is
                        // compared as text against that int converted to a string.
                        if (cmbSimpleNo.Items.Contains(defalutSimpleNo) && cmbSimpleNo.SelectedItem.ToString() != Convert.ToString(defalutSimpleNo))
                        {
                            cmbSimpleNo.SelectedItem = defalutSimpleNo;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 注册单选按钮事件
        /// </summary>
        private void RegisterrdoEvent()
        {
            //Search
            rdoSearchByDate.CheckedChanged += DateSearch_Check;
            // CheckedChanged fires both on the radio being checked and on the one being unchecked,
            // so each handler drives visibility from its sender's Checked state.
            rdoSearchByPeriod.CheckedChanged += PeriodSearch_Check;
            rdoSearchByChannel.CheckedChanged +=NoSearch_Check;
            rdoRegCtrl.CheckedChanged += RdoRegCtrl_Checked;

            //Scale
            rdodisplayNum.CheckedChanged += ScaleTag_Check;
            rdocustom.CheckedChanged += ScaleRange_Check;        
            rdochannelvalue.CheckedChanged += Rdochannelvalue_Checked;
            rdochannelRange.CheckedChanged += RdochannelRange_Checked;
            rdoDisVisble.CheckedChanged += RdoDisVisble_Checked;

            //Other
            rdoViewdot.CheckedChanged += (sender, e) => { nudPerScreendot.Visible = (sender as RadioButton).Checked; };
            rdoViewPeriod.CheckedChanged += (sender, e) => { pnlViewPeriod.Visible = (sender as RadioButton).Checked; };
            // Real-time mode hides the data view panel and unchecks value display; leaving
            // real-time mode shows the panel and checks the box again.
            rdoRealTime.CheckedChanged += (sender, e) => { pnlDataView.Visible = !(sender as RadioButton).Checked; chkValueView.Checked = !(sender as RadioButton).Checked; };

        }

        private void DateSearch_Check(object sender, EventArgs e)
        {
            RadioButton btn = sender as RadioButton;

            // The date group is visible only while its radio is checked.
            grpDate.Visible = btn.Checked;
            // The date, period, channel and register groups are all moved to (21, 80); they occupy
            // the same spot, so only one shows as long as only one of their radios is checked.
            grpDate.Left = 21;
            grpDate.Top = 80;
      
        }
        private void PeriodSearch_Check(object sender, EventArgs e)
        {
            RadioButton btn = sender as RadioButton;

            grpPeriod.Visible = btn.Checked;
            grpPeriod.Left = 21;
            grpPeriod.Top = 80;

        }
        private void NoSearch_Check(object sender, EventArgs e)
        {
            RadioButton btn = sender as RadioButton;

            grpNo.Visible = btn.Checked;
            grpNo.Left = 21;
            grpNo.Top = 80;
        }
        private void RdoRegCtrl_Checked(object sender, EventArgs e)
        {
            RadioButton btn = sender as RadioButton;

            // Register-controlled search shows the notice label and mode button together with the
            // register group.
            lbSearchNotice.Visible = btn.Checked;
            btnSearchModeReg.Visible = btn.Checked;
            grpSearchReg.Visible = btn.Checked;
            grpSearchReg.Left = 21;
            grpSearchReg.Top = 80;
        }
        private void ScaleTag_Check(object sender, EventArgs e)
        {

        }
        private void ScaleRange_Check(object sender, EventArgs e)
        {
            RadioButton btn = sender as RadioButton;
            // The custom range panel follows the radio, but the digit and limit setup runs only on
            // the checked side.
            pnlScaleRange.Visible = btn.Checked;

            if (btn.Checked)
            {
                // A custom range is formatted as a DDWord/Float value. The digit boxes are set
                // first because MaxMinWhenDatatypeChange is given their values to shape the scale
                // boxes.
                PartHelper.NudIntDecWhenDatatypeChange(System.Enum.GetName(typeof(VarDataTypes), VarDataTypes.DDWord)
                    , System.Enum.GetName(typeof(VarDataTypes), VarDataTypes.Float)
                    ,nudIntegerNum,nudDecimalNum,new List<Control>() {labBct,nudDecimalNum }, new EventHandler(SetIntegerNum), new EventHandler(SetDecimalNum));
                
                PartHelper.MaxMinWhenDatatypeChange(System.Enum.GetName(typeof(VarDataTypes), VarDataTypes.DDWord)
                    , System.Enum.GetName(typeof(VarDataTypes), VarDataTypes.Float), dibScaleMax, dibScaleMin, (int)nudIntegerNum.Value, (int)nudDecimalNum.Value);
            }

        }
        private void Rdochannelvalue_Checked(object sender, EventArgs e)
        {
            RadioButton btn = sender as RadioButton;
            // The used-channel panel is shown and positioned even when the channel combo is empty,
            // which returns before any digit setup.
            pnlSelectUsedChannel.Visible = btn.Checked;
            pnlSelectUsedChannel.Top = 74;
            pnlSelectUsedChannel.Left = 64;

            if (btn.Checked)
            {
                
                if (string.IsNullOrEmpty(cmbUseChannel.Text))
                    return;

                int channel = int.Parse(cmbUseChannel.Text);
                // A channel matches on the unit's current sample group name and sample number as
                // well as its channel number; no match leaves the digit boxes unchanged.
                var channelInfo= trendChartUnit.ChannelViewLst.Find(t=> t.SimpleGroupName == trendChartUnit.SimpleGroup && t.SimpleGroupNo == trendChartUnit.SimpleNo && t.Channel == channel);
                if (channelInfo != null)
                {
                    PartHelper.NudIntDecWhenDatatypeChange(channelInfo.DataType, channelInfo.DataFotmat, nudIntegerNum, nudDecimalNum, new List<Control>() { labBct, nudDecimalNum }, new EventHandler(SetIntegerNum), new EventHandler(SetDecimalNum));
                }
            }
        }

        private void RdochannelRange_Checked(object sender, EventArgs e)
        {
            RadioButton btn = sender as RadioButton;


            if (btn.Checked)
            {
                // Channel-range mode applies the same DDWord/Float digit setup as custom range but
                // leaves the scale boxes and panels alone.
                PartHelper.NudIntDecWhenDatatypeChange(System.Enum.GetName(typeof(VarDataTypes), VarDataTypes.DDWord)
                    , System.Enum.GetName(typeof(VarDataTypes), VarDataTypes.Float)
                    , nudIntegerNum, nudDecimalNum, new List<Control>() { labBct, nudDecimalNum }, new EventHandler(SetIntegerNum), new EventHandler(SetDecimalNum));

            }
        }

        private void RdoDisVisble_Checked(object sender, EventArgs e)
        {
            RadioButton btn = sender as RadioButton;

            // Checking this radio hides both the scale panel and its label; unchecking shows them
            // again.
            pnlScale.Visible = !btn.Checked;
            lbscaleTag.Visible = !btn.Checked;
        }
        /// <summary>
        /// 注册数值框事件
        /// </summary>
        private void RegisternudEvent()
        {
           
        }

        /// <summary>
        /// 设置最大值
        /// </summary>
        private void SetMax(object sender, EventArgs e)
        {
            // No selected row means no channel to update, so the boxes are left untouched too.
            if (ChannelSelectdgv.SelectedRows.Count == 0)
                return;

            // True marks max as the edited side, and the value stored below is dibMax.Number as
            // the helper leaves it.
            PartHelper.MaxMinChange( dibMax, dibMin, true);

            // Same row-to-list index mapping as BtnMaxReg_Click.
            int index = ChannelSelectdgv.SelectedRows[0].Index;
            List<ChannelInfo> channelLst = RealViewChannel();
            var analogCh = channelLst[index];
            analogCh.TrendMax = dibMax.Number;

        }

        /// <summary>
        /// 设置最小值
        /// </summary>
        private void SetMin(object sender, EventArgs e)
        {
            if (ChannelSelectdgv.SelectedRows.Count == 0)
                return;

            // Min counterpart: false marks the minimum as edited, and the resulting dibMin.Number
            // becomes the channel's TrendMin.
            PartHelper.MaxMinChange(dibMax, dibMin, false);

            int index = ChannelSelectdgv.SelectedRows[0].Index;
            List<ChannelInfo> channelLst = RealViewChannel();
            var analogCh = channelLst[index];
            analogCh.TrendMin = dibMin.Number;
        }
        /// <summary>
        /// Set for the duration of SetIntegerNum and SetDecimalNum; while it is true, SetScaleMax
        /// and SetScaleMin return at once, so the scale boxes being rewritten by
        /// MaxMinWhenIntDecChange aren't cross-checked halfway through.
        /// </summary>
        private bool flagIsChangeMax = false;
        private void SetIntegerNum(object sender, EventArgs e)
        {
            flagIsChangeMax = true;

            //坐标轴范围数据格式
            if (rdochannelvalue.Checked)
            {
                int channel;
                // In channel-value mode the scale boxes are reformatted only when the combo text
                // parses to a channel of the current sample; TryParse keeps bad text from
                // throwing. Every other mode always reformats.
                var choiseChannel = int.TryParse(cmbUseChannel.Text, out channel) ? trendChartUnit.ChannelViewLst.Find(t => t.SimpleGroupName == trendChartUnit.SimpleGroup && t.SimpleGroupNo == trendChartUnit.SimpleNo && t.Channel == channel) : null;
                if (choiseChannel != null)
                {
                    PartHelper.MaxMinWhenIntDecChange(dibScaleMax, dibScaleMin, (int)nudIntegerNum.Value, (int)nudDecimalNum.Value);
                } 
            }
            else
            {
                PartHelper.MaxMinWhenIntDecChange(dibScaleMax, dibScaleMin, (int)nudIntegerNum.Value, (int)nudDecimalNum.Value);
            }
            //通道曲线范围数据格式
            if (ChannelSelectdgv.SelectedRows.Count > 0)
            {
                int index = ChannelSelectdgv.SelectedRows[0].Index;
                // The selected row index is compared to Channel as it is; the curve boxes are
                // reformatted only when a channel with that number exists in the current sample.
                var dataForm = trendChartUnit.ChannelViewLst.Find(t => t.SimpleGroupName == trendChartUnit.SimpleGroup && t.SimpleGroupNo == trendChartUnit.SimpleNo && t.Channel == index );
                if (dataForm !=null)
                {
                    PartHelper.MaxMinWhenIntDecChange(dibMax, dibMin, (int)nudIntegerNum.Value, (int)nudDecimalNum.Value);
                }
            }
          
            // Cleared on the way out so later scale box edits are checked against each other
            // again.
            flagIsChangeMax = false;
        }

        private void SetDecimalNum(object sender, EventArgs e)
        {

            flagIsChangeMax = true;
            //坐标轴范围数据格式
            if (rdochannelvalue.Checked)
            {
                int channel;
                var choiseChannel = int.TryParse(cmbUseChannel.Text, out channel) ? trendChartUnit.ChannelViewLst.Find(t => t.SimpleGroupName == trendChartUnit.SimpleGroup && t.SimpleGroupNo == trendChartUnit.SimpleNo && t.Channel == channel) : null;
                if (choiseChannel != null)
                {
                    // The decimal box is first corrected against the chosen channel's data type
                    // and format, and only then do the scale boxes take the new digit counts.
                    PartHelper.NudDecChange(choiseChannel.DataType, choiseChannel.DataFotmat,nudIntegerNum,nudDecimalNum);
                    PartHelper.MaxMinWhenIntDecChange(dibScaleMax, dibScaleMin, (int)nudIntegerNum.Value, (int)nudDecimalNum.Value);
                }
            }
            else
            {
                // Outside channel-value mode the DDWord/Float format applies, the same as in
                // ScaleRange_Check.
                PartHelper.NudDecChange(System.Enum.GetName(typeof(VarDataTypes), VarDataTypes.DDWord)
                         , System.Enum.GetName(typeof(VarDataTypes), VarDataTypes.Float),nudIntegerNum, nudDecimalNum);

                PartHelper.MaxMinWhenIntDecChange(dibScaleMax, dibScaleMin, (int)nudIntegerNum.Value, (int)nudDecimalNum.Value);
            }
            //通道曲线范围数据格式
            if (ChannelSelectdgv.SelectedRows.Count > 0)
            {
                int index = ChannelSelectdgv.SelectedRows[0].Index;
                // Here the channel number is the zero-based row plus one, so row 0 matches Channel
                // 1.
                var dataForm = trendChartUnit.ChannelViewLst.Find(t => t.SimpleGroupName == trendChartUnit.SimpleGroup && t.SimpleGroupNo == trendChartUnit.SimpleNo && t.Channel == index + 1);
                if (dataForm != null)
                {
                    PartHelper.MaxMinWhenIntDecChange(dibMax, dibMin, (int)nudIntegerNum.Value, (int)nudDecimalNum.Value);
                }
               
            }
            flagIsChangeMax = false;
        }
    

        /// <summary>
        /// 设置范围最大值
        /// </summary>
        private void SetScaleMax(object sender, EventArgs e)
        {
            // Skipped while a digit handler is running; otherwise true marks the scale maximum as
            // the edited side.
            if (flagIsChangeMax) return;

            PartHelper.MaxMinChange(dibScaleMax, dibScaleMin, true);

        }

        /// <summary>
        /// 设置范围最小值
        /// </summary>
        private void SetScaleMin(object sender, EventArgs e)
        {
            if (flagIsChangeMax) return;

            // Min counterpart; false marks the scale minimum as edited.
            PartHelper.MaxMinChange(dibScaleMax, dibScaleMin, false);
        }

        /// <summary>
        /// 注册下拉列表事件
        /// </summary>
        private void RegisterCmbEvent()
        {
            cmbSimpleNo.SelectedIndexChanged += CmbSimpleNo_SelectedIndexChanged;
            // The group combo reacts to SelectedValueChanged, while the number, unit and channel
            // combos react to SelectedIndexChanged.
            cmbSimpleGroup.SelectedValueChanged += CmbSimpleGroup_SelectedValueChanged;
            cmbUnit.SelectedIndexChanged += CmbUnit_IndexChanged;
            cmbUseChannel.SelectedIndexChanged += CmbUseChannel_IndexChanged;
        }

        private void CmbUseChannel_IndexChanged(object sender, EventArgs e)
        {
            // Empty text means there is nothing to look up, and int.Parse would throw on it.
            if (string.IsNullOrEmpty(cmbUseChannel.Text))
                return;

            int channel = int.Parse(cmbUseChannel.Text);
            var choiseChannel = trendChartUnit.ChannelViewLst.Find(t => t.SimpleGroupName == trendChartUnit.SimpleGroup && t.SimpleGroupNo == trendChartUnit.SimpleNo && t.Channel == channel);
            // The digit boxes follow the chosen channel only while channel-value mode is active.
            if (choiseChannel != null && rdochannelvalue.Checked)
            {
                PartHelper.NudIntDecWhenDatatypeChange(choiseChannel.DataType, choiseChannel.DataFotmat, nudIntegerNum, nudDecimalNum, 
                    new List<Control>() { labBct, nudDecimalNum }, new EventHandler(SetIntegerNum), new EventHandler(SetDecimalNum));
            }
        }
        /// <summary>
        /// 组号改变
        /// </summary>
        private void CmbSimpleNo_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Both group and number are needed to pick a sample; if either is empty the view is
            // left as it is.
            if (string.IsNullOrEmpty(cmbSimpleGroup.Text) || string.IsNullOrEmpty(cmbSimpleNo.Text))
                return;
            // Sample info is loaded first, then channels and view content are refreshed, the first
            // grid row (if any) is loaded into the axis controls, and finally the selected
            // channels are gathered.
            GetSimpleInfos();

            RefreshChannel();
            RefreshTrendChartViewContent();

            if (ChannelSelectdgv.Rows.Count > 0)
                SetChannelInfo(0);

            GetSelectChannels();
        }
        /// <summary>
        /// 样本名改变
        /// </summary>
        private void CmbSimpleGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            // UpdateSimpleNo runs before the emptiness check, so it is called even when the group
            // or number text is empty.
            UpdateSimpleNo();
            if (string.IsNullOrEmpty(cmbSimpleGroup.Text) || string.IsNullOrEmpty(cmbSimpleNo.Text))
                return;

            GetSimpleInfos();

            // Unlike the number handler, this refreshes channels and selections but doesn't
            // refresh view content or reload the axis controls.
            RefreshChannel();
            GetSelectChannels();
        }



        /// <summary>
        /// 刻度线的单位选项
        /// </summary>
        private void CmbUnit_IndexChanged(object sender, EventArgs e)
        {
            ComboBox cmbUnit = sender as ComboBox;
            bool rate = cmbUnit.SelectedIndex == 0;
        }
      

        /// <summary>
        /// 注册表格事件
        /// </summary>
        private void RegisterdgvEvent()
        {
            ChannelSelectdgv.CellValueChanged += ChannalLstdgv_CellValueChanged;
            ChannelSelectdgv.SelectionChanged += ChannelSelectdgv_SelectionChanged;
            // Checkbox edits aren't committed until the cell loses focus; the dirty-state handler
            // commits them at once so CellValueChanged fires on each click.
            ChannelSelectdgv.CurrentCellDirtyStateChanged += ChannelSelectdgv_CurrentCellDirtyStateChanged;

            LineViewdgv.CellValueChanged += LineViewdgv_CellValueChanged;
            LineViewdgv.DataError += LineViewdgv_DataError;
        }

        /// <summary>
        /// 通道选择状态发生改变时
        /// </summary>
        private void ChannalLstdgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, which has no channel.
            if (e.RowIndex == -1)
                return;

            var dataGridView = sender as DataGridView;

            var channelLst = RealViewChannel();

            var channel = channelLst[e.RowIndex];
            // Column 0 holds the selection checkbox. It is read for a change in any column of the
            // row, so IsSelect and the panels are always set from that checkbox.
            if (Convert.ToBoolean(dataGridView.Rows[e.RowIndex].Cells[0].Value))
            {
                pnlTrendStyle.Visible = true;
                groupBox6.Visible = true;
                channel.IsSelect = true;
                RefreshTrendChartViewContent();
            }

            else
            {
                channel.IsSelect = false;
                pnlTrendStyle.Visible = false;
                groupBox6.Visible = false;
                RefreshTrendChartViewContent();
            }
            // Runs on both branches, after the view content has been refreshed.
            GetSelectChannels();
        }

        private void ChannelSelectdgv_SelectionChanged(object sender, EventArgs e)
        {
            // With no current row nothing is loaded.
            if (ChannelSelectdgv.CurrentRow==null)
            {

            }
            else
            {
                var vrow = ChannelSelectdgv.CurrentRow.Index;

                // The style panel's event is detached while SetChannelInfo loads the channel's
                // style into the panel, so a BorderValueUpdatedEvent raised by that load doesn't
                // reach SetChannelStyleEvent. Detaching before attaching also stops the handler
                // from piling up.
                pnlTrendStyle.BorderValueUpdatedEvent -= new CurveStyleSetPanel.ValueChangedDelegate(SetChannelStyleEvent);
                DataGridView dataGridView = sender as DataGridView;

                if (Convert.ToBoolean(dataGridView.Rows[vrow].Cells[0].Value))
                {
                    pnlTrendStyle.Visible = true;
                    groupBox6.Visible = true;
                }

                else
                {
                    pnlTrendStyle.Visible = false;
                    groupBox6.Visible = false;
                }

                // channelIndex moves only when a row is actually selected; otherwise the index
                // stored earlier is loaded.
                if (dataGridView.SelectedRows.Count > 0)
                    channelIndex = dataGridView.CurrentRow.Index;

                SetChannelInfo(channelIndex);

             

                pnlTrendStyle.BorderValueUpdatedEvent += new CurveStyleSetPanel.ValueChangedDelegate(SetChannelStyleEvent);
            }

        }

        /// <summary>
        /// 设置通道坐标轴信息
        /// </summary>
        /// <param name="channelNo">选择的通道的下标</param>
        private void SetChannelInfo(int channelNo)
        {
            List<ChannelInfo> channelInfos = RealViewChannel();
            // An empty list leaves the controls unchanged; a channelNo past the end of a non-empty
            // list throws.
            if (channelInfos.Count == 0)
                return;

            var analogCh = channelInfos[channelNo];
           
            // The digit boxes are set from the channel's type and trimmed format first, because
            // their values are passed to InitDibMaxAndMin below.
            PartHelper.NudIntDecWhenDatatypeChange(analogCh.DataType, analogCh.DataFotmat.Trim(), nudIntegerNum, nudDecimalNum, new List<Control>() { labBct, nudDecimalNum }, new EventHandler(SetIntegerNum), new EventHandler(SetDecimalNum));

            // The allowed value range for the channel's type and format, as doubles for the
            // clamping below.
            double max = Convert.ToDouble(PartHelper.GetValueRange(analogCh.DataType, analogCh.DataFotmat.Trim()).Max);
            double min = Convert.ToDouble(PartHelper.GetValueRange(analogCh.DataType, analogCh.DataFotmat.Trim()).Min);

            // Clamps TrendMax and TrendMin into the range while keeping max above min. With range
            // max 100, min 0 and both values at 150, max becomes 151, then 100, and min becomes
            // 99.
            if (analogCh.TrendMax <= analogCh.TrendMin)
                analogCh.TrendMax = analogCh.TrendMin + 1;

            if (analogCh.TrendMax > max)
                analogCh.TrendMax = max;

            if (analogCh.TrendMin >= analogCh.TrendMax)
                analogCh.TrendMin = analogCh.TrendMax - 1;

            if (analogCh.TrendMin < min)
                analogCh.TrendMin = min;

            // Raising min to the range minimum can meet or pass max again, so the first rule is
            // applied once more. With range min 0, TrendMax -20 and TrendMin -30, min becomes 0
            // and then max becomes 1.
            if (analogCh.TrendMax <= analogCh.TrendMin)
                analogCh.TrendMax = analogCh.TrendMin + 1;

            // Fills the max and min boxes from the clamped values and digit counts, passing SetMax
            // and SetMin as the handlers.
            PartHelper.InitDibMaxAndMin(analogCh.DataType, analogCh.DataFotmat, dibMax, dibMin, analogCh.TrendMax, analogCh.TrendMin, (int)nudIntegerNum.Value, (int)nudDecimalNum.Value, new EventHandler(SetMax), new EventHandler(SetMin));

            chkMaxReg.Checked = analogCh.IsMaxVarId;
            chkMinReg.Checked = analogCh.IsMinVarId;

            // The max and min register buttons and infos are restored from the channel's stored
            // ids, looked up in portVarInfos.
            PartHelper.SetVarIdInit(analogCh.TrendMaxVarId, ref analogCh.MaxVarInfo, btnMaxReg, portVarInfos, 2);
            PartHelper.SetVarIdInit(analogCh.TrendMinVarId, ref analogCh.MinVarInfo, btnMinReg, portVarInfos, 2);

            // The style panel gets the channel's border properties before its style value.
            pnlTrendStyle.SetBorderProperty(analogCh.TrendStyle);
            pnlTrendStyle.SetValue(analogCh.TrendStyle.Style);
        }

        private void ChannelSelectdgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dg = sender as DataGridView;
            // Commits as soon as the cell is dirty, so checkbox toggles reach
            // ChannalLstdgv_CellValueChanged right away.
            if (dg != null) dg.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

    }


}
