/*
 * Copies the dialog's settings into xyTrendChartUnit when OK is pressed, and pushes them to the
 * canvas and the property callback when Apply is pressed. The remaining handlers keep the dialog
 * consistent while it is edited: they show or hide options, convert the cycle value between units,
 * keep the X and Y range formats in step, and grow or shrink the channel list. triggerVarInfos has
 * two slots, 0 for the bit trigger and 1 for the word trigger, so switching radios restores each
 * address. The code assumes the channels list and dgvChannel rows stay in step, and the button
 * handlers edit the list before changing nudChannelNum.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using Hmi.Project;
using Hmi.Project.Units.Comm;
using Hmi.Project.Enums;
using Hmi.Project.Var;
using Hmi.BaseTool;
using Hmi.UI;

namespace Hmi.Units.Component.XYTrendChart
{
    public partial class XYTrendChartForm : Hmi.UI.Forms.HMIBaseForm
    {
        /// <summary>
        /// Writes each section of the dialog into xyTrendChartUnit in place, so the object is
        /// already changed before OnApply clones it. locationPanel may change X, Y, Width and
        /// Height here, which is why OnApply invalidates before and after this call.
        /// </summary>
        protected override void OnOk()
        {
            base.OnOk();

            locationPanel.GetControlSize(xyTrendChartUnit);
            xyTrendChartUnit.CtrlDescription = ctrlDescPanel.CtrlDesc;
            //刷新条件
            xyTrendChartUnit.TrendFreshUnit.SampleType = rdoCycle.Checked ? 0 : 1;
            // SampleType is 0 for cycle and 1 for trigger. In cycle mode any trigger variable
            // reference is cleared, so the unit does not keep a trigger address it no longer uses.
            if (rdoCycle.Checked)
            {
                xyTrendChartUnit.TrendFreshUnit.SampleCycle.CycleUnit = cmbCycleUnit.SelectedIndex;
                // Unit index 0 is stored multiplied by 100 and other units are stored as entered,
                // e.g. 5 at index 0 is saved as 500 and 5 at index 1 as 5.
                if (cmbCycleUnit.SelectedIndex == 0) xyTrendChartUnit.TrendFreshUnit.SampleCycle.CycleTime = (int)nudCycle.Value * 100;
                else xyTrendChartUnit.TrendFreshUnit.SampleCycle.CycleTime = (int)nudCycle.Value;
                if (!xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.TriggerVarIdRef.IsEmpty)
                {
                    xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.TriggerVarIdRef.Clear();
                }
            }
            else
            {
                // TriggerVarType is 0 for bit and 1 for word. Only the slot of triggerVarInfos
                // that matches the checked radio is refreshed from dvTrigger, and UpdateVarIdRef
                // below reads that same slot.
                xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerVarType = rdoBit.Checked ? 0 : 1;
                if (rdoBit.Checked)
                {
                    xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.BitCondition = cmbCondBit.SelectedIndex;
                    triggerVarInfos[0] = dvTrigger.GetAddrInfo(false);
                }
                else
                {
                    // The combo index is cast straight to Conditions, so the combo items must stay
                    // in the enum's order.
                    xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.WordCondition = (Conditions)cmbCondWord.SelectedIndex;
                    xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.MovValueWord = movValueWord.GetManualOrVar(xyTrendChartUnit.CtrlName);
                    triggerVarInfos[1] = dvTrigger.GetAddrInfo(false);
                }
                // The index expression picks slot 0 for bit and slot 1 for word, which must match
                // the slot written just above.
                PartHelper.UpdateVarIdRef(xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.TriggerVarIdRef, triggerVarInfos[rdoBit.Checked ? 0 : 1],
                    xyTrendChartUnit.CtrlName, xyTrendChartUnit.WinNo);

                // A decimal count is kept only for a word trigger whose format is Float. Every
                // other trigger stores -1.
                if (rdoWord.Checked && triggerVarInfos[1].DataFmt == (int)DigitalFmts.Float)
                {
                    xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.DecimalNum = (int)nudDecimal.Value;
                }
                else
                {
                    xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.DecimalNum = -1;
                }
            }
            // Runs for cycle mode as well as bit mode: any compare-value variable reference left
            // from word mode is cleared.
            if (!rdoWord.Checked && !xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.MovValueWord.VarIdRef.IsEmpty)
            {
                xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.MovValueWord.VarIdRef.Clear();
            }
            //图形放大
            xyTrendChartUnit.TrendZoomUnit.IsZoomed = chkZoom.Checked;
            xyTrendChartUnit.TrendZoomUnit.ZoomValue = (int)nudZoom.Value;
            //点数
            xyTrendChartUnit.TrendPointsUnit.SamplePointNum = (int)nudPoints.Value;
            // SampleFunc is 0 for rdoStop, 1 for rdoClear and 2 when neither is checked.
            xyTrendChartUnit.TrendPointsUnit.SampleFunc = rdoStop.Checked ? 0 : rdoClear.Checked ? 1 : 2;
            xyTrendChartUnit.TrendPointsUnit.PointsPerScreen = (int)nudScreenPts.Value;
            xyTrendChartUnit.TrendPointsUnit.PageTurnedMode = cmbPageTurned.SelectedIndex;
            xyTrendChartUnit.TrendPointsUnit.PageTurnedVarIdRef = vspPageTurned.OnOk
                (xyTrendChartUnit.CtrlName, -1);
            //范围
            xyTrendChartUnit.TrendRangeUnit.NovUpperX = novUpperX.GetNumOrVar(xyTrendChartUnit.CtrlName);
            xyTrendChartUnit.TrendRangeUnit.NovLowerX = novLowerX.GetNumOrVar(xyTrendChartUnit.CtrlName);
            xyTrendChartUnit.TrendRangeUnit.NovUpperY = novUpperY.GetNumOrVar(xyTrendChartUnit.CtrlName);
            xyTrendChartUnit.TrendRangeUnit.NovLowerY = novLowerY.GetNumOrVar(xyTrendChartUnit.CtrlName);
            //暂停设置
            xyTrendChartUnit.PauseControlVar = varUsedPanelPause.OnOk
                (xyTrendChartUnit.CtrlName, xyTrendChartUnit.WinNo);
            xyTrendChartUnit.PauseControlCondition = cmbPause.SelectedIndex;
            //清除设置
            xyTrendChartUnit.ClearControlVar = varUsedPanelClear.OnOk
                (xyTrendChartUnit.CtrlName, xyTrendChartUnit.WinNo);
            xyTrendChartUnit.ClearControlCondition = cmbClear.SelectedIndex;
            //通道配置
            xyTrendChartUnit.ChannleNum = (int)nudChannelNum.Value;
            // The array is rebuilt at the size of channels, not nudChannelNum. Each item has its X
            // and Y variable counts checked, and its three variable references updated with this
            // control's name and window number, before it is stored.
            xyTrendChartUnit.TrendChannels = new XYTrendChannelItem[channels.Count];
            for (int i = 0; i < channels.Count; i++)
            {
                XYTrendChannelItem item = channels[i];
                PartHelper.VerifyDataVarCount(item.XAsixVarInfo);
                PartHelper.VerifyDataVarCount(item.YAsixVarInfo);
                PartHelper.UpdateVarIdRef(item.XAsixVarIdRef, item.XAsixVarInfo,
                    xyTrendChartUnit.CtrlName, xyTrendChartUnit.WinNo);
                PartHelper.UpdateVarIdRef(item.YAsixVarIdRef, item.YAsixVarInfo,
                    xyTrendChartUnit.CtrlName, xyTrendChartUnit.WinNo);
                PartHelper.UpdateVarIdRef(item.SampleVarIdRef, item.SampleVarInfo,
                    xyTrendChartUnit.CtrlName, xyTrendChartUnit.WinNo);
                xyTrendChartUnit.TrendChannels[i] = item;
            }
            //参考线
            xyTrendChartUnit.ReferenceNum = (int)nudReferenceNum.Value;
            // ToArray copies only the list. The reference items themselves are the same objects
            // the grid edits.
            xyTrendChartUnit.TrendReferences = references.ToArray();
            //绘图区域属性
            xyTrendChartUnit.ChartRegionColor = ConvertHelper.ColorToInt(cmbBackColorChart.Color);
            xyTrendChartUnit.ScaleRegionColor = ConvertHelper.ColorToInt(cmbBackColorScale.Color);
            xyTrendChartUnit.IsGridUsed = chkGridUsed.Checked;
            xyTrendChartUnit.XAsixGridNum = (int)nudXAsixGridNum.Value;
            xyTrendChartUnit.YAsixGridNum = (int)nudYAsixGridNum.Value;
            xyTrendChartUnit.GridStyle = gridPanel.GetBorderProperty();
            //坐标刻度
            xyTrendChartUnit.XAsixScale.ScaleUsed = chkUseScaleX.Checked;
            xScalePanel.GetScaleUnit(xyTrendChartUnit.XAsixScale);
            xyTrendChartUnit.YAsixScale.ScaleUsed = chkUseScaleY.Checked;
            yScalePanel.GetScaleUnit(xyTrendChartUnit.YAsixScale);
            // The same character set is checked against both axes' mark fonts after the scale
            // panels have filled in MarkStyle.
            string text = "0123456789.%+- ABCDEFabcdef*";
            FontHelper.VerifyFont(text, xyTrendChartUnit.XAsixScale.MarkStyle.MarkCss);
            FontHelper.VerifyFont(text, xyTrendChartUnit.YAsixScale.MarkStyle.MarkCss);

            //权限设置
            securityPanel.GetSecureProperty(xyTrendChartUnit.Perm, xyTrendChartUnit.CtrlName);
        }

        /// <summary>
        /// Invalidates the old bounds grown by 10 on each side, e.g. X 100, Y 50, 200x100 becomes
        /// 90, 40, 220x120. It then calls OnOk, which may move or resize the unit, and invalidates
        /// the new bounds. Reversing this order would repaint only the new area and leave the old
        /// drawing behind.
        /// </summary>
        protected override void OnApply()
        {
            base.OnApply();

            //清除旧绘制的图形
            Rectangle r = new Rectangle(xyTrendChartUnit.X - 10, xyTrendChartUnit.Y - 10, xyTrendChartUnit.Width + 20, xyTrendChartUnit.Height + 20);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(r);

            // OnOk must run before the delegate, so the clone carries the values just entered.
            OnOk();

            // The delegate gets a deep copy: the channel and reference grids keep working on this
            // unit's items, so later edits do not change the object already handed over.
            updatePropertyDel?.Invoke(Hmi.OBVITEC.Core.Tool.ObjectClone.DeepClone<XYTrendChartUnit>(xyTrendChartUnit), 0);
            //刷新新图形
            r = new Rectangle(xyTrendChartUnit.X, xyTrendChartUnit.Y, xyTrendChartUnit.Width, xyTrendChartUnit.Height);
            HMIApp.Ins.CurObvitec.ObvitecCore.InvalidateRectWithShapes(r);
            // Apply stays disabled until something enables it again, so a second Apply without
            // edits is not possible.
            this.SetBtnApplyEnable(false);
        }

        protected override string OnHelp()
        {
            // Adds nothing to the base behaviour.
            return base.OnHelp();
        }

        #region 控件事件
        #region 文本框禁止为空（nud文本框）
        /// <summary>
        /// 文本框禁止为空（nud文本框）
        /// </summary>
        /// <param name="nud"></param>
        private void SetNudValue(NumericUpDown nud)
        {
            // Only the inner edit text is touched. When the user has cleared it, it is refilled
            // with the control's current Value, so the box never shows empty.
            if (nud == null) return;

            if (nud.ActiveControl != null && nud.ActiveControl.Text == "")
                nud.ActiveControl.Text = nud.Value.ToString();
        }
        #endregion

        #region 通道配置
        /// <summary>
        /// Uses fixed column indexes 2, 3, 5, 6 and 8, so reordering dgvChannel's columns breaks
        /// the casts. Type columns offer four width names, format columns offer every DigitalFmts
        /// name, and each column is bound to a string property of the row item. Column 8 gets only
        /// a binding name.
        /// </summary>
        private void BindingChannelSource()
        {
            //X类型
            DataGridViewComboBoxColumn cmbXAsixType = (DataGridViewComboBoxColumn)dgvChannel.Columns[2];
            cmbXAsixType.DataSource = new List<string> { "Byte", "Word", "DWord", "DDWord" };
            cmbXAsixType.DataPropertyName = "XAsixTypeStr";
            //X格式
            DataGridViewComboBoxColumn cmbXAsixFmt = (DataGridViewComboBoxColumn)dgvChannel.Columns[3];
            cmbXAsixFmt.DataSource = Enum.GetNames(typeof(DigitalFmts)).ToList();
            cmbXAsixFmt.DataPropertyName = "XAsixFmtStr";
            //Y类型
            DataGridViewComboBoxColumn cmbYAsixType = (DataGridViewComboBoxColumn)dgvChannel.Columns[5];
            cmbYAsixType.DataSource = new List<string> { "Byte", "Word", "DWord", "DDWord" };
            cmbYAsixType.DataPropertyName = "YAsixTypeStr";
            //Y格式
            DataGridViewComboBoxColumn cmbYAsixFmt = (DataGridViewComboBoxColumn)dgvChannel.Columns[6];
            cmbYAsixFmt.DataSource = Enum.GetNames(typeof(DigitalFmts)).ToList();
            cmbYAsixFmt.DataPropertyName = "YAsixFmtStr";
            //刷新条件
            ((DataGridViewComboBoxColumn)dgvChannel.Columns[8]).DataPropertyName = "SampleCondStr";
        }

        /// <summary>
        /// For a CodeSys label, type and format come from the variable and cannot be edited: each
        /// cell offers only that one value. Otherwise the choices are narrowed so that Float never
        /// pairs with Byte or Word, in either direction.
        /// </summary>
        private void BindingChannelComboBox(XYTrendChannelItem item,int i)
        {
            //X类型、格式
            ((DataGridViewComboBoxCell)dgvChannel[2, i]).ReadOnly = item.XAsixVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel;
            ((DataGridViewComboBoxCell)dgvChannel[3, i]).ReadOnly = item.XAsixVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel;
            // For an ordinary address the per-cell lists are narrowed from the supported sets. For
            // example, X format Float removes Byte and Word from the type choices, and X type Word
            // removes Float from the format choices.
            if (item.XAsixVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
            {
                ((DataGridViewComboBoxCell)dgvChannel[2, i]).DataSource = new List<string> { ((VarDataTypes)item.XAsixVarInfo.DataType).ToString() };
                ((DataGridViewComboBoxCell)dgvChannel[3, i]).DataSource = new List<string> { ((DigitalFmts)item.XAsixVarInfo.DataFmt).ToString() };
            }
            else
            {
                List<string> xtList = GetSupportTypes(item.XAsixVarInfo);
                if (item.XAsixFmtStr == "Float")
                {
                    if (xtList.Contains("Byte")) xtList.Remove("Byte");
                    if (xtList.Contains("Word")) xtList.Remove("Word");
                }
                ((DataGridViewComboBoxCell)dgvChannel[2, i]).DataSource = xtList;
                List<string> xfList = GetSupportFmts(item.XAsixVarInfo);
                if (item.XAsixTypeStr == "Byte" || item.XAsixTypeStr == "Word")
                {
                    if (xfList.Contains("Float")) xfList.Remove("Float");
                }
                ((DataGridViewComboBoxCell)dgvChannel[3, i]).DataSource = xfList;
            }
            //Y类型、格式
            ((DataGridViewComboBoxCell)dgvChannel[5, i]).ReadOnly = item.YAsixVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel;
            ((DataGridViewComboBoxCell)dgvChannel[6, i]).ReadOnly = item.YAsixVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel;
            // The Y columns 5 and 6 follow exactly the same rules as the X columns 2 and 3.
            if (item.YAsixVarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)
            {
                ((DataGridViewComboBoxCell)dgvChannel[5, i]).DataSource = new List<string> { ((VarDataTypes)item.YAsixVarInfo.DataType).ToString() };
                ((DataGridViewComboBoxCell)dgvChannel[6, i]).DataSource = new List<string> { ((DigitalFmts)item.YAsixVarInfo.DataFmt).ToString() };
            }
            else
            {
                List<string> ytList = GetSupportTypes(item.YAsixVarInfo);
                if (item.YAsixFmtStr == "Float")
                {
                    if (ytList.Contains("Byte")) ytList.Remove("Byte");
                    if (ytList.Contains("Word")) ytList.Remove("Word");
                }
                ((DataGridViewComboBoxCell)dgvChannel[5, i]).DataSource = ytList;
                List<string> yfList = GetSupportFmts(item.YAsixVarInfo);
                if (item.YAsixTypeStr == "Byte" || item.YAsixTypeStr == "Word")
                {
                    if (yfList.Contains("Float")) yfList.Remove("Float");
                }
                ((DataGridViewComboBoxCell)dgvChannel[6, i]).DataSource = yfList;
            }
        }

        #endregion

        #region 参考线
        /// <summary>
        /// Reference column 3 binds to LineModeStr. Its item list is not set here.
        /// </summary>
        private void BindingReferenceSource()
        {
            //参考线模式
            ((DataGridViewComboBoxColumn)dgvReference.Columns[3]).DataPropertyName = "LineModeStr";
        }
        #endregion

        /// <summary>
        /// If both radios report the same state, rdoTrigger is forced opposite to rdoCycle, so
        /// exactly one mode drives the visibility below. The group shrinks to 78 in cycle mode and
        /// grows to 192 when the trigger controls are shown.
        /// </summary>
        private void RdoFresh_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoTrigger.Checked == rdoCycle.Checked) rdoTrigger.Checked = !rdoCycle.Checked;
            lblCycle.Visible = rdoCycle.Checked; nudCycle.Visible = rdoCycle.Checked; cmbCycleUnit.Visible = rdoCycle.Checked;
            pnlTrigger.Visible = rdoTrigger.Checked;
            dvTrigger.Visible = rdoTrigger.Checked;
            lblCond.Visible = rdoTrigger.Checked; cmbCondBit.Visible = rdoTrigger.Checked && rdoBit.Checked;
            cmbCondWord.Visible = rdoTrigger.Checked && rdoWord.Checked;
            movValueWord.Visible = rdoTrigger.Checked && rdoWord.Checked;
            grpDataFresh.Height = rdoCycle.Checked ? 78 : 192;
        }

        /// <summary>
        /// Converts nudCycle when the unit changes, using lastCycleUnit as the source unit. Factors
        /// are 10 between index 0 and 1, 60 between 1 and 2, and 600 between 0 and 2. For example,
        /// 3 at index 1 becomes 30 at index 0. Selecting the same unit again changes nothing.
        /// </summary>
        private void CmbCycleUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCycleUnit.SelectedIndex < 0 || cmbCycleUnit.SelectedIndex >= cmbCycleUnit.Items.Count) return;

            decimal cycle = nudCycle.Value;
            if (cmbCycleUnit.SelectedIndex == 0)
            {
                if (lastCycleUnit == 1)
                {
                    cycle = cycle * 10;
                    // Going to a finer unit can overflow, so the result is capped at Maximum, e.g.
                    // a result of 50000 above a Maximum of 9999 is stored as 9999.
                    nudCycle.Value = cycle > nudCycle.Maximum ? nudCycle.Maximum : cycle;
                }
                else if (lastCycleUnit == 2)
                {
                    cycle = cycle * 600;
                    nudCycle.Value = cycle > nudCycle.Maximum ? nudCycle.Maximum : cycle;
                }
            }
            else if (cmbCycleUnit.SelectedIndex == 1)
            {
                if (lastCycleUnit == 0)
                {
                    cycle = cycle / 10;
                    // Going from index 0 to 1 divides by 10. A result of one or less falls back to
                    // Minimum, e.g. 5 gives 0.5, which becomes Minimum.
                    nudCycle.Value = cycle > decimal.One ? cycle : nudCycle.Minimum;
                }
                else if (lastCycleUnit == 2)
                {
                    cycle = cycle * 60;
                    nudCycle.Value = cycle > nudCycle.Maximum ? nudCycle.Maximum : cycle;
                }
            }
            else
            {
                if (lastCycleUnit == 0)
                {
                    // Coarsening to index 2 divides by 600 or 60, and values not above the divisor
                    // become 1. For example, 1200 at index 0 becomes 2, and 400 becomes 1.
                    if (nudCycle.Value > 600) nudCycle.Value = nudCycle.Value / 600;
                    else nudCycle.Value = decimal.One;
                }
                else if (lastCycleUnit == 1)
                {
                    if (nudCycle.Value > 60) nudCycle.Value = nudCycle.Value / 60;
                    else nudCycle.Value = decimal.One;
                }
            }

            // Must be updated after the conversion, so the next change converts from the unit now
            // shown.
            lastCycleUnit = cmbCycleUnit.SelectedIndex;
        }

        /// <summary>
        /// Slot 0 keeps the bit address and slot 1 the word address across switches. On the first
        /// switch the slots are seeded from the saved trigger reference when it is not empty,
        /// otherwise from defaults. Later switches first save dvTrigger's current address into the
        /// slot being left.
        /// </summary>
        private void RdoBit_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoWord.Checked == rdoBit.Checked) rdoWord.Checked = !rdoBit.Checked;
            if (rdoBit.Checked)
            {
                if (triggerVarInfos[0] == null)//第一次切换到bit
                {
                    //要重新new一个新的，旧的数值category不对，空白界面刚开始给个默认变量
                    if (xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.TriggerVarIdRef.IsEmpty)
                        triggerVarInfos[0] = DataVarInfo.BitVar();
                    else triggerVarInfos[0] = xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.TriggerVarIdRef.VarInfo;
                    triggerVarInfos[1] = DataVarInfo.WordVar(0);
                }
                else if (triggerVarInfos[1] != null)//上一次是word
                {//获取保留word变量信息
                    triggerVarInfos[1] = dvTrigger.GetAddrInfo(false);
                }
                // The panel is cleared and limited to bit types before the kept bit address is
                // loaded, and only when InitialAddrPanel succeeds.
                dvTrigger.Clear();
                dvTrigger.DataTypeAttributes = "Bit";
                if (dvTrigger.InitialAddrPanel()) dvTrigger.SetAddrPanel(triggerVarInfos[0]);
                lblDecimal.Visible = false; nudDecimal.Visible = false;
            }
            else
            {
                if (triggerVarInfos[1] == null)//第一次切换到word
                {
                    if (xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.TriggerVarIdRef.IsEmpty)
                        triggerVarInfos[1] = DataVarInfo.WordVar(0);
                    else triggerVarInfos[1] = xyTrendChartUnit.TrendFreshUnit.SampleTrigger.TriggerCond.TriggerVarIdRef.VarInfo;
                    triggerVarInfos[0] = DataVarInfo.BitVar();
                }
                else if (triggerVarInfos[0] != null)//上一次是bit
                {//获取保留bit变量信息
                    triggerVarInfos[0] = dvTrigger.GetAddrInfo(false);
                }
                // The word panel accepts the four word widths. The decimal controls follow the
                // kept word address's format, appearing only for Float.
                dvTrigger.Clear();
                dvTrigger.DataTypeAttributes = "Byte,Word,DWord,DDWord";
                if (dvTrigger.InitialAddrPanel()) dvTrigger.SetAddrPanel(triggerVarInfos[1]);
                DigitalFmts curFmt = (DigitalFmts)triggerVarInfos[1].DataFmt;
                lblDecimal.Visible = curFmt == DigitalFmts.Float;
                nudDecimal.Visible = curFmt == DigitalFmts.Float;
            }
            // Both condition combos and the compare-value panel need trigger mode as well as the
            // matching radio, so a bit or word change in cycle mode keeps them hidden.
            cmbCondBit.Visible = rdoTrigger.Checked && rdoBit.Checked;
            cmbCondWord.Visible = rdoTrigger.Checked && rdoWord.Checked;
            movValueWord.Visible = rdoTrigger.Checked && rdoWord.Checked;
        }

        /// <summary>
        /// The type and format string is parsed as a DigitalTypes name. For a Float type the text
        /// after the first underscore sets nudDecimal's maximum, e.g. Float_32Bit passes 32Bit. If
        /// parsing fails, movValueWord still receives the previously selected type.
        /// </summary>
        private void DvTrigger_DatatTypeChanged(object sender, EventArgs e)
        {
            var format = dvTrigger.GetTypeAndFormat();
            if (string.IsNullOrEmpty(format)) return;
            DigitalTypes dtType;
            if (Enum.TryParse(format, out dtType))
            {
                selectedType = dtType;//选中的地址类型
                if (dtType == DigitalTypes.Float_32Bit || dtType == DigitalTypes.Float_64Bit)
                {
                    nudDecimal.Maximum = ConvertHelper.DecimalLen("Float", format.Split('_')[1]);
                    lblDecimal.Visible = true;
                    nudDecimal.Visible = true;
                }
                else
                {
                    lblDecimal.Visible = false;
                    nudDecimal.Visible = false;
                }   
            }
            movValueWord.SetInputType((int)selectedType, -1, -1);
        }

        private void ChkZoom_CheckedChanged(object sender, EventArgs e)
        {
            lblZoom.Enabled = chkZoom.Checked;
            nudZoom.Enabled = chkZoom.Checked;
        }

        /// <summary>
        /// The page-turn variable panel is shown only for combo index 1.
        /// </summary>
        private void CmbPageTurned_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPageTurned.SelectedIndex < 0 || cmbPageTurned.SelectedIndex >= cmbPageTurned.Items.Count) return;

            vspPageTurned.Visible = cmbPageTurned.SelectedIndex == 1;
        }

        /// <summary>
        /// When one X range panel changes format, the other X panel is given the same format. If
        /// that makes it Float with a type below Word, its type is raised to Word. The X scale then
        /// takes its numeric type from the upper panel if it uses a variable, else the lower one,
        /// else Word and Float.
        /// </summary>
        private void NovAsixX_FormatChanged(object sender, EventArgs e)
        {
            NumOrVarPanel panel = sender as NumOrVarPanel;
            if (panel == null) return;

            DataVarInfo changeVar = panel.VarInfo;//改变的地址
            DataVarInfo otherVar = null;
            if (panel.Name == "novUpperX")
            {
                otherVar = novLowerX.VarInfo;
            }
            else if (panel.Name == "novLowerX")
            {
                otherVar = novUpperX.VarInfo;
            }
            if (otherVar != null && otherVar.DataFmt != changeVar.DataFmt)
            {
                otherVar.DataFmt = changeVar.DataFmt;
                if (otherVar.DataFmt == (short)DigitalFmts.Float && otherVar.DataType < (short)VarDataTypes.Word)
                {
                    otherVar.DataType = (short)VarDataTypes.Word;
                }
            }
            VarDataTypes type = VarDataTypes.Word;
            DigitalFmts fmt = DigitalFmts.Float;
            if (novUpperX.VarInfoUsed)
            {
                type = (VarDataTypes)novUpperX.VarInfo.DataType;
                fmt = (DigitalFmts)novUpperX.VarInfo.DataFmt;
            }
            else if (novLowerX.VarInfoUsed)
            {
                type = (VarDataTypes)novLowerX.VarInfo.DataType;
                fmt = (DigitalFmts)novLowerX.VarInfo.DataFmt;
            }
            xScalePanel.SetScaleNumeric(type, fmt);
        }

        /// <summary>
        /// Same rules as NovAsixX_FormatChanged, applied to the Y range panels and yScalePanel.
        /// </summary>
        private void NovAsixY_FormatChanged(object sender, EventArgs e)
        {
            NumOrVarPanel panel = sender as NumOrVarPanel;
            if (panel == null) return;

            DataVarInfo changeVar = panel.VarInfo;//改变的地址
            DataVarInfo otherVar = null;
            if (panel.Name == "novUpperY")
            {
                otherVar = novLowerY.VarInfo;
            }
            else if (panel.Name == "novLowerY")
            {
                otherVar = novUpperY.VarInfo;
            }
            if (otherVar != null && otherVar.DataFmt != changeVar.DataFmt)
            {
                otherVar.DataFmt = changeVar.DataFmt;
                if (otherVar.DataFmt == (short)DigitalFmts.Float && otherVar.DataType < (short)VarDataTypes.Word)
                {
                    otherVar.DataType = (short)VarDataTypes.Word;
                }
            }
            VarDataTypes type = VarDataTypes.Word;
            DigitalFmts fmt = DigitalFmts.Float;
            if (novUpperY.VarInfoUsed)
            {
                type = (VarDataTypes)novUpperY.VarInfo.DataType;
                fmt = (DigitalFmts)novUpperY.VarInfo.DataFmt;
            }
            else if (novLowerY.VarInfoUsed)
            {
                type = (VarDataTypes)novLowerY.VarInfo.DataType;
                fmt = (DigitalFmts)novLowerY.VarInfo.DataFmt;
            }
            yScalePanel.SetScaleNumeric(type, fmt);
        }

        private void VarUsedPanelPause_ValueChanged(object sender, EventArgs e)
        {
            // The pause condition label and combo are shown only while a pause variable is in use.
            lblPause.Visible = varUsedPanelPause.Used; cmbPause.Visible = varUsedPanelPause.Used;
        }

        private void VarUsedPanelClear_ValueChanged(object sender, EventArgs e)
        {
            // The clear condition label and combo are shown only while a clear variable is in use.
            lblClear.Visible = varUsedPanelClear.Used; cmbClear.Visible = varUsedPanelClear.Used;
        }

        /// <summary>
        /// change is the new count minus the list size. A positive change appends items numbered
        /// after the current rows, e.g. 3 rows and value 5 add items 4 and 5. A negative change
        /// removes rows from the end. The add and delete buttons edit the list first, so this
        /// handler then sees change 0 and only reselects the last row.
        /// </summary>
        private void NudChannelNum_ValueChanged(object sender, EventArgs e)
        {
            int change = (int)nudChannelNum.Value - channels.Count;//改变的行数
            int rows = dgvChannel.RowCount;                             //行数
            if (change > 0)
            {
                for (int i = rows; i < rows + change; i++)
                {
                    channels.Add(new XYTrendChannelItem(i + 1));
                }
            }
            else if (change < 0)
            {
                for (int i = 0; i < Math.Abs(change); i++)
                {
                    RemoveChannel(--rows);
                }
            }
            // Selects and scrolls to the last row in every case, which needs at least one row.
            dgvChannel.Rows[dgvChannel.RowCount - 1].Selected = true;
            dgvChannel.FirstDisplayedScrollingRowIndex = dgvChannel.RowCount - 1;
        }

        /// <summary>
        /// Refuses once the row count reaches nudChannelNum.Maximum. Otherwise it appends an item
        /// numbered RowCount + 1, bumps the count with no further rows added, selects the new row
        /// and narrows its combo cells.
        /// </summary>
        private void BtnAddChannel_Click(object sender, EventArgs e)
        {
            if (dgvChannel.RowCount >= nudChannelNum.Maximum)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("通道数已达到最大值"),
                    LanguageHelper.Ins.GetValueFromText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                int lastIndex = dgvChannel.RowCount;
                var item = new XYTrendChannelItem(lastIndex + 1);
                channels.Add(item);
                nudChannelNum.Value++;
                dgvChannel.Rows[lastIndex].Selected = true;
                dgvChannel.FirstDisplayedScrollingRowIndex = lastIndex;
                BindingChannelComboBox(item, lastIndex);
            }
        }

        /// <summary>
        /// The last remaining channel cannot be deleted. For the selected row, it clears and
        /// removes the item, lowers the count, and renumbers the later items. For example, deleting
        /// id 2 of 4 turns ids 3 and 4 into 2 and 3.
        /// </summary>
        private void BtnDelChannel_Click(object sender, EventArgs e)
        {
            if (dgvChannel.RowCount == 1)
            {
                MessageBox.Show(LanguageHelper.Ins.GetValueFromText("通道不能为空"),
                    LanguageHelper.Ins.GetValueFromText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int curIndex = dgvChannel.SelectedRows[0].Index;
            RemoveChannel(curIndex);
            nudChannelNum.Value--;
            for (int i = curIndex; i < dgvChannel.RowCount; i++) channels[i].ChannelId--;
            // When the deleted row was the last one, the selection moves to the new last row.
            if (curIndex == dgvChannel.RowCount) curIndex--;
            dgvChannel.Rows[curIndex].Selected = true;
        }

        /// <summary>
        /// Does nothing for an index outside the list. Otherwise it clears each of the item's three
        /// variable references that is not empty, then removes the item.
        /// </summary>
        private void RemoveChannel(int index)
        {
            if (index < 0 || index >= channels.Count) return;
            if (!channels[index].XAsixVarIdRef.IsEmpty)
            {
                channels[index].XAsixVarIdRef.Clear();
            }
            if (!channels[index].YAsixVarIdRef.IsEmpty)
            {
                channels[index].YAsixVarIdRef.Clear();
            }
            if (!channels[index].SampleVarIdRef.IsEmpty)
            {
                channels[index].SampleVarIdRef.Clear();
            }
            channels.RemoveAt(index);
        }
        #endregion
    }
}
